/*
 * Help screen: for English it moves the Russian image off-screen and centres the English one;
 * Escape or a transparent button near the bottom-right returns to the matching menu.
 */
using UnityEngine;

public class help : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Global.LANGUAGE == 2) {
			GameObject.Find("help_ru").guiTexture.transform.position=new Vector3(0, 2, 0);
			GameObject.Find("help_eng").guiTexture.transform.position=new Vector3(0.5f, 0.5f, 0);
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
		// Alpha 0 hides the button while it still takes clicks.
		GUI.color=new Color(1,1,1,0);

		if (GUI.Button(new Rect(0.84f*Screen.width,0.77f*Screen.height,Screen.width*0.09f,Screen.height*0.14f), "")) {
			if (Global.LANGUAGE == 1) {
				Application.LoadLevel("menu");
			}
			if (Global.LANGUAGE == 2) {
				Application.LoadLevel("menu_eng");
			}
		}
	}
}
