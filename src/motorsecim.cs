/*
 * Enables one of nine assigned objects when the scene starts, chosen by the static menu.sayac
 * value, and disables the other eight. Each value from 0 to 8 picks the object with the next
 * number, so 0 enables a1 and 8 enables a9. The choice is made only in Start, so a later change to
 * menu.sayac has no effect in this scene.
 */
using UnityEngine;

public class motorsecim : MonoBehaviour {
	/// <summary>
	/// All nine fields must be assigned in the Inspector, because whichever branch runs sets active
	/// on every one of them.
	/// </summary>
	public GameObject a1,a2,a3,a4,a5,a6,a7,a8,a9;
	// Use this for initialization
	void Start () {
		// These are separate ifs on one value, so at most one branch runs; for a value outside 0
		// to 8 none runs and every object keeps the active state it had in the scene.
		if(menu.sayac==0)
		{
		a1.active=true;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
		}
			if(menu.sayac==1)
			{
			a1.active=false;
				a2.active=true;
				a3.active=false;
				a4.active=false;
				a5.active=false;
				a6.active=false;
				a7.active=false;
				a8.active=false;
				a9.active=false;
				}
				if(menu.sayac==2)
				{
				a1.active=false;
					a2.active=false;
					a3.active=true;
					a4.active=false;
					a5.active=false;
					a6.active=false;
					a7.active=false;
					a8.active=false;
					a9.active=false;
					}
					if(menu.sayac==3)
					{
					a1.active=false;
						a2.active=false;
						a3.active=false;
						a4.active=true;
						a5.active=false;
						a6.active=false;
						a7.active=false;
						a8.active=false;
						a9.active=false;
						}
						if(menu.sayac==4)
						{
						a1.active=false;
							a2.active=false;
							a3.active=false;
							a4.active=false;
							a5.active=true;
							a6.active=false;
							a7.active=false;
							a8.active=false;
							a9.active=false;
							}
							if(menu.sayac==5)
							{
							a1.active=false;
								a2.active=false;
								a3.active=false;
								a4.active=false;
								a5.active=false;
								a6.active=true;
								a7.active=false;
								a8.active=false;
								a9.active=false;
								}
								if(menu.sayac==6)
								{
								a1.active=false;
									a2.active=false;
									a3.active=false;
									a4.active=false;
									a5.active=false;
									a6.active=false;
									a7.active=true;
									a8.active=false;
									a9.active=false;
									}
									if(menu.sayac==7)
									{
									a1.active=false;
										a2.active=false;
										a3.active=false;
										a4.active=false;
										a5.active=false;
										a6.active=false;
										a7.active=false;
										a8.active=true;
										a9.active=false;
										}	
										if(menu.sayac==8)
										{
										a1.active=false;
											a2.active=false;
											a3.active=false;
											a4.active=false;
											a5.active=false;
											a6.active=false;
											a7.active=false;
											a8.active=false;
											// Example: menu.sayac of 8 reaches only this last
											// branch, leaving a9 as the single active object.
											a9.active=true;
											}																												
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
