/*
 * Lays out the in-game HUD icons scaled to screen width, plays random ambient sounds while sound
 * is on, and handles Escape for resuming or leaving to the menu. AlignIco rescales one icon and
 * leaves its scaled size in the shared w and h fields, and the placement lines after each call
 * read those fields. So each placement must directly follow the AlignIco of the icon whose size it
 * uses. Update rolls for sounds each frame only while none of the checked sources is playing.
 */
using UnityEngine;

public class PlayInterface : MonoBehaviour {
	public static int money;
	public static bool You_Need_Update_Textes_Matherfucker=true;
	public AudioSource dolphine,owl,kit,crickets,wolves,zombwalk,snow_steps;

	private float x;
	private float y;
	private float w;
	private float h;
	private float x1;
	private float y1;
	/// <summary>
	/// Width the icon sizes are authored for; scale is Screen.width divided by it, so a
	/// 1600-pixel-wide screen gives 2.0 and doubles every icon.
	/// </summary>
	private int defaultS =800;
	public double scale;
	
	void Start () {
		scale = (double) Screen.width / defaultS;
		SoundIsPlaying();
		AlignIco("ico_hook");
		AlignIco("ico_rod");
		AlignIco("ico_hook_kukur");
		AlignIco("ico_hook_motil");
		AlignIco("ico_hook_mormish");
		AlignIco("ico_hook_fish");
		// These run after ico_hook_fish was aligned, so they use its scaled w and h and put the
		// hook variants near y 3, above the visible 0 to 1 viewport range.
		IcoHookPos("ico_hook_kukur");
		IcoHookPos("ico_hook_motil");
		IcoHookPos("ico_hook_mormish");
		IcoHookPos("ico_hook_fish");
		// Still uses the hook-variant size in w and h: the hook sits two icon widths from the
		// right edge, the rod one width, both flush with the top.
		GameObject.Find("ico_hook").guiTexture.transform.position = new Vector3((1-((2*w)/Screen.width)),(1-h/Screen.height),GameObject.Find("ico_hook").guiTexture.transform.position.z);
		GameObject.Find("ico_rod").guiTexture.transform.position = new Vector3((1-((w)/Screen.width)),(1-h/Screen.height),GameObject.Find("ico_rod").guiTexture.transform.position.z);
		AlignIco("count");
		GameObject.Find("count").guiTexture.transform.position = new Vector3(((w*2)/Screen.width),1-h/Screen.height,GameObject.Find("count").guiTexture.transform.position.z);
		AlignIco("pause");
		GameObject.Find("pause").guiTexture.transform.position = new Vector3(0,(1-h/Screen.height),GameObject.Find("pause").guiTexture.transform.position.z);
		AlignIco("ico_help");
		GameObject.Find("ico_help").guiTexture.transform.position = new Vector3((w/Screen.width),(1-h/Screen.height),GameObject.Find("ico_help").guiTexture.transform.position.z);

		// Places the Catch text inside the count icon, a quarter of its width right and 0.7 of its
		// height up, in viewport fractions; the font is half the icon's pixel height.
		x1=GameObject.Find("count").guiTexture.pixelInset.width/Screen.width;
		x1=GameObject.Find("count").guiTexture.transform.position.x+x1/4;
		y1=GameObject.Find("count").guiTexture.pixelInset.height/Screen.height;
		y1=(float)(GameObject.Find("count").guiTexture.transform.position.y+y1*0.7);
		GameObject.Find("Catch").guiText.transform.position = new Vector3(x1,y1,GameObject.Find("Catch").guiText.transform.position.z);
		GameObject.Find("Catch").guiText.fontSize=(int)(GameObject.Find("count").guiTexture.pixelInset.height/2);

		GameObject.Find("Caught").guiText.fontSize=Screen.height/22;
	}
	
	void Update () {
		if (You_Need_Update_Textes_Matherfucker) {
			You_Need_Update_Textes_Matherfucker=false;
		}
		
		if (Global.SFX == 0 && !SoundIsPlaying()) {
			// Int Random.Range excludes its upper bound, so only 999 passes, one chance in 1000
			// per frame. Below, 998 and 999 each pick a sound, and of 4996 to 4999 three pick one
			// while 4999 plays nothing.
			if (Random.Range(0,1000)>998) {
				snow_steps.Play();
			}
			int roll = Random.Range(0,1000);
			if (roll > 997) {
				if (roll == 998) {
					dolphine.Play();
				}
				if (roll == 999) {
					kit.Play();
				}
			}
			roll = Random.Range(0,5000);
			if (roll > 4995) {
				if (roll == 4996) {
					owl.Play();
				}
				if (roll == 4997) {
					wolves.Play();
				}
				if (roll == 4998) {
					crickets.Play();
				}
			}
		}
		// Escape while not playing moves the help image to y 2, sets isPlaying and notifies every
		// object; Escape while playing returns to the menu for the current language.
		if (Input.GetKeyDown(KeyCode.Escape) && !Global.isPlaying) {
			if (Global.LANGUAGE == 1) {
				GameObject.Find("help_ru").transform.position=new Vector3(0.5f, 2f, 0);
			}
			if (Global.LANGUAGE == 2) {
				GameObject.Find("help_eng").transform.position=new Vector3(0.5f, 2f, 0);
			}
			Global.isPlaying=! Global.isPlaying;
			OnResume();
		} else {
			if (Input.GetKeyDown(KeyCode.Escape) && Global.LANGUAGE == 1) {
				Application.LoadLevel("menu");
			}
			if (Input.GetKeyDown(KeyCode.Escape) && Global.LANGUAGE == 2) {
				Application.LoadLevel("menu_eng");
			}
		}
	}
	
	 void OnGUI() {

	}

	private void AlignIco(string IcoName){
		w=GameObject.Find(IcoName).guiTexture.pixelInset.width;
		h=GameObject.Find(IcoName).guiTexture.pixelInset.height;
		
		w = (float)(scale*w);
		h = (float)(scale*h);
		
		GameObject.Find(IcoName).guiTexture.pixelInset = new Rect(GameObject.Find(IcoName).guiTexture.pixelInset.x,GameObject.Find(IcoName).guiTexture.pixelInset.y,w,h);
	}

	private void IcoHookPos(string IcoName){
		GameObject.Find(IcoName).guiTexture.transform.position = new Vector3((1-((2*w)/Screen.width)),(3-h/Screen.height),GameObject.Find(IcoName).guiTexture.transform.position.z);
	}
	
	private bool SoundIsPlaying (){
		if (dolphine.isPlaying || kit.isPlaying||owl.isPlaying||snow_steps.isPlaying||wolves.isPlaying||crickets.isPlaying) {
			return true;
		}
		else {
			return false;
		}
	}
	
	private void OnResume() {
		// DontRequireReceiver lets objects without OnResumeGame be passed over without an error.
		object[] obj = FindObjectsOfType(typeof(GameObject));
		foreach (GameObject gameObject in obj) {
			gameObject.SendMessage("OnResumeGame", SendMessageOptions.DontRequireReceiver);
		}
	}
	
}
