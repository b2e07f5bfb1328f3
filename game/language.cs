/*
 * Language picker: the upper transparent button sets Global.LANGUAGE to 2 and loads menu_eng, the
 * lower one sets 1 and loads menu; Escape quits the application.
 */
using UnityEngine;

public class language : MonoBehaviour {
	
	public AudioSource check;
	void Start () {

	}
	void Update () { 
		if (Input.GetKeyDown(KeyCode.Escape)) { Application.Quit(); }
	}
	
	void OnGUI () {
		GUI.color=new Color(0,0,0,0);
		if (GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.2f,Screen.width*0.27f,Screen.height*0.17f), "")) {
			Global.LANGUAGE=2;
			check.Play();
			Application.LoadLevel("menu_eng");
		}
		if (GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.41f,Screen.width*0.27f,Screen.height*0.17f), "")) {

			Global.LANGUAGE=1;
			check.Play();
			Application.LoadLevel("menu");
		}
	}
}
