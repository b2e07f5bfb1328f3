/*
 * Sets up the weapon store screen. In Start it shows the saved money and scales every text field
 * to the screen height. It also caches the screen size for OnGUI. The texts come in six numbered
 * sets of cost, damage and speed. OnGUI draws one translucent button near the top-right corner
 * that returns to the menu.
 */
using UnityEngine;

public class WeaponStore : MonoBehaviour {
	public GUIText MONEY;
	public GUIText COST1;
	public GUIText COST2;
	public GUIText COST3;
	public GUIText COST4;
	public GUIText COST5;
	public GUIText COST6;
	public GUIText DAMAGE1;
	public GUIText DAMAGE2;
	public GUIText DAMAGE3;
	public GUIText DAMAGE4;
	public GUIText DAMAGE5;
	public GUIText DAMAGE6;
	public GUIText SPEED1;
	public GUIText SPEED2;
	public GUIText SPEED3;
	public GUIText SPEED4;
	public GUIText SPEED5;
	public GUIText SPEED6;
	public GUITexture frame2;
	public GUITexture frame3;
	public GUITexture frame4;
	public GUITexture frame5;
	public GUITexture frame6;
	public GUITexture littleframe;
	private float w;
	private float h;
	/// <summary>
	/// The six positions form a grid with columns at x 0.314, 0.52 and 0.725 and rows at y 0.57 and
	/// 0.285, all at z 200.
	/// </summary>
	private Vector3 littleFramePos1 = new Vector3(0.314f, 0.57f, 200);
	private Vector3 littleFramePos2 = new Vector3(0.52f, 0.57f, 200);
	private Vector3 littleFramePos3 = new Vector3(0.725f, 0.57f, 200);
	private Vector3 littleFramePos4 = new Vector3(0.314f, 0.285f, 200);
	private Vector3 littleFramePos5 = new Vector3(0.52f, 0.285f, 200);
	private Vector3 littleFramePos6 = new Vector3(0.725f, 0.285f, 200);
	// Use this for initialization
	void Start () {
		MONEY.text = Global.MONEY.ToString();
		MONEY.fontSize = Screen.height/20;
		// Costs use height/22 and damage and speed use height/25; a 1080 px tall screen gives 49
		// and 43 after integer division.
		COST1.fontSize = Screen.height/22;
		COST2.fontSize = Screen.height/22;
		COST3.fontSize = Screen.height/22;
		COST4.fontSize = Screen.height/22;
		COST5.fontSize = Screen.height/22;
		COST6.fontSize = Screen.height/22;
		DAMAGE1.fontSize = Screen.height/25;
		DAMAGE2.fontSize = Screen.height/25;
		DAMAGE3.fontSize = Screen.height/25;
		DAMAGE4.fontSize = Screen.height/25;
		DAMAGE5.fontSize = Screen.height/25;
		DAMAGE6.fontSize = Screen.height/25;
		SPEED1.fontSize = Screen.height/25;
		SPEED2.fontSize = Screen.height/25;
		SPEED3.fontSize = Screen.height/25;
		SPEED4.fontSize = Screen.height/25;
		SPEED5.fontSize = Screen.height/25;
		SPEED6.fontSize = Screen.height/25;
		// Cached once, so OnGUI keeps the sizes from scene start even if the screen size changes
		// later.
		w = Screen.width;
		h = Screen.height;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		GUI.color = new Color (1, 1, 1, 0.3f);
		// The button covers 16% of the width by 15% of the height, nearly where the Options screen
		// puts its back button.
		if(GUI.Button(new Rect(w*0.83f, h*0.01f, w*0.16f, h*0.15f), string.Empty)) 
		{
			Application.LoadLevel("menu");
		}
	}
}
