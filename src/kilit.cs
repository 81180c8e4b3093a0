/*
 * Sells eight slots against a saved money balance. sag and sol move to a slot, show its price in
 * parayaz, and show either klt or oyna depending on whether that slot has been bought. satinal
 * buys the current slot when the balance covers its price, then saves the balance under "para" and
 * the bought flag under "a1" to "a8" in PlayerPrefs. Start loads the balance and the flags back.
 */
using UnityEngine;
using UnityEngine.UI;

public class kilit : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares the balance and it keeps its value across scene loads.
	/// Start overwrites it with the saved "para" value when one exists.
	/// </summary>
	public static float paradurum = 0;
	/// <summary>
	/// One bought flag per slot from 1 to 8: 1 once the slot is bought, otherwise 0.
	/// </summary>
	private int a1,a2,a3,a4,a5,a6,a7,a8;
	public GameObject klt;
	public GameObject oyna;
	public Text para;
	/// <summary>
	/// Current slot, which sag and sol keep between 0 and 8. Slot 0 has no price and always shows
	/// oyna.
	/// </summary>
	private int sayac=0;
	public Text parayaz;

	/// <summary>
	/// Closes the application. In the editor this call does nothing.
	/// </summary>
	public void kapat()
	{
		Application.Quit();
	}
	


	/// <summary>
	/// Steps to the next slot before updating the display. The clamp comes last, so a press at slot
	/// 8 gives 9, no branch matches, the display stays on slot 8 and the counter returns to 8.
	/// </summary>
	public void sag()
	{
		sayac++;

			
		if (sayac == 0)
		{
			klt.active=false;
			oyna.active=true;
			
		}
		if( sayac==1 ){
			parayaz.text="1,000";
			// An unbought slot shows klt and hides oyna, and a bought slot does the reverse.
			if(a1==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a1==1){
				klt.active=false;
				oyna.active=true;
			}
			
			
			
		}
		if( sayac==2 ){
			parayaz.text="2,000";
			if(a2==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a2==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==3 ){
			parayaz.text="3,000";
			if(a3==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a3==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==4 ){
			parayaz.text="5,000";
			if(a4==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a4==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==5 ){
			parayaz.text="7,000";
			if(a5==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a5==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==6 ){
			parayaz.text="10,000";
			if(a6==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a6==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==7 ){
			parayaz.text="15,000";
			if(a7==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a7==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==8 ){
			parayaz.text="20,000";
			if(a8==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a8==1){
				klt.active=false;
				oyna.active=true;
			}
		}



		
		if (sayac == 8 || sayac >= 8)
		{
			
			sayac = 8;
			
		}
	}
	
	/// <summary>
	/// Works like sag with the same prices, in the other direction. Stepping down to slot 0 shows
	/// oyna but leaves the last price text in parayaz, and a press at slot 0 gives -1, which is
	/// clamped back to 0.
	/// </summary>
	public void sol()
	{
		sayac--;

			
		if (sayac == 0)
		{
			klt.active=false;
			oyna.active=true;
			
		}
		if( sayac==1 ){
			parayaz.text="1,000";
			if(a1==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a1==1){
				klt.active=false;
				oyna.active=true;
			}
			
			
			
		}
		if( sayac==2 ){
			parayaz.text="2,000";
			if(a2==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a2==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==3 ){
			parayaz.text="3,000";
			if(a3==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a3==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==4 ){
			parayaz.text="5,000";
			if(a4==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a4==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==5 ){
			parayaz.text="7,000";
			if(a5==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a5==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==6 ){
			parayaz.text="10,000";
			if(a6==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a6==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==7 ){
			parayaz.text="15,000";
			if(a7==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a7==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if( sayac==8 ){
			parayaz.text="20,000";
			if(a8==0){
				klt.active=true;
				oyna.active=false;
			}
			if(a8==1){
				klt.active=false;
				oyna.active=true;
			}
		}
		if (sayac == 0 || sayac<= 0)
		{
			sayac = 0;
		}
	}

	/// <summary>
	/// Buys the current slot if the balance covers its price. For example, at slot 2 with a balance
	/// of 2500, a2 becomes 1, the balance drops to 500 and "a2" is saved as 1. At slot 0, or with
	/// too little money, nothing is bought.
	/// </summary>
	public void satinal()
	{

		if (sayac == 1 && paradurum >= 1000) {
			a1=1;
			klt.active=false;
			oyna.active=true;
			
			paradurum-=1000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a1",a1);



		}
		if (sayac == 2 && paradurum >= 2000) {

			a2=1;
			klt.active=false;
			oyna.active=true;
			paradurum-=2000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a2",a2);
		}
		if (sayac == 3 && paradurum >= 3000) {
			
			a3=1;
			klt.active=false;
			oyna.active=true;
			paradurum-=3000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a3",a3);
		}
		if (sayac == 4 && paradurum >= 5000) {
			
			a4=1;
			klt.active=false;
			oyna.active=true;
			paradurum-=5000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a4",a4);
		}
		if (sayac == 5 && paradurum >= 7000) {
			
			a5=1;
			klt.active=false;
			oyna.active=true;
			paradurum-=7000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a5",a5);
		}
		if (sayac == 6 && paradurum >= 10000) {
			
			a6=1;
			klt.active=false;
			oyna.active=true;
			paradurum-=10000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a6",a6);
		}
		if (sayac == 7 && paradurum >= 15000) {
			
			a7=1;
			klt.active=false;
			oyna.active=true;
			paradurum-=15000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a7",a7);
		}
		if (sayac == 8 && paradurum >= 20000) {
			
			a8=1;
			klt.active=false;
			oyna.active=true;
			paradurum-=20000;
			para.text=paradurum.ToString();
			PlayerPrefs.SetInt("a8",a8);
		}
		// The balance is saved on every call, whether or not anything was bought, and is then read
		// back from the value just stored.
		PlayerPrefs.SetFloat ("para", paradurum);
		paradurum = PlayerPrefs.GetFloat ("para", paradurum);

	}
	void Start()
	{
		Debug.Log (a1);
		// The current static value is the default, so when no "para" key is saved the balance
		// stays as it was.
		paradurum = PlayerPrefs.GetFloat ("para", paradurum);
		para.text = paradurum.ToString ();
		if (sayac == 0) {
						klt.active = false;
						oyna.active = true;
				}
		
		if (a1 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		if (a2 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		if (a3 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		if (a4 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		if (a5 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		if (a6 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		if (a7 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		if (a8 == 1) {
			
				klt.active=false;
				oyna.active=true;
		}
		// Loads each bought flag from its key and keeps the current value when the key is missing.
		// sag and sol read these flags.
		a1 = PlayerPrefs.GetInt ("a1", a1);
		a2 = PlayerPrefs.GetInt ("a2", a2);
		a3 = PlayerPrefs.GetInt ("a3", a3);
		a4 = PlayerPrefs.GetInt ("a4", a4);
		a5 = PlayerPrefs.GetInt ("a5", a5);
		a6 = PlayerPrefs.GetInt ("a6", a6);
		a7 = PlayerPrefs.GetInt ("a7", a7);
		a8 = PlayerPrefs.GetInt ("a8", a8);
	}
	
	void Update()
	{
		
	}
}
