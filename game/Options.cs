/*
 * Draws the options screen as translucent buttons over the background. They go back to the menu,
 * reset the saved money, and toggle the SND and SFX flags between 0 and 1. Each flag's button is
 * tinted by its current value.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		GUI.color = new Color (1, 1, 1, 0.3f);
		if(GUI.Button(new Rect(Screen.width*0.83f, 0, Screen.width*0.16f, Screen.height*0.16f), string.Empty))
		{
			Application.LoadLevel("menu");
		}
		if(GUI.Button(new Rect(Screen.width*0.75f, Screen.height*0.65f, Screen.width*0.225f, Screen.height*0.18f), string.Empty))
		{
			// Written straight to PlayerPrefs, so the reset lasts even if the player leaves
			// without saving.
			Global.MONEY = 0;
		}
		// A value of 0 draws faint white; any other value draws solid red.
		if (Global.SND == 0) GUI.color = new Color (1, 1, 1, 0.3f);
		else GUI.color = new Color (1, 0, 0, 1.0f);

		if(GUI.Button(new Rect(Screen.width*0.041f, Screen.height*0.66f, Screen.width*0.1f, Screen.height*0.16f), string.Empty))
		{
			// Any stored value other than 0 becomes 0, so the flag settles into 0 or 1.
			if(Global.SND == 0) Global.SND = 1;
			else  Global.SND = 0;
		}
		if (Global.SFX == 0) GUI.color = new Color (1, 1, 1, 0.3f);
		else GUI.color = new Color (1, 0, 0, 1.0f);
		if(GUI.Button(new Rect(Screen.width*0.361f, Screen.height*0.66f, Screen.width*0.1f, Screen.height*0.16f), string.Empty))
		{
			if(Global.SFX == 0) Global.SFX = 1;
			else  Global.SFX = 0;
		}
	}
}
