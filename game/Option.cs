/*
 * Runs the options screen, which toggles sound, language and hints, all held as static fields on
 * Global and read by the other scenes. Start resizes the six toggle icons to the screen width and
 * then calls SetIco so the icons match the current settings. OnGUI draws invisible buttons over
 * screen regions. Each toggle button plays the click sound, flips its Global field and calls
 * SetIco again. Escape, or either of two other buttons, loads the menu scene for the current
 * language.
 */
using UnityEngine;

/// <summary>
/// Options screen: toggles sound, language and hints through invisible buttons over a background
/// image.
/// </summary>
public class Option : MonoBehaviour {

	/// <summary>
	/// Click sound, played by every button except the top-right back button inside OnGUI, and only
	/// while Global.SFX is 0.
	/// </summary>
	public AudioSource check;
	// Use this for initialization
	void Start () {
	
		// Each AlignIco call multiplies the icon's current size, so each icon must be aligned only
		// once per scene load or it grows again.
		AlignIco("ico_sound_on");
		AlignIco("ico_sound_off");
		AlignIco("ico_eng");
		AlignIco("ico_ru");
		AlignIco("ico_help_on");
		AlignIco("ico_no_help");
		SetIco();
		// With LANGUAGE 1 the scene keeps its own background placement; with 2 the Russian
		// background goes to y 2, off screen, and the English one is centred.
		if (Global.LANGUAGE == 2) {
			GameObject.Find("options_ru").guiTexture.transform.position=new Vector3(0, 2, 0);
			GameObject.Find("options_eng").guiTexture.transform.position=new Vector3(0.5f, 0.5f, +1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// LANGUAGE values other than 1 and 2 match neither check, so Escape does nothing.
		if (Input.GetKeyDown(KeyCode.Escape) && Global.LANGUAGE == 1) {
			Application.LoadLevel("menu");
		}
		if (Input.GetKeyDown(KeyCode.Escape) && Global.LANGUAGE == 2) {
			Application.LoadLevel("menu_eng");
		}
	}
	
	void OnGUI () {
		// Zero alpha hides the buttons so only the textures show through.
		GUI.color=new Color(1,1,1,0);


		// Rects are fractions of the screen; on 1000x600 this button covers x 50 to 400 and y 198
		// to 282, counted from the top.
		if (GUI.Button(new Rect(Screen.width*0.05f,0.33f*Screen.height, Screen.width*0.35f, Screen.height*0.14f), "")) {
			// The click sound plays only when sound is on before the toggle, so turning sound on
			// is silent.
			if (Global.SFX == 0) {
				check.Play();
			}
			// SFX 0 means sound on; the toggle flips between 0 and 1.
			if (Global.SFX == 0) {
				Global.SFX=1;
			} else {
				Global.SFX=0;
			}
			SetIco();
		}
		// Besides flipping LANGUAGE, this swaps which background sits at y 0.5 and which at y 2,
		// so the screen text changes at once.
		if (GUI.Button(new Rect(Screen.width*0.05f,0.51f*Screen.height, Screen.width*0.45f, Screen.height*0.14f), "")) {
			if (Global.SFX == 0) {
				check.Play();
			}
			// Any LANGUAGE other than 1 switches to Russian.
			if (Global.LANGUAGE == 1) {
				Global.LANGUAGE = 2;
				GameObject.Find("options_ru").guiTexture.transform.position=new Vector3(0, 2, 0);
				GameObject.Find("options_eng").guiTexture.transform.position=new Vector3(0.5f, 0.5f, 0);
			} else {
				Global.LANGUAGE = 1;
				GameObject.Find("options_ru").guiTexture.transform.position=new Vector3(0.5f, 0.5f, 0);
				GameObject.Find("options_eng").guiTexture.transform.position=new Vector3(0, 2, 0);
			}
			SetIco();
		}
		if (GUI.Button(new Rect(Screen.width*0.05f,0.72f*Screen.height, Screen.width*0.45f, Screen.height*0.14f), "")) {
			if (Global.SFX == 0) {
				check.Play();
			}
			// NeedHelp alternates between 1 and 2; any other value becomes 1.
			if (Global.NeedHelp == 1) {
				Global.NeedHelp = 2;
			} else {
				Global.NeedHelp = 1;
			}
			SetIco();
		}

		// This button and the next both return to the menu; only LANGUAGE 1 or 2 leads anywhere.
		if (GUI.Button(new Rect(Screen.width*0.86f,Screen.height*0.05f,Screen.width*0.09f,Screen.height*0.13f), "")) {
			if (Global.SFX == 0) {
				check.Play();
			}
			if (Global.LANGUAGE == 1) {
				Application.LoadLevel("menu");
			}
			if (Global.LANGUAGE == 2) {
				Application.LoadLevel("menu_eng");
			}
		}
		if (GUI.Button(new Rect(0.8f*Screen.width,0.72f*Screen.height,Screen.width*0.15f,Screen.height*0.14f), "")) {
			if (Global.SFX == 0) {
				check.Play();
			}
			if (Global.LANGUAGE == 1) {
				Application.LoadLevel("menu");
			}
			if (Global.LANGUAGE == 2) {
				Application.LoadLevel("menu_eng");
			}
		}
	}
	
	/// <summary>
	/// Scales the icon's pixel size by screen width over 1000 and keeps its offset; on a
	/// 1920-pixel-wide screen a 100x50 icon becomes 192x96.
	/// </summary>
	private void AlignIco(string IcoName){
		// Options layout is based on 1000 pixels wide, not the 800 used in game.
		int defaultS =1000;
		float w,h;
		double scale = (double) Screen.width / defaultS;
		w=GameObject.Find(IcoName).guiTexture.pixelInset.width;
		h=GameObject.Find(IcoName).guiTexture.pixelInset.height;
		
		w = (float)(scale*w);
		h = (float)(scale*h);
		
		GameObject.Find(IcoName).guiTexture.pixelInset = new Rect(GameObject.Find(IcoName).guiTexture.pixelInset.x,GameObject.Find(IcoName).guiTexture.pixelInset.y,w,h);

	}
	
	/// <summary>
	/// Shows the active state of each toggle by moving icons between z 0 and 2; only z changes, x
	/// and y stay.
	/// </summary>
	void SetIco(){
		// Each pair gets opposite z values, 0 and 2: LANGUAGE 1 puts ico_ru at 2, NeedHelp 1 puts
		// ico_help_on at 2, and SFX 0 puts ico_sound_on at 2.
		if(Global.LANGUAGE==1){
			GameObject.Find("ico_eng").guiTexture.transform.position=new Vector3(GameObject.Find("ico_eng").guiTexture.transform.position.x, GameObject.Find("ico_eng").guiTexture.transform.position.y,0);
			GameObject.Find("ico_ru").guiTexture.transform.position=new Vector3(GameObject.Find("ico_ru").guiTexture.transform.position.x, GameObject.Find("ico_ru").guiTexture.transform.position.y,2);
		} else {
			GameObject.Find("ico_eng").guiTexture.transform.position=new Vector3(GameObject.Find("ico_eng").guiTexture.transform.position.x, GameObject.Find("ico_eng").guiTexture.transform.position.y,2);
			GameObject.Find("ico_ru").guiTexture.transform.position=new Vector3(GameObject.Find("ico_ru").guiTexture.transform.position.x, GameObject.Find("ico_ru").guiTexture.transform.position.y,0);
		}

		// Any NeedHelp other than 1 takes the same branch as 2.
		if(Global.NeedHelp==1){
			GameObject.Find("ico_no_help").guiTexture.transform.position=new Vector3(GameObject.Find("ico_no_help").guiTexture.transform.position.x, GameObject.Find("ico_no_help").guiTexture.transform.position.y,0);
			GameObject.Find("ico_help_on").guiTexture.transform.position=new Vector3(GameObject.Find("ico_help_on").guiTexture.transform.position.x, GameObject.Find("ico_help_on").guiTexture.transform.position.y,2);
		} else {
			GameObject.Find("ico_no_help").guiTexture.transform.position=new Vector3(GameObject.Find("ico_no_help").guiTexture.transform.position.x, GameObject.Find("ico_no_help").guiTexture.transform.position.y,2);
			GameObject.Find("ico_help_on").guiTexture.transform.position=new Vector3(GameObject.Find("ico_help_on").guiTexture.transform.position.x, GameObject.Find("ico_help_on").guiTexture.transform.position.y,0);
		}
		if(Global.SFX == 0){
			GameObject.Find("ico_sound_off").guiTexture.transform.position=new Vector3(GameObject.Find("ico_sound_off").guiTexture.transform.position.x, GameObject.Find("ico_sound_off").guiTexture.transform.position.y,0);
			GameObject.Find("ico_sound_on").guiTexture.transform.position=new Vector3(GameObject.Find("ico_sound_on").guiTexture.transform.position.x, GameObject.Find("ico_sound_on").guiTexture.transform.position.y,2);
		} else {
			GameObject.Find("ico_sound_off").guiTexture.transform.position=new Vector3(GameObject.Find("ico_sound_off").guiTexture.transform.position.x, GameObject.Find("ico_sound_off").guiTexture.transform.position.y,2);
			GameObject.Find("ico_sound_on").guiTexture.transform.position=new Vector3(GameObject.Find("ico_sound_on").guiTexture.transform.position.x, GameObject.Find("ico_sound_on").guiTexture.transform.position.y,0);
		}

	}
}
