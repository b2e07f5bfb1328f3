/*
 * Global keeps the game's saved settings, and Main runs the menu screen. Each Global property
 * reads or writes the PlayerPrefs integer whose key matches the property's name, and a key never
 * written reads as 0. Main shows the saved money in the "money" text and quits on Escape. It also
 * draws five invisible buttons down the left edge that load other scenes. Before leaving, a button
 * plays the click sound when SFX is 0.
 */
using UnityEngine;

public static class Global{
	/// <summary>
	/// Plain static field, not saved to PlayerPrefs, so it starts as true on every launch.
	/// </summary>
	public static bool isPlaying = true;
	public static int NeedHelp{
		get{ return PlayerPrefs.GetInt("NeedHelp");}
		set{ PlayerPrefs.SetInt("NeedHelp", value);}
	}
	public static int AllowLevel{
		get{ return PlayerPrefs.GetInt("AllowLevel");}
		set{ PlayerPrefs.SetInt("AllowLevel", value);}
	}
	public static int MONEY{
		get{ return PlayerPrefs.GetInt("MONEY");}
		set{ PlayerPrefs.SetInt("MONEY", value);}
	}
	public static int LANGUAGE{
		get{ return PlayerPrefs.GetInt("LANGUAGE");}
		set{ PlayerPrefs.SetInt("LANGUAGE", value);}
	}
	public static int SND{
		get{ return PlayerPrefs.GetInt("SND");}
		set{ PlayerPrefs.SetInt("SND", value);}
	}
	public static int SFX{
		get{ return PlayerPrefs.GetInt("SFX");}
		set{ PlayerPrefs.SetInt("SFX", value);}
	}
	public static int GameType{
		get{ return PlayerPrefs.GetInt("GameType");}
		set{ PlayerPrefs.SetInt("GameType", value);}
	}
}
public class Main : MonoBehaviour {
	public AudioSource check;
	// Use this for initialization
	void Start () {
		GameObject.Find("money").guiText.text = Global.MONEY.ToString();
		// Integer division scales the text with screen height; a 720 px tall screen gives size 36.
		GameObject.Find("money").guiText.fontSize = Screen.height/20;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	void OnGUI()
	{
		// Alpha 0 hides the buttons, so only their hit areas over the background art react to
		// taps.
		GUI.color = new Color (1, 1, 1, 0);
		// All five buttons are 27% of the width by 16% of the height; their tops sit at 5, 23, 41,
		// 60 and 79% of the height.
		if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.05f, Screen.width*0.27f, Screen.height*0.16f), string.Empty))
		{
			if(Global.SFX == 0) check.Play();
			Application.LoadLevel("level");
		}
		if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.23f, Screen.width*0.27f, Screen.height*0.16f), string.Empty))
		{
			if(Global.SFX == 0) check.Play();
			// GameType is saved before the preloader scene loads, so that scene can read 6 back.
			Global.GameType = 6;
			Application.LoadLevel("preloader");
		}
		if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.41f, Screen.width*0.27f, Screen.height*0.16f), string.Empty))
		{
			if(Global.SFX == 0) check.Play();
			Application.LoadLevel("options");
		}
		if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.6f, Screen.width*0.27f, Screen.height*0.16f), string.Empty))
		{
			if(Global.SFX == 0) check.Play();
			Application.LoadLevel("help");
		}
		if(GUI.Button(new Rect(Screen.width*0.03f, Screen.height*0.79f, Screen.width*0.27f, Screen.height*0.16f), string.Empty))
		{
			if(Global.SFX == 0) check.Play();
			Application.Quit();
		}
	}
}
