/*
 * Runs one round of a tap game and its menu and end screens, with the static Phase stepping from 1
 * (menu) to 2 (play) to 3 (end). Start places the chosen hero under the Ball object, picks a grass
 * material, starts platform sign-in and resets the score and sound state. Update moves the ball
 * each frame along x or z by score parity, ends the round on a fall or stall, changes the light
 * colour every 50 points and saves the best score. OnGUI turns taps into phase changes, turns,
 * jumps and end-screen actions, and Try again reloads the scene. While AdmobAds.adon is set, play
 * is paused behind a three-second wait notice.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class Ball : MonoBehaviour
{

	private bool _processingPayment;


	public	Light	dirlight;
	public	TextMesh curScore;
	public	TextMesh adonway;
	public	TextMesh adonway1;
	public	TextMesh money;
	public	GameObject	colorRef;
	public	GameObject  SoundOn;
	public	GameObject	SoundOff;
	/// <summary>
	/// Set to 0 on each colour change; Blocks.Update raises it by 0.0001 per frame until it reaches
	/// 1.
	/// </summary>
	public	static float	Tranzistor;
	public	static Color	CuloareNoua;
	public	static int		Phase; // 1 = Menu  2 = Game  3 = End
	/// <summary>
	/// Odd scores move the ball along z and even scores along x; a left tap adds 1 and a right tap
	/// adds 2.
	/// </summary>
	public	static int		Score			 = 0;
	public GUIStyle scor;

	private	bool			auxSound;
	private	bool			auxSoundHighScore;
	/// <summary>
	/// Next score at which the light colour changes; starts at 50 and rises by 50 after each
	/// change.
	/// </summary>
	private	int				colorchangeint;
	private	bool			colorchangebool;
	
	private	bool			switchdir;
	private	bool			adsShowed		 = false;
	public	Color[]			colors			 = new Color[2];
	private bool			_hasFriends;
	private bool			_hasLeaderboardData;

	private	bool			_hasAchievementData;
	/// <summary>
	/// 1 lets the next threshold pick a new colour; picking sets it to 0, and any score that is not
	/// a multiple of 50 sets it back to 1.
	/// </summary>
	private int				canPickColor;
	
	public	GameObject		hero;
	/// <summary>
	/// Tracks which way the hero faces so that each left tap undoes the previous 90 degree turn.
	/// </summary>
	private bool            _heroTurnRight;
	
	public	GameObject		grass;
	public	Material		grassMat1;
	public	Material		grassMat2;
	public	Material		grassMat3;
	public	Material		grassMat4;



    private bool VerifyDeveloperPayload(string developerPayload)
    {
        return true;
    }

    /// <summary>
    /// GetInt returns 0 when "best" was never saved, so a first-time player submits 0.
    /// </summary>
    private void showLeaderboard()
	{
		int score = PlayerPrefs.GetInt("best");
		showLeader(score);
	}


	/// <summary>
	/// Kept so that ProcessAuthentication can still report the score once a deferred sign-in
	/// succeeds.
	/// </summary>
	private long _currSubmitScore;
	private static bool isGameSignedin = false;

	private void ReportScoreCallback(bool success) {
		Debug.Log(success ? "Reported score successfully" : "Failed to report score");
	}

	/// <summary>
	/// Set only when showLeader has to sign in first; the leaderboard opens in the callback and the
	/// flag is cleared there.
	/// </summary>
	private bool showingLeader = false;

	private void ProcessAuthentication (bool success) {
		isGameSignedin = success;
		if (success) {
			Debug.Log("Authenticated, checking achievements");
			if(showingLeader)
			{
				Social.ReportScore (_currSubmitScore, IDs.LEADERBOARD_ID, ReportScoreCallback);
				Social.ShowLeaderboardUI ();
				
				showingLeader = false;
			}
		} else {
			Debug.Log("Failed to authenticate");

		}
	}

	/// <summary>
	/// When already signed in, reports and opens the leaderboard at once; otherwise it starts
	/// sign-in and leaves both steps to ProcessAuthentication.
	/// </summary>
	private void showLeader(long score)
	{
		_currSubmitScore = score;
				
		if (!isGameSignedin) {
			showingLeader = true;
			Social.localUser.Authenticate (ProcessAuthentication);
		} else {
			Social.ReportScore (score, IDs.LEADERBOARD_ID, ReportScoreCallback);
			Social.ShowLeaderboardUI ();
		}
	}
	
	/// <summary>
	/// Each threshold is checked on its own, so a best of 300 reports the 50, 125 and 250
	/// achievements together, and the games-played one fires only at exactly 1000.
	/// </summary>
	private void submitAchievment(){

		//For this to be executed, user should be logged in
		if(isGameSignedin)
		{
            //When score more than 50
            if (PlayerPrefs.GetInt("best") >= 50)
			{
				//Report progress for score more than 50.
				//Report 100% progress
				Social.ReportProgress(IDs.AchievementsID_0, 100.0, (bool success) => {
					// handle success or failure
				});
			}	
		
			if(PlayerPrefs.GetInt("best") >= 125)
			{
				Social.ReportProgress(IDs.AchievementsID_1, 100.0, (bool success) => {
					// handle success or failure
				});
			}	
			
			if(PlayerPrefs.GetInt("best") >= 250)
			{
				Social.ReportProgress(IDs.AchievementsID_2, 100.0, (bool success) => {
					// handle success or failure
				});
			}	
			
			if(PlayerPrefs.GetInt("best") >= 500)
			{
				Social.ReportProgress(IDs.AchievementsID_3, 100.0, (bool success) => {
					// handle success or failure
				});
			}	
			
			if(PlayerPrefs.GetInt("best") >= 1000)
			{
				Social.ReportProgress(IDs.AchievementsID_4, 100.0, (bool success) => {
					// handle success or failure
				});
			}	
			
			if(PlayerPrefs.GetInt("gameplayed") == 1000)
			{
				Social.ReportProgress(IDs.AchievementsID_5, 100.0, (bool success) => {
					// handle success or failure
				});
			}	

		}
	}

	void Awake() {
	}
	
	// Use this for initialization
	void Start () {

		// A missing "ReplayNumber" reads as 0, and 0 % 4 is 0, so the ad system is set up on the
		// first run and on every fourth replay after it.
		if(PlayerPrefs.GetInt("ReplayNumber") % 4 == 0)
		{
			Debug.Log("Initializing unity ad");
			UnityAdMgr.Instance().initUnityAd();
		}

		// The saved character index selects a resource name from char_shop.HEROS and defaults to
		// entry 0.
		int charidx = PlayerPrefs.GetInt("PLAYCHAR", 0);
		hero = Instantiate(Resources.Load(char_shop.HEROS[charidx], typeof(GameObject))) as GameObject;
		if (hero == null)
		{
			Debug.Log("no hero found in " + char_shop.HEROS[charidx]);
		}
		else
		{
			hero.transform.position = transform.position;
			hero.transform.position += new Vector3(0, -0.16f, 0);
		} 

		GameObject ball = GameObject.Find("Ball");
		// Parenting to the Ball makes the hero follow the ball's movement without its own code.
		hero.transform.SetParent(ball.transform);

		Animator animator = hero.GetComponent<Animator>();

		animator.runtimeAnimatorController = Resources.Load("justrun_anictrl") as RuntimeAnimatorController;

		// A 90 degree turn about y makes the hero face +x, the axis the ball moves along at the
		// starting score of 0.
		hero.transform.Rotate(0, 90, 0);
		_heroTurnRight = true;

		money.text = "x" + PlayerPrefs.GetInt("MYMONEY").ToString();
		
		//Set Grass color 
		int idx = UnityEngine.Random.Range(0, 4);
		// Random.Range with ints excludes the upper bound, so idx is 0 to 3 and exactly one
		// material is set.
		Debug.Log("set grass to " + idx);
		if (idx == 0)
		{
			grass.renderer.material = grassMat1;
		}
		else if (idx == 1)
		{
			grass.renderer.material = grassMat2;
		}
		else if (idx == 2)
		{
			grass.renderer.material = grassMat3;
		}
		else if (idx == 3)
		{
			grass.renderer.material = grassMat4;
		}

		adonway.gameObject.SetActive(false);		
		adWaitTime = 0;
		
		// While no best score is saved, each scene start flips RestoreAndRemove.activated.
		if (PlayerPrefs.GetInt ("best") == 0) {
			if (!RestoreAndRemove.activated) {
				RestoreAndRemove.activated = true;
			} else if (RestoreAndRemove.activated) {
				RestoreAndRemove.activated = false;
			}
		}
		
		PlayerPrefs.SetInt ("Login",0);

		// Starts sign-in at launch and records the result both in isGameSignedin and as "net" (1
		// or 0) in PlayerPrefs.
		Social.localUser.Authenticate((bool success) => {
				isGameSignedin = success;
				if (success) {
					PlayerPrefs.SetInt("net",1);
				} else {
					PlayerPrefs.SetInt("net",0);
				}
				Debug.Log("Login .. " + (success ? "success" : "failed"));
			}
			);

		canPickColor=1;
		curScore.renderer.enabled=false;
		Score=0;

		Physics.gravity = new Vector3(0, -200, 0);

		colorchangeint=50;
		Phase=1;
		Tranzistor=1f;
		CuloareNoua=colors[0];
		Time.timeScale=1;
		auxSound=true;
		auxSoundHighScore=true;

		// Scales the score font to screen width, e.g. 1080 pixels wide gives size 108.
		scor.fontSize=(int)(Screen.width*0.1f);
		colorchangebool = true;

		// "Sound" 0 shows the on icon and 1 the off icon, and a missing key reads as 0.
		if (PlayerPrefs.GetInt ("Sound") == 0) {			
			SoundOn.SetActive(true);
			SoundOff.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			SoundOn.SetActive(false);
			SoundOff.SetActive(true);
		}
	}

	private float stuckTimer = 0;
	private float sampleTimer = 0;
	private float sampleX=0;
	private float sampleZ=0;
	bool stuck = false;
	float adWaitTime = 0f;
	
	// Update is called once per frame
	void Update () {
		// Game logic runs only while no ad is marked on; otherwise the else branch runs the wait
		// countdown.
		if (AdmobAds.adon == false) {
			stuckTimer+=Time.deltaTime;
			sampleTimer+=Time.deltaTime;
			
			// In the menu the stall check is held in its reset state so it starts clean when play
			// begins.
			if(Phase==1)
			{
				stuckTimer=0;
				sampleTimer=0;
				stuck=true;
				sampleX=0;
				sampleZ=0;
			}
			
			// Takes a fresh position sample about once a second for the stall check below.
			if(sampleTimer>1 && Phase==2)
			{
				sampleX=transform.position.x;
				sampleZ=transform.position.z;
				sampleTimer=0;
			}
			
			// Any move beyond 0.3 on x or z from the last sample clears stuck; the timers and stuck
			// are then reset as in the menu phase, so each 7-second wait checks afresh.
			if(stuckTimer>7 && Phase==2)
			{
				if(!(transform.position.x<sampleX+0.3 && transform.position.x>sampleX-0.3))
					stuck=false;
				
				if(!(transform.position.z<sampleZ+0.3 && transform.position.z>sampleZ-0.3))
					stuck=false;
				
				// No movement beyond the 0.3 band on either axis for over 7 seconds ends the round
				// as if the ball had fallen.
				if(stuck)
				{
					Phase=3;
					submitAchievment();
				}
				else
				{
					stuckTimer=0;
					sampleTimer=0;
					stuck=true;
				}
			}
						
			// Escape quits from the menu and restarts from the end screen, counting a replay the
			// same way the Try again button does.
			if (Input.GetKeyDown (KeyCode.Escape) && Phase == 1) { 
				Application.Quit ();
				Debug.Log ("D");
			}		
			
			if (Input.GetKeyDown (KeyCode.Escape) && Phase == 3) { 
				PlayerPrefs.SetInt("ReplayNumber",PlayerPrefs.GetInt("ReplayNumber")+1);
				Application.LoadLevel("Gameplay");
			}		
			
			if(adsShowed && Phase == 3)
			{
				if(PlayerPrefs.GetInt("ReplayNumber") == 10 ) 
				{
					PlayerPrefs.SetInt("ReplayNumber",1);
				}
				adsShowed=false;
			}
			
			if (Phase == 2) 
			{
				// Moves 7 units per second; a left tap changes the parity and so the axis, while a
				// right tap's +2 keeps it.
				if(Score%2==1)
				{
					transform.position += new Vector3 (0, 0, 7 * Time.deltaTime);
				}
				if(Score%2==0)
				{
					transform.position += new Vector3 (7 * Time.deltaTime, 0, 0);
				}
			}
			
			// Falling below y = -14 during play ends the round and reports achievements.
			if(transform.position.y < -14 && Phase == 2)
			{
				Phase=3;
				Debug.Log("DEAD!");
				submitAchievment();
			}
			
			// auxSound lets the game-over sound fire only once, the first frame the ball drops
			// below y = 2.
			if(transform.position.y<2 && auxSound == true)
			{
				Sounds.playGameOver = true;
				auxSound = false;
			}
			
			if(Score%50!=0)canPickColor=1;
			

			// E.g. reaching 50 triggers the sound, resets Tranzistor, picks a colour and moves the
			// threshold to 100, so jumping from 49 to 51 still triggers it.
			if (Score >= colorchangeint) {
				Sounds.playColor=true;
				Tranzistor=0;
				if(canPickColor==1)
				{
					canPickColor=0;
					CuloareNoua=colors[randomcolor()];
				}
				dirlight.color=CuloareNoua;
				colorchangeint+=50;
			}
			
			// The best score is written while playing, so it is already saved when the round ends;
			// the high-score sound plays once and only on the end screen.
			if(Score >= PlayerPrefs.GetInt("best")) {
				PlayerPrefs.SetInt("best", Score);
				
				if(auxSoundHighScore == true && Phase == 3)
				{
					Sounds.playHighScore = true;
					auxSoundHighScore = false;
				}
			}
		}	
		else
		{
			adonway.gameObject.SetActive(true);
			
			// The shown number truncates toward zero: at 1.2 seconds it shows 1, and after 3
			// seconds the notice hides and adon is cleared.
			adWaitTime+=Time.deltaTime;
			adonway1.text="WAIT "+(int)(3-adWaitTime)+" SECONDS!";
			
			if(adWaitTime>3)
			{
				adonway.gameObject.SetActive(false);
				adWaitTime=0;
				AdmobAds.adon = false;
			}
		}

	}
	
	private int randomcolor(){
		return UnityEngine.Random.Range(0, 20);
	}
	
	/// <summary>
	/// On every fourth replay a Unity ad is preferred, then a cached ad; otherwise a loaded AdMob
	/// interstitial is shown, or one is cached for later.
	/// </summary>
	private void showAd(){
		
		if(AdmobAds.instance == null){
			return;
		}
		
		if(UnityAdMgr.Instance().isAdReady() && PlayerPrefs.GetInt("ReplayNumber") % 4 == 0)
		{
			UnityAdMgr.Instance().showAd();
		}else if(AdmobAds.instance.isCachedAdReady() && PlayerPrefs.GetInt("ReplayNumber") % 4 == 0)
		{
			AdmobAds.instance.showCachedAds();
		}else if(AdmobAds.instance.isAdmobInterLoaded())
		{
			AdmobAds.instance.showCacheAdmobAd();
		}else
		{
			AdmobAds.instance.cacheInterAds();
		}
	}
	
	void OnGUI()
	{
		if (AdmobAds.adon == false) {
			if (Phase == 1) 
			{
				//tap screen to play
				if (GUI.Button(new Rect(0,0, Screen.width, Screen.height*0.65f), string.Empty, GUIStyle.none))
				{
					// The top 65% of the screen starts play, leaving the lower area for the menu
					// buttons.
					Sounds.playSwipe=true;
					Phase = 2;
					switchdir = true;				
				}
				
				// Screens with a width-to-height ratio near 0.75, e.g. 768 by 1024, use buttons
				// 10% of the width wide; other shapes use 15%.
				if(((float)Screen.width/Screen.height>0.74f)&&((float)Screen.width/Screen.height<0.76f))
				{
					if(GUI.Button(new Rect(Screen.width*0.13f,Screen.height*0.66f,Screen.width*0.1f,Screen.width*0.1f), string.Empty, GUIStyle.none))
					{
						Sounds.playButton = true;
						// Flips the saved sound setting and swaps the two icons to match.
						if(PlayerPrefs.GetInt ("Sound") == 0)
						{
							SoundOn.SetActive(false);
							SoundOff.SetActive(true);
							PlayerPrefs.SetInt ("Sound",1);
						}
						else if(PlayerPrefs.GetInt ("Sound") == 1 )
						{
							SoundOn.SetActive(true);
							SoundOff.SetActive(false);
							PlayerPrefs.SetInt ("Sound",0);
						}
					}
					
					if(GUI.Button(new Rect(Screen.width*0.62f,Screen.height*0.71f,Screen.width*0.1f,Screen.width*0.1f), string.Empty, GUIStyle.none))
					{
						Sounds.playButton = true;
						showLeaderboard();
					}
					
					if(GUI.Button(new Rect(Screen.width*0.77f,Screen.height*0.66f,Screen.width*0.1f,Screen.width*0.1f), string.Empty, GUIStyle.none))
					{
						Sounds.playButton = true;
						Social.ShowAchievementsUI();
					}
					
				}
				
				else
				{
					if(GUI.Button(new Rect(Screen.width*0.02f,Screen.height*0.65f,Screen.width*0.15f,Screen.width*0.15f), string.Empty, GUIStyle.none))
					{
						Sounds.playButton = true;
						if(PlayerPrefs.GetInt ("Sound") == 0)
						{
							SoundOn.SetActive(false);
							SoundOff.SetActive(true);
							PlayerPrefs.SetInt ("Sound",1);
						}
						else if(PlayerPrefs.GetInt ("Sound") == 1 )
						{
							SoundOn.SetActive(true);
							SoundOff.SetActive(false);
							PlayerPrefs.SetInt ("Sound",0);
						}
					}
					
					if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.7f,Screen.width*0.15f,Screen.width*0.15f), string.Empty, GUIStyle.none))
					{
						Sounds.playButton = true;
						showLeaderboard();
					}
					
					if(GUI.Button(new Rect(Screen.width*0.85f,Screen.height*0.65f,Screen.width*0.15f,Screen.width*0.15f), string.Empty, GUIStyle.none))
					{
						Social.ShowAchievementsUI();
						Sounds.playButton = true;
					}
					
				}
				
			}
			if (Phase == 2) 
			{
				// The score text stays hidden from Start until play begins.
				curScore.renderer.enabled=true;
				curScore.text = string.Empty + Score;
				
				//if left side clicked
				if(GUI.Button (new Rect (0, 0, Screen.width/2, Screen.height), string.Empty, GUIStyle.none))
				{
					// A left-half tap clears the velocity, adds 1 to the score (which switches the
					// movement axis) and turns the hero the other way.
					switchdir=true;
					rigidbody.velocity = Vector3.zero;
					Sounds.playSwipe = true;
					Score++;
					
					if (_heroTurnRight)
					{
						hero.transform.Rotate(0, -90, 0);
						_heroTurnRight = false;
					}
					else
					{
						hero.transform.Rotate(0, 90, 0);
						_heroTurnRight = true;
					}
				}
					
				//if right side clicked
				if(GUI.Button (new Rect (Screen.width/2, 0, Screen.width, Screen.height), string.Empty, GUIStyle.none))
				{
					// A right-half tap lifts the ball 0.95 units and adds 2, keeping the current
					// direction.
					switchdir=false;
					Sounds.playZump = true;
					transform.position += new Vector3(0, 0.95f, 0);
					Score+=2;
				}
			}
			
			if (Phase == 3) 
			{		
				

				//click share button
				if (GUI.Button (new Rect (Screen.width * 0.24f, Screen.height * 0.41f, Screen.width * 0.53f, Screen.height * 0.1f), string.Empty, GUIStyle.none))
				{
					// The share text quotes the saved best score, not the current round's score.
					String shareMsg = " Can You Beat My Score '" + PlayerPrefs.GetInt ("best") + "' of "+IDs.APP_NAME+" at game #" +IDs.APP_NAME+ " by NortaVan Studio.\n Extremely addictive game. I can't stop playing it!\n Try Out Yourself: \n";
					shareMsg += IDs.APP_URL;
					Share.CallShare ("Challenge Your Friends!", " AMAZING GAME!\n ",shareMsg );					
				}
				//Try again button is clicked
				if (GUI.Button (new Rect (Screen.width * 0.24f, Screen.height * 0.53f, Screen.width * 0.53f, Screen.height * 0.1f), string.Empty, GUIStyle.none))
				{
					// showAd sees the replay count before the increment below; the reload then
					// runs Start with the new count.
					showAd();
					Sounds.playButton = true;
					PlayerPrefs.SetInt("ReplayNumber",PlayerPrefs.GetInt("ReplayNumber")+1);
					Application.LoadLevel("Gameplay");
				}
				//Rate
				if (GUI.Button (new Rect (Screen.width * 0.24f, Screen.height * 0.65f, Screen.width * 0.53f, Screen.height * 0.1f), string.Empty, GUIStyle.none)){
					Sounds.playButton = true;
					Application.OpenURL(IDs.APP_URL);
				}			
				//More games
				if (GUI.Button (new Rect (Screen.width * 0.24f, Screen.height * 0.77f, Screen.width * 0.53f, Screen.height * 0.1f), string.Empty, GUIStyle.none))
				{
					Sounds.playButton = true;
					Application.OpenURL(IDs.MoreGames);
				}

				// Refreshed each end-screen frame so any change to the saved money shows.
				money.text = "x" + PlayerPrefs.GetInt("MYMONEY").ToString();
			}
		}
	}
}
