using UnityEngine;

/// <summary>
/// Settings read by the stage and ride screens. durum is the stage screen's language: 1 Turkish,
/// 2 English, any other value keeps the scene's labels. kontrol is the control mode: 0 on-screen
/// buttons, 1 tilt.
/// </summary>
public class hediye : MonoBehaviour {
	public static int durum=0;
	public static int kontrol=0;
}
