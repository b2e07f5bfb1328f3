/*
 * Level-select screen: it sizes the lock icons to screen width, lifts away the locks of levels
 * already open, and maps five invisible buttons to Global.GameType 1 to 5 before loading the
 * preloader scene. Buttons after the first react only when Global.AllowLevel is high enough; a
 * top-right button and Escape return to the menu for the current language.
 */
using UnityEngine;

public class level : MonoBehaviour {
	public AudioSource check;
	// Use this for initialization
	void Start () {

		// For English, level_eng gets a higher z than level_ru at the same spot, so it draws in
		// front.
		if (Global.LANGUAGE == 2) {
			GameObject.Find("level_ru").guiTexture.transform.position=new Vector3(0.5f, 0.5f, 0);
			GameObject.Find("level_eng").guiTexture.transform.position=new Vector3(0.5f, 0.5f, +1);
		}
		AlignIco("ico_lock1");
		AlignIco("ico_lock2");
		AlignIco("ico_lock3");
		AlignIco("ico_lock4");

		// These are exact matches: AllowLevel N removes locks 1 to N, while 0 or any value above 4
		// removes none.
		if (Global.AllowLevel==1) {
			HideIco("ico_lock1");
		}
		if (Global.AllowLevel==2) {
			HideIco("ico_lock1");
			HideIco("ico_lock2");
		}
		if (Global.AllowLevel==3) {
			HideIco("ico_lock1");
			HideIco("ico_lock2");
			HideIco("ico_lock3");
		}
		if (Global.AllowLevel==4) {
			HideIco("ico_lock1");
			HideIco("ico_lock2");
			HideIco("ico_lock3");
			HideIco("ico_lock4");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) && Global.LANGUAGE == 1) {
			Application.LoadLevel("menu");
		}
		if (Input.GetKeyDown(KeyCode.Escape) && Global.LANGUAGE == 2) {
			Application.LoadLevel("menu_eng");
		}
	}
	
	void OnGUI () {
		GUI.color=new Color(1,1,1,0);
		if (GUI.Button(new Rect(Screen.width*0.02f,Screen.height*0.35f,Screen.width*0.21f,Screen.height*0.42f), "") ) {
			if (Global.SFX == 0) {
				check.Play();
			}
			Global.GameType = 1;
			Application.LoadLevel("preloader");
		}
		// GUI.Button is evaluated first, so a locked button is still drawn and clickable, but the
		// click does nothing until AllowLevel exceeds 0.
		if (GUI.Button(new Rect(Screen.width*0.23f,Screen.height*0.35f,Screen.width*0.17f,Screen.height*0.42f), "") && Global.AllowLevel>0) {
			if (Global.SFX == 0) {
				check.Play();
			}
			Global.GameType = 2;
			Application.LoadLevel("preloader");
		}
		if (GUI.Button(new Rect(Screen.width*0.41f,Screen.height*0.35f,Screen.width*0.18f,Screen.height*0.42f), "") && Global.AllowLevel>1) {
			if (Global.SFX == 0) {
				check.Play();
			}
			Global.GameType = 3;
			Application.LoadLevel("preloader");
		}
		if (GUI.Button(new Rect(Screen.width*0.59f,Screen.height*0.35f,Screen.width*0.17f,Screen.height*0.42f), "") && Global.AllowLevel>2) {
			if (Global.SFX == 0) {
				check.Play();
			}
			Global.GameType = 4;
			Application.LoadLevel("preloader");
		}
		if (GUI.Button(new Rect(Screen.width*0.77f,Screen.height*0.35f,Screen.width*0.18f,Screen.height*0.42f), "") && Global.AllowLevel>3) {
			if (Global.SFX == 0) {
				check.Play();
			}
			Global.GameType = 5;
			Application.LoadLevel("preloader");
		}
		
		if (GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.05f,Screen.width*0.09f,Screen.height*0.13f), "")) {
			if (Global.LANGUAGE == 1) {
				Application.LoadLevel("menu");
			}
			if (Global.LANGUAGE == 2) {
				Application.LoadLevel("menu_eng");
			}
		}
	}
	
	private void AlignIco(string IcoName){
		// Locks use a 1000-pixel reference width, so a 500-pixel-wide screen halves them.
		int defaultS =1000;
		float w,h;
		double scale = (double) Screen.width / defaultS;
		w=GameObject.Find(IcoName).guiTexture.pixelInset.width;
		h=GameObject.Find(IcoName).guiTexture.pixelInset.height;
		
		w = (float)(scale*w);
		h = (float)(scale*h);
		
		GameObject.Find(IcoName).guiTexture.pixelInset = new Rect(GameObject.Find(IcoName).guiTexture.pixelInset.x,GameObject.Find(IcoName).guiTexture.pixelInset.y,w,h);
	}

	private void HideIco(string IcoName) {
		// Only icons below y 1 move up by 2, which puts them outside the 0 to 1 viewport and keeps
		// repeat calls from pushing them further.
		if (GameObject.Find(IcoName).guiTexture.transform.position.y<1 ) {
			GameObject.Find(IcoName).guiTexture.transform.position=new Vector3(GameObject.Find(IcoName).guiTexture.transform.position.x, GameObject.Find(IcoName).guiTexture.transform.position.y+2, GameObject.Find(IcoName).guiTexture.transform.position.z);
		}
	}
}
