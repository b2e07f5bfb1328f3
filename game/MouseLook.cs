/*
 * Runs a mouse-driven fishing game on the camera, with a plain mouse-look mode as well. Start
 * picks the level or mixed mode from Global.GameType, shows the matching background and loads that
 * level's timing values. Each frame, Update lifts the rod from vertical mouse movement. isNibble
 * starts a random bobber animation and stamps NibbleTime, and isCatch checks whether a flick came
 * inside the hook window after it. OnGUI's invisible buttons reel in, cast, rebait, pause and show
 * help; reeling while CatchAndG is set calls CatchAndGot to land or lose the fish. Most checks
 * share NibbleTime, CatchTime, EmptyHook and isRodShow.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour {
	
	/// <summary>
	/// MouseXAndY gives free look and MouseX turns left and right only. Any other value runs the
	/// fishing branch of Update.
	/// </summary>
	public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
	/// <summary>
	/// With this default the fishing logic in Update never runs; the component must be set to
	/// MouseY for the game.
	/// </summary>
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;
	public float minimumX = -360F;
	public float maximumX = 360F;
	/// <summary>
	/// minimumY and maximumY clamp rotationY in both the free-look and fishing branches of Update.
	/// </summary>
	public float minimumY = -60F;
	public float maximumY = 60F;
	/// <summary>
	/// Seconds that must pass after NibbleTime before the next bite. InitNibbleCond overwrites it
	/// with a whole number from Random.Range.
	/// </summary>
	public float T = 5f;
	
	/// <summary>
	/// Accumulated vertical mouse input. The fishing branch resets it to 0 on each frame the rod
	/// settles back down.
	/// </summary>
	private float rotationY = 0F;
	
	/// <summary>
	/// Time.time of the last bite, landing or lost fish. isCatch measures the hook window from it,
	/// and the empty-hook reminders count from it.
	/// </summary>
	private float NibbleTime;
	/// <summary>
	/// Time.time of a successful hook. CatchAndGot lands the fish only if the reel button comes
	/// within CatchGotNeed of this, and Update clears CatchAndG 2 s after it.
	/// </summary>
	private float CatchTime;
	/// <summary>
	/// Counts rod lifts. It grows when a falling step ends strictly between 30 and 40 degrees, and
	/// isNibble needs it above RodUpNeed.
	/// </summary>
	private float RodUp;
	private int bobberTicks;
	/// <summary>
	/// Time.time of the last bobber_down animation; bobberDown waits at least 1 s after it.
	/// </summary>
	private float AnimIsPlay;
	/// <summary>
	/// Shown score. Outside mixed mode it is the fish count for the current level; in mixed mode it
	/// is the sum of CatchMatch.
	/// </summary>
	private int Catch;
	private bool isRodUp;
	private bool isHookShow;
	/// <summary>
	/// Time.time a hint was shown; Update hides the "Caught" text 4 s later.
	/// </summary>
	private float CloseMessage;
	/// <summary>
	/// True while the hook has no bait. isNibble is skipped while it is set, and InitNibbleCond
	/// sets it for every level 1..5, so each bite also takes the bait.
	/// </summary>
	private bool EmptyHook;
	private bool isRodShow;
	private Object Fish;
	/// <summary>
	/// Set once a fish is landed. Update waits until no fish or bobber animation is playing, then
	/// shows the empty hook and the baitEatenText hint.
	/// </summary>
	private bool NeedToUpRod;
	public int TimeOut=250;
	/// <summary>
	/// Mixed mode. Start sets it when GameType was 6, and then GameType is re-rolled on each cast
	/// from the chosen bait.
	/// </summary>
	private bool isMatch;
	/// <summary>
	/// Bait index used in mixed mode. The hook button cycles it 1, 2, 3, 5 and back to 1, never 4.
	/// </summary>
	private int hook=1; //1-кукуруза, 2-мормышка, 3-мотыль, 5-рыбка
	/// <summary>
	/// Reused for the orientation of every fish clone made in ShowCaughtFish.
	/// </summary>
	private Quaternion rotation;
	/// <summary>
	/// True from a successful hook until the fish is landed, lost or 2 s pass. While it is set, the
	/// rod button calls CatchAndGot instead of reeling in.
	/// </summary>
	private bool CatchAndG;
	private int nibbleType;
	/// <summary>
	/// Number of empty-hook reminders shown since NibbleTime. Each one pushes the next 10 s further
	/// out.
	/// </summary>
	private int NibbleMsg;
	/// <summary>
	/// Catch must exceed this to move up a level; InitLevelCond sets it per level.
	/// </summary>
	private int LevelCatch = 19;
	private int RodUpNeed;
	/// <summary>
	/// Indexed by GameType 1..5. Each fish adds the level number itself, so CatchMatch[t] / t is
	/// the fish count for level t.
	/// </summary>
	private int[] CatchMatch = new int[7];
	private float PauseAfterRodUp;
	
	
	//Звуки
	public AudioSource vsplesk2;
	/// <summary>
	/// Played on each rod-button action only when Global.SFX is 0.
	/// </summary>
	public AudioSource SoundRodUp;
	public AudioSource SoundRodDown;
	
	//Время реакции и т.д.
	public double CatchTime0 = 0.2;
	public double CatchTime1 = 1f;
	public double MouseYNeed;
	public double CatchGotNeed;
	
	//Строки
	private string caughtText="Молодец! Ты поймал эту рыбу!";
	private string empHook="Похоже, рыба съела наживку? Смотай катушку.";
	private string Nibble="Вроде, клюет... Не пора ли подсечь??";
	private string hookedText="Ты её зацепил!!! Быстрее, сматывай катушку!";
	private string baitInPlaceText="Наживка на месте. Можешь разматать катушку.";
	private string baitEatenText="Рыба съела наживку. Насади новую.";
	private string baitedText="Наживка насажена. Можешь разматать катушку.";
	private string changeBaitText="Нажми на крючок еще раз, чтобы поменять наживку.";
	/// <summary>
	/// The new level number is appended to this when it is shown.
	/// </summary>
	private string nextlevel="Поздравляю! Ты достиг уровня ";
	private string missedText="Эээх....Не смог подсечь!";
	private string gotAwayText="Сорвалась... Надо было быстрее сматывать катушку..";
	private string swallowTimeText="Некоторой рыбе нужно время, чтобы заглотить наживку";
	

	void Start ()
	{
		if(Global.NeedHelp==0) Global.NeedHelp=1; //Нужны ли подсказки = да
		
		//Установка фона
		//--Смешанная рыбалка---
		if(Global.GameType==6) 
		{Global.GameType=Random.Range(1,6); //Выбираем случайный уровень для устанавки пра времени
		// Random.Range(1,6) with int arguments returns 1..5, so after this block GameType is never
		// 6.
		isMatch=true;
		}
		// Exactly one of the five backgrounds ends up enabled for GameType 1..5. GameType 1 shares
		// back5 with values above 5.
		if(Global.GameType==1 || Global.GameType>5)
		{
		GameObject.Find("back5").renderer.enabled=true;
		GameObject.Find("back4").renderer.enabled=false;
		GameObject.Find("back3").renderer.enabled=false;
		GameObject.Find("back2").renderer.enabled=false;
		GameObject.Find("back1").renderer.enabled=false;
		}
		if(Global.GameType==2)
		{
		GameObject.Find("back5").renderer.enabled=false;
		GameObject.Find("back4").renderer.enabled=false;
		GameObject.Find("back3").renderer.enabled=true;
		GameObject.Find("back2").renderer.enabled=false;
		GameObject.Find("back1").renderer.enabled=false;
		}
		if(Global.GameType==3)
		{
		GameObject.Find("back5").renderer.enabled=false;
		GameObject.Find("back4").renderer.enabled=false;
		GameObject.Find("back3").renderer.enabled=false;
		GameObject.Find("back2").renderer.enabled=true;
		GameObject.Find("back1").renderer.enabled=false;
		}
		if(Global.GameType==4)
		{
		GameObject.Find("back5").renderer.enabled=false;
		GameObject.Find("back4").renderer.enabled=false;
		GameObject.Find("back3").renderer.enabled=false;
		GameObject.Find("back2").renderer.enabled=false;
		GameObject.Find("back1").renderer.enabled=true;
		}
		if(Global.GameType==5)
		{
		GameObject.Find("back5").renderer.enabled=false;
		GameObject.Find("back4").renderer.enabled=true;
		GameObject.Find("back3").renderer.enabled=false;
		GameObject.Find("back2").renderer.enabled=false;
		GameObject.Find("back1").renderer.enabled=false;
		}
		
		
		// Keeps physics from turning the camera; rotation comes only from this script.
		if (rigidbody)
			rigidbody.freezeRotation = true;
		// Subtracting 30 from the pitch lifts the view: 0 becomes 330, which the fishing branch
		// treats as raised. It then steps it down to the resting 30 degrees.
		transform.eulerAngles=new Vector3(transform.eulerAngles.x-30,0,0);
		isRodShow=true;
		// Both init calls read Global.GameType, so they run after the mixed-mode choice above.
		InitLevelCond();
		InitNibbleCond();
		
		//Если выбран Английский меняем строки
		if(Global.LANGUAGE==2) Changelanguage();
	}
	
	void  OnGUI()
	{
		
		
		// Alpha 0 makes every button below invisible. Each one sits over a GUITexture icon, placed
		// at the icon's normalized x times Screen.width, at the top of the screen and sized by its
		// pixelInset.
		GUI.color=new Color(1f,1f,1f,0);
		if(Global.isPlaying)
		if(GUI.Button(new Rect((GameObject.Find("ico_rod").guiTexture.transform.position.x*Screen.width),0,GameObject.Find("ico_rod").guiTexture.pixelInset.width,GameObject.Find("ico_rod").guiTexture.pixelInset.height),""))
		{
			
			
			
			// The player may still act while the bobber animates, which lets them reel during a
			// bite. Any fish animation blocks input.
			if(!isAnimPlaying() || GameObject.Find("Kivok").animation.isPlaying) //Если сейчас не проигрывется никакая анимация или проигрывается только клёв поплавка
			{
				// A hooked fish is pending, so CatchAndGot decides by elapsed time whether it is
				// landed or lost.
				if(CatchAndG)
				{
					if(Global.SFX==0) SoundRodUp.Play();
					
					CatchAndGot();
					HideRod();
				}
				else if(isRodShow)
				{
					//Смотать
					if(Global.SFX==0) SoundRodUp.Play();
					// Reeling in with no fish hooked shows either the bait still on the hook or
					// the empty hook model, depending on EmptyHook.
					HideRod();
					if(!EmptyHook)
					{
						ShowHook();
						if(Global.NeedHelp==1 && Catch==0 && Global.GameType==0)
						{
							GameObject.Find("Caught").guiText.enabled=true;
							GameObject.Find("Caught").guiText.text=baitInPlaceText;
							CloseMessage=Time.time;
						}
					}
					else
					{
						// z = 35 is the position ShowHook uses for a shown hook model; HideHook
						// puts it back to 30.
						GameObject.Find("EmptyHook").transform.position=new Vector3(GameObject.Find("EmptyHook").transform.position.x,GameObject.Find("EmptyHook").transform.position.y,35f);
						if(Global.NeedHelp==1)
						{
							GameObject.Find("Caught").guiText.enabled=true;
							GameObject.Find("Caught").guiText.text=baitEatenText;
							CloseMessage=Time.time;
						}
					}
				}
				
				else
				{
					if(Global.SFX==0) SoundRodUp.Play();
					
					// This is the cast. The else below binds to the inner if, so in mixed mode
					// bait 5 picks GameType 4 or 5 and any other bait picks 1..4. InitLevelCond
					// does not run here, so the timing values carry over. Only the per-type
					// branches in isNibble, CatchAndGot and ShowCaughtFish follow the new type.
					HideHook();
					ShowRod();
					//---В смешанном режиме выбирается рыба, которую ловить---
					if(isMatch)
					if(hook==5) Global.GameType=Random.Range(4,6);
					else Global.GameType=Random.Range(1,5);
				}
			}
		}
		
		
		//---Выбор наживки---В смешанном режиме! ---
		if(Global.isPlaying)
		  if(GUI.Button(new Rect(GameObject.Find("ico_hook").guiTexture.transform.position.x*Screen.width,0,GameObject.Find("ico_rod").guiTexture.pixelInset.width,GameObject.Find("ico_rod").guiTexture.pixelInset.height),""))
			if(!isRodShow)
				if(!isAnimPlaying())
				{       
						
						// Rebaiting is allowed only with the rod hidden and no animation playing.
						// HideHook also hides the empty-hook model before ShowHook puts the
						// current bait in view.
						if(EmptyHook)
						{
							//Если рыбка била, а мы крючок не меняли
							HideHook(); ShowHook();
							// Resetting the counter restarts the 10 s spacing of the empty-hook
							// reminders.
							NibbleMsg=0;
							if(isMatch && Global.NeedHelp==1 && Catch<2)
							{
								//Объяснам про смешанную рыбалку после первой рыбы
								GameObject.Find("Caught").guiText.enabled=true;
								GameObject.Find("Caught").guiText.text=changeBaitText;
								CloseMessage=Time.time;
							}
							else if(Global.NeedHelp==1 && Catch<5)
							{
								GameObject.Find("Caught").guiText.enabled=true;
								GameObject.Find("Caught").guiText.text=baitedText;
								CloseMessage=Time.time;
							}
							EmptyHook=false;
						}
						else
						if(isMatch) //Сменить наживку на другую палку для смешанной рыбалки
						{
							// The cycle runs 1 to 2 to 3, then 4 becomes 5, and 5 wraps to 1. The
							// icon shown is the bait that the next press will select under
							// ShowHook's mapping: after hook 1 comes 2, shown as HookMormish, so
							// ico_hook_mormish appears.
							if (hook<5) hook++; else hook=1;
							if (hook==4) hook=5;
							HideHook();
							ShowHook();
							HideAllIco();
							if(hook==1) ShowIco("ico_hook_mormish");
							if(hook==2) ShowIco("ico_hook_motil");
							if(hook==3) ShowIco("ico_hook_fish");
							if(hook==5) ShowIco("ico_hook_kukur");
						}
				}
		
		//Поставить на паузу
		if(GUI.Button(new Rect(0,0,GameObject.Find("pause").guiTexture.pixelInset.width,GameObject.Find("pause").guiTexture.pixelInset.height),""))
		{
		  // Both checks read isPlaying before it is flipped, so exactly one of OnPause or OnResume
		  // runs per press.
		  if(Global.isPlaying) OnPause();
		  if(!Global.isPlaying) OnResume();
		  GameObject.Find("Caught").guiText.enabled=false;
		  Global.isPlaying=!Global.isPlaying;
		}
		
		//Подсказки
		if(GUI.Button(new Rect(Screen.width*GameObject.Find("ico_help").guiTexture.transform.position.x,0,GameObject.Find("ico_help").guiTexture.pixelInset.width,GameObject.Find("pause").guiTexture.pixelInset.height),""))
		{
			// Moves the language's help panel to the screen centre. isPlaying is flipped rather
			// than set, so pressing help while already paused sets it back to true.
			GameObject.Find("Caught").guiText.enabled=false;
			OnPause();
			if(Global.LANGUAGE==1) GameObject.Find("help_ru").transform.position=new Vector3(0.5f,0.5f,3f);
			if(Global.LANGUAGE==2) GameObject.Find("help_eng").transform.position=new Vector3(0.5f,0.5f,3f);
			Global.isPlaying=!Global.isPlaying;
		}
		
		// While paused, a button in the lower right, at 84% and 77% of the screen and 14% in size,
		// acts as the help panel's OK. It moves the panel to y = 2, outside the 0..1 viewport
		// range, and resumes.
		if(!Global.isPlaying)
		    if(GUI.Button(new Rect(0.84f*Screen.width,0.77f*Screen.height,0.14f*Screen.width,0.14f*Screen.height),""))
		    {
		      //Если нажата ОК в подсказках  
			  if(Global.LANGUAGE==1) GameObject.Find("help_ru").transform.position=new Vector3(0.5f,2f,0); 
			  if(Global.LANGUAGE==2) GameObject.Find("help_eng").transform.position=new Vector3(0.5f,2f,0);
			  Global.isPlaying=!Global.isPlaying;
			  OnResume();
		    }
	}
	
	
	void Update ()
	{
	    	    
		// Runs every frame but keeps both debug texts disabled, so it only refreshes their
		// contents.
		ShowDebugInfo();
		
		
		//Скрываем сообщения 
		if(GameObject.Find("Caught").guiText.enabled)
		    if(CloseMessage+4f<Time.time) GameObject.Find("Caught").guiText.enabled=false;
		
		
		if (axes == RotationAxes.MouseXAndY)
		{
			
			// Yaw adds the mouse delta to the current angle. Pitch is accumulated in rotationY and
			// clamped, then negated so moving the mouse up looks up.
			float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
			
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		else if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
		}
		else //Когда только удочка
			if(isRodShow && Global.isPlaying)
		{
			
			// The fishing branch runs only with the rod shown and the game not paused.
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
		
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			// isCatch runs every frame, with or without bait, because its windows are measured
			// from NibbleTime.
			if(!EmptyHook)  isNibble();
			isTimeOut();
			isCatch();		
			
			
			
			// Angles arrive normalized to 0..360, so a raised rod reads below 30 or above 280.
			// With the mouse still, it drops one degree per frame. For example, from 340 it passes
			// through 359, 0 and up to 30, about 50 frames, so the speed follows the frame rate.
			if((transform.eulerAngles.x<30 || transform.eulerAngles.x>280) && Input.GetAxis ("Mouse Y")==0 && PauseAfterRodUp==0) {
				transform.eulerAngles=new Vector3(transform.eulerAngles.x+1,0,0);
				bobberDown();
				//Удочка опустилась
				rotationY=0;
				//Когда мы сматываем - удочка поднимается
				if(transform.eulerAngles.x>30) if(transform.eulerAngles.x<40) RodUp++;
			}
			
			
			
			else if(Input.GetAxis("Mouse Y") !=0 )
			{ //Когда мы шевелим мышкой
				// While the mouse moves, pitch follows rotationY directly and yaw is kept.
				transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
				//Если дёргаем достаточно - показываем, что подмата
				if(rotationY>MouseYNeed) bobberDown();
			}
			// Empty-hook reminders appear 10 s after NibbleTime, then at 20 s, 30 s and so on as
			// NibbleMsg grows. They appear only when hints are on.
			if(Time.time>NibbleTime+10*NibbleMsg+10f && EmptyHook && Global.NeedHelp==1)
			{
				NibbleMsg++;
				GameObject.Find("Caught").guiText.enabled=true;
				GameObject.Find("Caught").guiText.text=empHook;
				CloseMessage=Time.time;
			}
		
		
			
		} //Когда только удочка->END
		
		
		//Скрываем ерша
		if(NeedToUpRod && !isAnimPlaying())
		{
		  // Runs once, after every caught-fish animation has finished, because NeedToUpRod is
		  // cleared here.
		  GameObject.Find("EmptyHook").transform.position=new Vector3(GameObject.Find("EmptyHook").transform.position.x,GameObject.Find("EmptyHook").transform.position.y,35f);
		  NeedToUpRod=false;
		  if(Global.NeedHelp==1)
		  {
				GameObject.Find("Caught").guiText.enabled=true;
				GameObject.Find("Caught").guiText.text=baitEatenText;
				CloseMessage=Time.time;
		  }
		}
		
		// If the player never presses reel within 2 s of hooking, the pending catch is dropped.
		// The next rod press then reels in normally, not through CatchAndGot.
		if(Time.time>CatchTime+2 && CatchAndG==true) CatchAndG=false;
		
	}//Update END
	
	
	//Методы обработки событий---------------------------------------------------------
	void isNibble() {
	    
		// A new bite needs both T seconds since the last one and enough rod lifting. Random.Range
		// with int arguments excludes the upper bound, so level 1 yields nibbleType 1..3.
		if((Time.time>NibbleTime+T && RodUp>RodUpNeed))
		{ //Проверяем, прошло ли достаточно времени с последнего клёва и подняли ли мы для этого удочку
			
			// InitNibbleCond runs before the bite type is rolled. It marks the bait as taken and
			// rolls new T and RodUpNeed values for the current GameType.
			NibbleTime=Time.time;
			RodUp=0;
			InitNibbleCond();
			if(Global.GameType==1) nibbleType=Random.Range(1,4);
			// Int Random.Range excludes the upper bound: level 2 gives 2..5, level 3 gives 2..6,
			// level 4 gives 2..7 and level 5 gives 3..7.
			if(Global.GameType==2) nibbleType=Random.Range(2,6);
			if(Global.GameType==3) nibbleType=Random.Range(2,7);
			if(Global.GameType==4) nibbleType=Random.Range(2,8);
			if(Global.GameType==5) nibbleType=Random.Range(3,8);
			//Выбираем случайный тип поклёвки
			if(nibbleType==1) GameObject.Find("Kivok").animation.Play("bobber_strong");
			if(nibbleType==2) GameObject.Find("Kivok").animation.Play("bobber2ticks");
			if(nibbleType==3) GameObject.Find("Kivok").animation.Play("bobber_slow");
		    if(nibbleType==4) GameObject.Find("Kivok").animation.Play("bobber_up");
		   
			if(nibbleType==5) GameObject.Find("Kivok").animation.Play("bobber3ticks");
			if(nibbleType==6) GameObject.Find("Kivok").animation.Play("bobber_slow2");
			if(nibbleType==7) GameObject.Find("Kivok").animation.Play("bobber_slow3");
			
		   //Если мало поймано - время от времени подсказываем
		   if(Global.NeedHelp==1 && Time.time>40 && Global.GameType!=5 && Catch<3 && Random.Range(0,10) >8)
		   {GameObject.Find("Caught").guiText.enabled=true;
		    // Random.Range(0,10) gives 0..9 and only 9 passes > 8, so this hint shows on about one
		    // bite in ten. It also needs at least 40 s of play, fewer than 3 catches and a level
		    // other than 5.
		    GameObject.Find("Caught").guiText.text=Nibble;
		    CloseMessage=Time.time;
		   }
		}
	}//isNibble-END
	
	//-Метод поклевки-
	void isCatch() {
		// The flick must be stronger than MouseYNeed and fall strictly inside the window. On level
		// 2 (0.2 to 0.6 s, need 0.23), a 0.3 flick 0.4 s after the bite hooks the fish.
		if(Input.GetAxis("Mouse Y")>MouseYNeed && Time.time-NibbleTime>CatchTime0 && Time.time-NibbleTime<CatchTime1)
		{
			//Если рыба поймана!
			CatchTime=Time.time;
			CatchAndG=true;
			//Если подсечка была успешной - немного ускоряем
			if(CatchTime1>(Time.time-NibbleTime)*(1+0.3/Global.GameType) && CatchTime0*1.5<(Time.time-NibbleTime)*(1+0.3/Global.GameType)) CatchTime1=(Time.time-NibbleTime)*(1+0.3/Global.GameType);
			// Level 5 raises the window start by 5% per hook. From its starting 0 it stays 0.
			if(Global.GameType==5) CatchTime0=CatchTime0+0.05*CatchTime0;
			//Если для подсечки было достаточно силы - повышаем нужную силу
			if(Input.GetAxis("Mouse Y")<MouseYNeed*(1+1.0/Global.GameType)) MouseYNeed=Input.GetAxis("Mouse Y")*(1+1.0/Global.GameType);
			
			//Подсказываем
			if(Global.NeedHelp==1)
			{
				GameObject.Find("Caught").guiText.enabled=true;
				GameObject.Find("Caught").guiText.text=hookedText;
				CloseMessage=Time.time;
			}
			
		}
		else if(Time.time-NibbleTime<CatchTime1+1 && Time.time-NibbleTime>CatchTime1)
		{	//Рыба сорвалась
			if(Input.GetAxis("Mouse Y")>MouseYNeed)
			{
				CatchTime1=CatchTime1*(1+0.3/Global.GameType);
				
				//Подсказываем
				if(Global.NeedHelp==1)
				if(Global.GameType==4 || Global.GameType==5)
				{
					GameObject.Find("Caught").guiText.enabled=true;
					GameObject.Find("Caught").guiText.text=swallowTimeText; 
					CloseMessage=Time.time;
				}
				else
				{
					GameObject.Find("Caught").guiText.enabled=true;
					GameObject.Find("Caught").guiText.text=missedText;
					CloseMessage=Time.time;
				}
			}
			InitNibbleCond();
			
			
		}
		
	} //isCatch-END
	
	//-Метод поймана---
	void CatchAndGot() {
		// The fish is landed only if reel is pressed before CatchTime + CatchGotNeed. On level 1,
		// after hooking at 10.0 s the press must come before 10.8 s.
		if(Time.time<CatchTime+CatchGotNeed)
		{
			//Рыбка поймана!
			//Добавляем очки
			
			
			CatchMatch[Global.GameType]=Global.GameType+CatchMatch[Global.GameType];
			
			//Подсчёт очков
			if (isMatch) {
				Catch=CatchMatch[1]+CatchMatch[2]+CatchMatch[3]+CatchMatch[4]+CatchMatch[5];
			}
			else
			{
			  Catch=CatchMatch[Global.GameType]/Global.GameType;
			}
			
			
			
			//Сохраняем
			if(Global.MONEY<Catch) Global.MONEY=Catch;
			GameObject.Find("Catch").guiText.text=Catch.ToString();
			
			//Звук всплеска
			if(Global.SFX==0) vsplesk2.Play();
			
			//Очищаем значения
			ShowCaughtFish();
			// After a landing no bite can come until the player rebaits, because EmptyHook is set.
			NibbleTime=Time.time;
			RodUp=0;
			EmptyHook=true;
			CatchAndG=false;
			// Shortens the reel allowance toward the player's time, scaled by 1 + 0.3 / GameType.
			// On level 1, reeling after 0.5 s gives 0.65, and since 0.8 > 0.65 and 0.65 × 1.5 >
			// 0.8, CatchGotNeed becomes 0.65. Reeling after 0.3 s gives 0.39, too far below, so it
			// is left unchanged.
			if(CatchGotNeed>(Time.time-CatchTime)*(1+0.3/Global.GameType) && (Time.time-CatchTime)*(1+0.3/Global.GameType)*1.5>CatchGotNeed) CatchGotNeed=(Time.time-CatchTime)*(1+0.3/Global.GameType);
			//Если уровень больше нужного - переходим на следующий
			if(Catch>LevelCatch && !isMatch) 
			{
				// Level 1's LevelCatch of 14 means the 15th fish advances. InitLevelCond then
				// zeroes the new level's CatchMatch slot and loads its windows.
				Global.AllowLevel=Global.GameType;//Переходим на следующий уровень
				Global.GameType++;
				//Объявляем об этом, если переходим; обнуляем значения
				GameObject.Find("Caught").guiText.enabled=true;
				GameObject.Find("Caught").guiText.text=nextlevel+Global.GameType;
				CloseMessage=Time.time;
				Catch=0;
				InitLevelCond();
				InitNibbleCond();
			}
		}
		else
		{ //Рыба сорвалась - поплавок остаётся на месте
			NibbleTime=Time.time;
			RodUp=0;
			InitNibbleCond();
			CatchAndG=false;
			// Too late. CatchAndGot runs only while CatchAndG is set, so the got-away message
			// shows for presses in the first second after the deadline.
			if(Time.time>CatchTime+CatchGotNeed && Time.time<CatchTime+CatchGotNeed+1)
			{
			  if(EmptyHook) GameObject.Find("EmptyHook").transform.position=new Vector3(GameObject.Find("EmptyHook").transform.position.x,GameObject.Find("EmptyHook").transform.position.y,35f);
			  else ShowHook(); 
			  
			  if(Global.NeedHelp==1)
				{
					GameObject.Find("Caught").guiText.enabled=true;
					GameObject.Find("Caught").guiText.text=gotAwayText;
					CloseMessage=Time.time;
				}
			}
			// Each lost fish widens the reel allowance: on level 1, 0.8 becomes 1.04.
			CatchGotNeed=CatchGotNeed*(1+0.3/Global.GameType);
		}
	}
	
	//--Метод таймаута---
	
	void isTimeOut() {
	 
	}
	
	void bobberDown()
	{
	  // bobberDown runs only when the bobber is idle, at least 1 s has passed since the last
	  // bobber_down, and the Mouse Y axis is above a fixed 0.15.
	  if(!GameObject.Find("Kivok").animation.isPlaying && Time.time-AnimIsPlay>1.0f && Input.GetAxis("Mouse Y")>0.15)
	  {
	    AnimIsPlay=Time.time; 
	    GameObject.Find("Kivok").animation.Play("bobber_down");
	  }
	}
	
	//---------Вспомогательные методы--------------------------------------------------
	void ShowHook()
	{
	  // Only one model moves to z = 35; the others are left as they are, so callers that switch
	  // bait call HideHook first. GameTypes 3 and 4 share HookMotil outside mixed mode.
	  if (isMatch)
	  {
	  if(hook==1) GameObject.Find("HookKukur").transform.position=new Vector3(GameObject.Find("HookKukur").transform.position.x,GameObject.Find("HookKukur").transform.position.y,35f);
	  if(hook==2) GameObject.Find("HookMormish").transform.position=new Vector3(GameObject.Find("HookMormish").transform.position.x,GameObject.Find("HookMormish").transform.position.y,35f);
	  if(hook==3) GameObject.Find("HookMotil").transform.position=new Vector3(GameObject.Find("HookMotil").transform.position.x,GameObject.Find("HookMotil").transform.position.y,35f);
	  if(hook==5) GameObject.Find("HookFish").transform.position=new Vector3(GameObject.Find("HookFish").transform.position.x,GameObject.Find("HookFish").transform.position.y,35f);
	  }
	  else
	  {
	      if(Global.GameType==1) GameObject.Find("HookKukur").transform.position=new Vector3(GameObject.Find("HookKukur").transform.position.x,GameObject.Find("HookKukur").transform.position.y,35f);
		  if(Global.GameType==2) GameObject.Find("HookMormish").transform.position=new Vector3(GameObject.Find("HookMormish").transform.position.x,GameObject.Find("HookMormish").transform.position.y,35f);
		  if(Global.GameType==4 || Global.GameType==3) GameObject.Find("HookMotil").transform.position=new Vector3(GameObject.Find("HookMotil").transform.position.x,GameObject.Find("HookMotil").transform.position.y,35f);
	      if(Global.GameType==5) GameObject.Find("HookFish").transform.position=new Vector3(GameObject.Find("HookFish").transform.position.x,GameObject.Find("HookFish").transform.position.y,35f);
	  }
	}
	
	void HideHook()
	{
	  // All five hook models, including the empty one, go to the hidden z of 30.
	  GameObject.Find("EmptyHook").transform.position=new Vector3(GameObject.Find("EmptyHook").transform.position.x,GameObject.Find("EmptyHook").transform.position.y,30f);
	  GameObject.Find("HookMotil").transform.position=new Vector3(GameObject.Find("HookMotil").transform.position.x,GameObject.Find("HookMotil").transform.position.y,30f);
	  GameObject.Find("HookMormish").transform.position=new Vector3(GameObject.Find("HookMormish").transform.position.x,GameObject.Find("HookMormish").transform.position.y,30f);
	  GameObject.Find("HookFish").transform.position=new Vector3(GameObject.Find("HookFish").transform.position.x,GameObject.Find("HookFish").transform.position.y,30f);
	  GameObject.Find("HookKukur").transform.position=new Vector3(GameObject.Find("HookKukur").transform.position.x,GameObject.Find("HookKukur").transform.position.y,30f);
	}
	
	void HideRod()
	{
	  // The isRodShow guard makes repeated calls do nothing. ShowRod re-enables the same 13
	  // renderers, including the bobber.
	  if(isRodShow)
		{
			GameObject.Find("Rod_main").renderer.enabled=false;
			GameObject.Find("Cylinder03").renderer.enabled=false;
			GameObject.Find("Cylinder04").renderer.enabled=false;
			GameObject.Find("Cylinder05").renderer.enabled=false;
			GameObject.Find("Cylinder06").renderer.enabled=false;
			GameObject.Find("Cylinder08").renderer.enabled=false;
			GameObject.Find("Cylinder12").renderer.enabled=false;
			GameObject.Find("Kivok").renderer.enabled=false;
			GameObject.Find("Tube03").renderer.enabled=false;
			GameObject.Find("Tube12").renderer.enabled=false;
			GameObject.Find("Tube13").renderer.enabled=false;
			GameObject.Find("Tube14").renderer.enabled=false;
			GameObject.Find("Vert").renderer.enabled=false;
			isRodShow=false;
		}
	}
	
	void ShowRod()
	{
	  if(!isRodShow)
		{
			GameObject.Find("Rod_main").renderer.enabled=true;
			GameObject.Find("Cylinder03").renderer.enabled=true;
			GameObject.Find("Cylinder04").renderer.enabled=true;
			GameObject.Find("Cylinder08").renderer.enabled=true;
			GameObject.Find("Cylinder12").renderer.enabled=true;
			GameObject.Find("Cylinder05").renderer.enabled=true;
			GameObject.Find("Cylinder06").renderer.enabled=true;
			GameObject.Find("Kivok").renderer.enabled=true;
			GameObject.Find("Tube03").renderer.enabled=true;
			GameObject.Find("Tube12").renderer.enabled=true;
			GameObject.Find("Tube13").renderer.enabled=true;
			GameObject.Find("Tube14").renderer.enabled=true;
			GameObject.Find("Vert").renderer.enabled=true;
			// Casting clears any hook model left on screen by the last reel-in.
			HideHook();
			isRodShow=true;
		}
	}
	
	//Моделька рыбы после поимки
	void ShowCaughtFish()
	{
	    
	  // Hiding the rod also hides the bobber, and NeedToUpRod lets Update show the empty hook once
	  // the fish animation ends.
	  HideRod();
	  isRodShow=false;
	  //Подсказываем
	  if(Global.NeedHelp==1)
	    {
			GameObject.Find("Caught").guiText.text=caughtText;
			CloseMessage=Time.time;
		}
		NeedToUpRod=true;
	  
	   if(Global.GameType==1) {
	      GameObject.Find("Ersh").animation.Play("ersh_anim");
	      rotation.eulerAngles=new Vector3(64.47f,-19.41f,30.61f);
	      // Clones build a row of caught fish, placed further along by count, for counts 2..9 on
	      // level 1. For levels 3 and 4, (CatchMatch - 1) / GameType is integer division: two
	      // level-3 fish give (6 - 1) / 3 = 1, so x = 69.34 - 0.25.
	      if(CatchMatch[1]>1 && CatchMatch[1]<10) 
		  Instantiate(GameObject.Find("Ersh"),new Vector3(69.61f-CatchMatch[1]*0.3f,1.55f,36.95f),rotation);
		}
		if(Global.GameType==3) {
		  GameObject.Find("chebak1").animation.Play("chebak_anim");
	      rotation.eulerAngles=new Vector3(357.15f,1150.42f,177.94f);
	      if(CatchMatch[3]>3 && CatchMatch[3]<16) 
		  Instantiate(GameObject.Find("chebak1"),new Vector3(69.34f-(CatchMatch[3]-1)/Global.GameType*0.25f,1.5f,35.5f-(CatchMatch[3]-1)/Global.GameType*0.09f),rotation);
		}
		
		if(Global.GameType==4) {
		  GameObject.Find("okun").animation.Play("okun_anim");
	      rotation.eulerAngles=new Vector3(446.9f,-11.4f,96.65f);
	      if(CatchMatch[4]>4 && CatchMatch[4]<37) 
		  Instantiate(GameObject.Find("okun"),new Vector3(70.87f+(CatchMatch[4]-1)/Global.GameType*0.27f,1.51f,35.99f+(CatchMatch[4]-1)/Global.GameType*0.127f),rotation);
		}
		
		if(Global.GameType==2) {
		  GameObject.Find("chebak2").animation.Play("chebak2_anim");
	      rotation.eulerAngles=new Vector3(-3.68f,647.76f,12.06f);
	      // Here 0.28f is multiplied in first, so the offset is float math. Two level-2 fish give
	      // (4 - 1) × 0.28 / 2 = 0.42. The clone ranges allow 2..7 fish on level 2, 2..5 on level
	      // 3, 2..9 on level 4 and 2..10 on level 5.
	      if(CatchMatch[2]>2 && CatchMatch[2]<15) 
		  Instantiate(GameObject.Find("chebak2"),new Vector3(69.67f-(CatchMatch[2]-1)*0.28f/Global.GameType,1.77f,37.61f+(CatchMatch[2]-1)*0.06f/Global.GameType),rotation);
		}
		
		if(Global.GameType==5) {
		  GameObject.Find("shuka").animation.Play("shuka_anim2");
	      rotation.eulerAngles=new Vector3(83.87f,55.6f,-12.79f);
	      if(CatchMatch[5]>5 && CatchMatch[5]<51) 
		  Instantiate(GameObject.Find("shuka"),new Vector3(70.97f+(CatchMatch[5]-1)/Global.GameType*0.18f,1.59f,37.072f+0.07f*(CatchMatch[5]-1)/Global.GameType),rotation);
		}
	}
	
	//Проверка, проигрывается ли анимация
	bool isAnimPlaying() 
	{
	  // True while any fish animation or the bobber animation is playing. OnGUI and Update use it
	  // to hold input and cleanup until animations finish.
	  if(GameObject.Find("Ersh").animation.isPlaying || GameObject.Find("Kivok").animation.isPlaying
	     || GameObject.Find("chebak1").animation.isPlaying || GameObject.Find("okun").animation.isPlaying
	     || GameObject.Find("chebak2").animation.isPlaying || GameObject.Find("shuka").animation.isPlaying)
	     return true;
	  else return false;
	}
	
	/// <summary>
	/// Besides the timing windows, this zeroes the level's CatchMatch slot, so a new level's count
	/// starts from 0.
	/// </summary>
	void InitLevelCond() {
	  //Инициализирует время реакции при переходе на следующий уровень
	  CatchMatch[Global.GameType]=0;
	  
	  if(Global.GameType==1) {
		  LevelCatch=14;
		  //---Время!---
		  //Успешное начало ловли рыбы
		  CatchTime0=0;
		  //Как долго можно не тянуть - рыба ещё ждёт - 1000мс=1с
		  CatchTime1=1;
		  //Минимальная сила, с которой нужно скомандовать подсечку рыбе
		  MouseYNeed=0.15;
		  //Как долго можно сматывать после подсечки
		  CatchGotNeed=0.8;
	    }
	  if(Global.GameType==2) {
	      LevelCatch=19;
		  //Успешное начало ловли рыбы
		  CatchTime0=0.2;
		  //Как долго можно не тянуть - рыба ещё ждёт - 1000мс=1с
		  CatchTime1=0.6;
		  //Минимальная сила, с которой нужно скомандовать подсечку рыбе
		  MouseYNeed=0.23;
		  //Как долго можно сматывать после подсечки
		  CatchGotNeed=0.8;
	    }
	   if(Global.GameType==3) {
	      LevelCatch=24;
		  //Успешное начало ловли рыбы
		  CatchTime0=0.3;
		  //Как долго можно не тянуть - рыба ещё ждёт - 1000мс=1с
		  CatchTime1=0.5;
		  //Минимальная сила, с которой нужно скомандовать подсечку рыбе
		  MouseYNeed=0.23;
		  //Как долго можно сматывать после подсечки
		  CatchGotNeed=0.7;
	    }
	    
	    // On levels 4 and 5 the hook window runs from 0 to 0.2 s, the narrowest of all levels.
	    if(Global.GameType==4) {
	        LevelCatch=24;
		    //Успешное начало ловли рыбы
		    CatchTime0=0;
		    //Как долго можно не тянуть - рыба ещё ждёт - 1000мс=1с
		    CatchTime1=0.2;
		    //Как долго можно сматывать после подсечки
		    CatchGotNeed=0.6;
		    //Минимальная сила, с которой нужно скомандовать подсечку рыбе
		    MouseYNeed=0.23;
	    }
	    
	    if(Global.GameType==5) {
	        LevelCatch=14;
		    //Успешное начало ловли рыбы
		    CatchTime0=0;
		    //Как долго можно не тянуть - рыба ещё ждёт - 1000мс=1с
		    CatchTime1=0.2;
		    //Минимальная сила, с которой нужно скомандовать подсечку рыбе
		    MouseYNeed=0.25;
		    //Как долго можно сматывать после подсечки
		    CatchGotNeed=0.5;
	    }
	    
	    
	}//InitLevelCond
	
	/// <summary>
	/// Int Random.Range excludes the top. T is 7..14 on level 1, 10..17 on level 2, 9..16 on level
	/// 3, 9..21 on level 4 and 10..24 on level 5. RodUpNeed is 0..2, 2..6, 3..9, 4..11 and 5..12,
	/// and RodUp must exceed it.
	/// </summary>
	void InitNibbleCond()
	{
	   //Устанавливает интервал Т для клёва
	   if(Global.GameType==1){
	    HideIco("ico_hook");
	    ShowIco("ico_hook_kukur");
	    //Интервал и т.д
		T=Random.Range(7,15);
		EmptyHook=true;
		RodUpNeed=Random.Range(0,3);
		}
	   
	   if(Global.GameType==2) {
	   HideIco("ico_hook");
	   ShowIco("ico_hook_mormish");
		//Интервал и т.д
		T=Random.Range(10,18);
		EmptyHook=true;
		RodUpNeed=Random.Range(2,7);
		}
		
		 if(Global.GameType==3) {
		 HideIco("ico_hook");
		 ShowIco("ico_hook_mormish");
		//Интервал и т.д
		T=Random.Range(9,17);
		EmptyHook=true;
		RodUpNeed=Random.Range(3,10);
		}
		
	   if(Global.GameType==4){
	    HideIco("ico_hook");
	    ShowIco("ico_hook_motil");
	    //Интервал и т.д
		T=Random.Range(9,22);
		EmptyHook=true; 
		RodUpNeed=Random.Range(4,12);
		}
		
		if(Global.GameType==5){
		HideIco("ico_hook");
		ShowIco("ico_hook_fish");
		//Интервал и т.д
		T=Random.Range(10,25);
		EmptyHook=true;
		RodUpNeed=Random.Range(5,13);
		}
	}//InitNibleCond
	
	void ShowIco(string IcoName) {
      // Icons are shown by moving them 2 down and hidden by moving them 2 up, out of the 0..1
      // viewport range. The y threshold of 1 makes each call safe to repeat: 2.9 becomes 0.9, and
      // a second ShowIco does nothing.
      if(GameObject.Find(IcoName).guiTexture.transform.position.y>1) GameObject.Find(IcoName).guiTexture.transform.position=new Vector3(GameObject.Find(IcoName).guiTexture.transform.position.x,GameObject.Find(IcoName).guiTexture.transform.position.y-2,GameObject.Find(IcoName).guiTexture.transform.position.z);	
	}
	void HideIco(string IcoName) {
	  if(GameObject.Find(IcoName).guiTexture.transform.position.y<1) GameObject.Find(IcoName).guiTexture.transform.position=new Vector3(GameObject.Find(IcoName).guiTexture.transform.position.x,GameObject.Find(IcoName).guiTexture.transform.position.y+2,GameObject.Find(IcoName).guiTexture.transform.position.z);
	}
	
	void HideAllIco()
	{
	  // Hides the plain hook icon and all four bait icons before mixed mode shows one.
	  HideIco("ico_hook");
	  HideIco("ico_hook_fish");
	  HideIco("ico_hook_motil");
	  HideIco("ico_hook_mormish");
	  HideIco("ico_hook_kukur");
	}
	
	//Поставить на паузу
	void OnPause()
	{
	// Every active GameObject, including this one, gets OnPauseGame. DontRequireReceiver lets
	// objects without that method ignore it.
	Object[] objects = FindObjectsOfType(typeof(GameObject));        
        foreach(GameObject gameObject in objects) {  
            gameObject.SendMessage("OnPauseGame", SendMessageOptions.DontRequireReceiver);
        }
	}    
   //Продолжить
	void OnResume()
	{
	// The matching broadcast for resume, sent to the same set of active objects.
	Object[] objects = FindObjectsOfType(typeof(GameObject));        
        foreach(GameObject gameObject in objects) {  
            gameObject.SendMessage("OnResumeGame", SendMessageOptions.DontRequireReceiver);
        }
	}
	
	void ShowDebugInfo() {
	GameObject.Find("info").guiText.enabled=false;
	GameObject.Find("info2").guiText.enabled=false;
	// The info2 text is updated only while a positive flick falls inside the hook window.
	GameObject.Find("info").guiText.text="C0: "+CatchTime0+" C1: "+CatchTime1+" GC: "+CatchGotNeed;
	if(Input.GetAxis("Mouse Y")>0f && Time.time-NibbleTime>CatchTime0 && Time.time-NibbleTime<CatchTime1)
	GameObject.Find("info2").guiText.text="MY: "+Input.GetAxis("Mouse Y")+" Need: "+MouseYNeed; 
	}
	
	void Changelanguage() {
	//Английские строки
	caughtText="Well Done! You caught this fish! ";
	empHook="Looks like the fish ate the bait? Wind in the reel. ";
	Nibble="Seems like its biting ... isn’t it time to strike? ";
	hookedText="You got it hooked! Hurry up, wind in the reel! ";
	baitInPlaceText="The bait is hooked. You can cast out the reel. ";
	baitEatenText="Fish ate the bait. Put more bait on the hook.";
	baitedText="The hook is baited. You can cast out the reel.";
	changeBaitText="If you want to place a different bait - click on the hook again.";
	nextlevel="Congrats! You have reached level ";
	missedText="Bummer ...You missed it! ";
	gotAwayText="It got away ... you should have winded the reel faster ... ";
	swallowTimeText="It takes time for some fish to swallow the bait.";
	}
}
