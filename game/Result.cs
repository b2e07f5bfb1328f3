/*
 * Result adds this round's earnings to the saved money and shows the total. It then waits for a
 * fresh tap or click before returning to the menu.
 */
using UnityEngine;

public class Result : MonoBehaviour {

	public GUIText money;
	public GUIText moneyVal;
	public GUIText tap;
	// Use this for initialization
	void Start () {
		// Start runs once per load of this scene, so the earnings are added once.
		Global.MONEY += PlayInterface.money;
		moneyVal.text = Global.MONEY.ToString();
		money.fontSize = Screen.height/15;
		moneyVal.fontSize = Screen.height/10;
		tap.fontSize = Screen.height/25;
	}
	
	// Update is called once per frame
	private bool isReady;
	void Update () {
		// The screen must first see no press at all. A press held over from the previous scene
		// therefore can't skip this screen.
		if(isReady == false &&!Input.GetMouseButton(0)&&Input.touches.Length==0)
		{
			isReady = true;
		}
		if(isReady)
		{
		if(Input.GetMouseButton(0)||Input.touches.Length>0)
			{
				Application.LoadLevel("menu");
			}
		}
	}
}
