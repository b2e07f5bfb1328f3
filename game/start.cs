/*
 * Sends language 0 to the language picker and languages 1 and 2 to their menus; other values load
 * nothing.
 */
using UnityEngine;

public class start : MonoBehaviour 
{
	void Start () 
	{ 
		if(Global.LANGUAGE==0)
		Application.LoadLevel("language"); 
		if(Global.LANGUAGE==1)
		Application.LoadLevel("menu"); 
			if(Global.LANGUAGE==2)
				Application.LoadLevel("menu_eng"); 
	}
	void Update () {
		
	}
}
