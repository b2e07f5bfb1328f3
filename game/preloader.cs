/*
 * Loading screen that starts an asynchronous load of the scene named 11, draws its progress as a
 * scrollbar and cycles dots after the message each frame.
 */
using UnityEngine;
using System.Collections;

public class preloader : MonoBehaviour {
	public AsyncOperation async = null;
	public bool isLoading=false;
	private string k;
	private float y1;
	// Use this for initialization
	void Start () {
		isLoading=true;
		StartCoroutine ("LoadLevel");
		GameObject.Find("txt").guiText.fontSize=Screen.height/22;
	}
	
	void Update () {

		if (Global.LANGUAGE == 1) {
			GameObject.Find("txt").guiText.text="Идёт загрузка. Пожалуйста, подождите"+k;
		} else {
			GameObject.Find("txt").guiText.text="The game is loading, please wait"+k;
		}
		// k starts null, which concatenates as empty; it then grows to three dots and resets,
		// repeating every four frames.
		if (k=="...") {
			k=string.Empty;
		} else {
			k+=".";
		}
	}
	
	void OnGUI () {
		if (isLoading==true) {
			GUI.HorizontalScrollbar(new Rect(Screen.width*0.3f, Screen.height*0.4f, (Screen.width)*0.4f, 25), 0.0f, async.progress*100, 0.0f, 100.0f);
		}
	}

	IEnumerator LoadLevel() {
		async = Application.LoadLevelAsync("11");
		while (!async.isDone) {
			yield return null;
		}
		isLoading=false;
		yield return async;
	}
}
