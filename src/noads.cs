/*
 * Runs a chain of scene changes gated by an interstitial ad, plus the main, rate and settings
 * menus, all talking through static fields of VariblesGlobal. The two interlude scripts save
 * progress with QuickSave, show a localized comic caption and, after a 15 second countdown, raise
 * VariblesGlobal.ShowADS. An active UI_admob sees that flag and shows a loaded interstitial, or
 * sets ShowADSclosed at once if none is loaded. Its OnAdClosed handler sets ShowADSclosed when an
 * ad is dismissed, and the interlude then loads its level. The main menu reads or creates save.txt
 * with Key1 (level name) and Key2 (sensitivity as text), and the settings panel rewrites both keys
 * on each change. VariblesGlobalText fills every caption in its Start, so the captions stay null
 * until that Start has run.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using Ibuprogames.VideoGlitchesAsset;

/// <summary>
/// Interlude before level "Three": saves itself as the resume point, shows its caption, waits out a
/// timer, asks for an ad and moves on once the ad handshake reports closed.
/// </summary>
public class PreThree : MonoBehaviour
{
    /// <summary>
    /// Must carry a UI Text component, or the caption assignment in Start throws.
    /// </summary>
    public GameObject TextC;
    /// <summary>
    /// Serves both as the scene loaded at the end and as the suffix of the saved level name, so
    /// Key1 becomes "PreThree" and Continue returns to this interlude.
    /// </summary>
    private string LoadSceneNameTT = "Three";
    private string LoadSceneTT = "UI_loading";

    /// <summary>
    /// Seconds left before the ad is requested, reduced by Time.deltaTime each frame; at 60 fps
    /// that is about 900 frames.
    /// </summary>
    private float timeLeft = 15.0f;
    /// <summary>
    /// Stays true only until the countdown expires, so ShowADS is raised a single time per scene
    /// load.
    /// </summary>
    private bool Status = true;

    private bool ShowADS = true;

    void Start()
    {
	// Cleared first so a close flag left by an earlier ad cannot make Update skip this interlude
	// on its first frame.
	VariblesGlobal.ShowADSclosed = false;
	VariblesGlobal.DataLevel = "Pre"+LoadSceneNameTT;
	// Writes the resume level and the current sensitivity text together, so a later main menu read
	// finds both keys.
	CI.QuickSave.QuickSaveWriter.Create("save.txt").Write("Key1", "Pre"+LoadSceneNameTT).Write("Key2", VariblesGlobal.DataSensitivity).Commit();
	TextC.GetComponent<Text>().text = VariblesGlobalText.comics_5;
    }

    // Update is called once per frame
    void Update()
    {
	if(Status==true)
	{
		timeLeft -= Time.deltaTime;		
		// Strictly below zero, so the request fires on the first frame after the full 15 seconds
		// has been used up.
		if (timeLeft < 0)
		{
		     Status = false;
		     // Hands control to UI_admob, which clears this flag as soon as it reads it.
		     VariblesGlobal.ShowADS = true;
		}
	}

    	// Polled every frame, independently of the timer; it turns true only after UI_admob
    	// answers, either by closing an ad or by finding none loaded.
    	if (VariblesGlobal.ShowADSclosed == true)
	{
		NextLevel();
	}
    }

    void NextLevel()
    {
	 // Records the target in the shared field and then loads the level directly, not through the
	 // UI_loading scene that the menus use.
	 VariblesGlobal.LoadSceneName = LoadSceneNameTT;
	 SceneManager.LoadScene(LoadSceneNameTT);	 
    }
}

/// <summary>
/// Same timer and ad handshake as PreThree, but for level "Two": it saves "PreTwo" as the resume
/// point and shows comics_4.
/// </summary>
public class PreTwo : MonoBehaviour
{
    public GameObject TextC;
    private string LoadSceneNameTT = "Two";
    private string LoadSceneTT = "UI_loading";

    private float timeLeft = 15.0f;
    private bool Status = true;

    private bool ShowADS = true;

    void Start()
    {
	// Reset before anything else, for the same reason as in PreThree: a stale close flag would end
	// this interlude immediately.
	VariblesGlobal.ShowADSclosed = false;
	VariblesGlobal.DataLevel = "Pre"+LoadSceneNameTT;
	CI.QuickSave.QuickSaveWriter.Create("save.txt").Write("Key1", "Pre"+LoadSceneNameTT).Write("Key2", VariblesGlobal.DataSensitivity).Commit();
	TextC.GetComponent<Text>().text = VariblesGlobalText.comics_4;
    }

    // Update is called once per frame
    void Update()
    {
	if(Status==true)
	{
		timeLeft -= Time.deltaTime;		
		// After 15 seconds of accumulated frame time the ad is requested once, and Status keeps
		// the request from repeating.
		if (timeLeft < 0)
		{
		     Status = false;
		     VariblesGlobal.ShowADS = true;
		}
	}

    	if (VariblesGlobal.ShowADSclosed == true)
	{
		NextLevel();
	}
    }

    void NextLevel()
    {
	 VariblesGlobal.LoadSceneName = LoadSceneNameTT;
	 SceneManager.LoadScene(LoadSceneNameTT);	 
    }
}

/// <summary>
/// Owns the interstitial ad: it initializes the SDK, keeps one interstitial loading ahead of time
/// and answers each ShowADS request by setting ShowADSclosed, either at once or on close.
/// </summary>
public class UI_admob : MonoBehaviour
{
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Built once in Start and reused for every interstitial and rewarded load, so both request
    /// methods depend on Start having run first.
    /// </summary>
    private AdRequest request;

    void Start()
    {
	MobileAds.Initialize(VariblesGlobal.ADapp);
	// With AdmobNPA at 0 a plain request is built; any other value adds the "npa" extra set to
	// "1", which asks AdMob for non-personalized ads.
	if (VariblesGlobal.AdmobNPA == 0)
	{
	request = new AdRequest.Builder().Build();
	}
	else
	{
	request = new AdRequest.Builder()
        .AddExtra("npa", "1")
        .Build();
	}
	// Starts the first load right away, so an ad has the interlude's 15 seconds in which to finish
	// loading.
	RequestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {
	// Polled each frame; the interlude scripts set this flag and this method consumes it.
	if (VariblesGlobal.ShowADS == true)
	{
	// Cleared before anything else, so one request shows at most one ad.
	VariblesGlobal.ShowADS = false;
		// IsLoaded is false while the load is still running or after it has failed; in both cases
		// the interlude is released without an ad.
		if (interstitial.IsLoaded()) 
		{
			interstitial.Show();
		}
		else
		{
			VariblesGlobal.ShowADSclosed = true;
		}
		// Either way a fresh interstitial is built and loaded for the next interlude. One on
		// screen keeps its own OnAdClosed subscription, so its close still sets ShowADSclosed.
		RequestInterstitial();
	}
    }

   /// <summary>
   /// Each call makes a new InterstitialAd object, attaches all five handlers to it and starts an
   /// asynchronous load with the shared request.
   /// </summary>
   private void RequestInterstitial() {
	   interstitial = new InterstitialAd(VariblesGlobal.ADinter);
	   interstitial.OnAdLoaded += HandleOnAdLoaded;
	   interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
	   interstitial.OnAdOpening += HandleOnAdOpened;
	   interstitial.OnAdClosed += HandleOnAdClosed;
	   interstitial.OnAdLeavingApplication += HandleOnAdLeavingApplication;

	   // Returns before loading finishes; the result comes back through HandleOnAdLoaded or
	   // HandleOnAdFailedToLoad, and IsLoaded reports it.
	   interstitial.LoadAd(request);
   }

   /// <summary>
   /// Uses the SDK's single RewardBasedVideoAd instance, attaches the handlers with += and loads it
   /// with the rewarded unit id and the shared request.
   /// </summary>
   private void RequestRewardBasedVideo() {
	   rewardBasedVideo = RewardBasedVideoAd.Instance;

	   rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
	   rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
	   rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
	   rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
	   rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
	   rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
	   rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

	   rewardBasedVideo.LoadAd(request, VariblesGlobal.ADrewad);
   }

   public void HandleOnAdLoaded(object sender, EventArgs args)
   {
   }

   public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
   {
   }

   public void HandleOnAdOpened(object sender, EventArgs args)
   {
   }

   /// <summary>
   /// The only interstitial handler with a body; dismissing the ad sets the flag that the interlude
   /// scripts poll in order to load their next level.
   /// </summary>
   public void HandleOnAdClosed(object sender, EventArgs args)
   {
	VariblesGlobal.ShowADSclosed = true;
   }

   public void HandleOnAdLeavingApplication(object sender, EventArgs args)
   {
   }

   public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
   {
   }

   public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
   {
   }

   public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
   {
   }

   public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
   {
   }

   public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
   {
   }

   public void HandleRewardBasedVideoRewarded(object sender, Reward args)
   {
   }

   public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
   {
   }
}

/// <summary>
/// Main menu: it loads or creates the save file, adds an old-TV glitch effect to the main camera,
/// sets the button captions and sways the camera sideways.
/// </summary>
public class UI_mainmenu : MonoBehaviour
{
    public GameObject btnContinue;
    public GameObject btnStartGame;
    public GameObject btnExit;

    public Camera cam;
    /// <summary>
    /// Offset added to the starting x position; cMoveV is its step per frame and changes sign at
    /// the bounds.
    /// </summary>
    float cMove;
    float cMoveV = 0.01f;
    float cX;
    float cY;
    float cZ;

    private GameObject MyCamera;    
    VideoGlitchOldTV BrokenCamera;

    void Start()
    {
        // Defaults are set before the save is read, so a first launch or a failed read leaves
        // "PreHospital" and 0.6.
        VariblesGlobal.DataLevel = "PreHospital";
        // ToString and Single.Parse both use the current culture, so the text round-trips on the
        // same device, for example "0,6" in a comma-decimal locale.
        VariblesGlobal.DataSensitivity = 0.6f.ToString();
        VariblesGlobal.Sensitivity = Single.Parse(VariblesGlobal.DataSensitivity);

        // Any exception is swallowed and whatever was assigned before it stays. If Key2 holds
        // unparsable text, DataLevel and DataSensitivity take the file values while Sensitivity
        // stays 0.6.
        try
        {
           // First launch: the file is created holding the defaults above.
           if (!CI.QuickSave.QuickSaveRoot.Exists("save.txt"))
           {
                CI.QuickSave.QuickSaveWriter.Create("save.txt").Write("Key1", VariblesGlobal.DataLevel).Write("Key2", VariblesGlobal.DataSensitivity).Commit();
           }
           else
           {
                // Both keys are read as strings; the sensitivity is then parsed into the float
                // that other code uses.
                CI.QuickSave.QuickSaveReader myFile = CI.QuickSave.QuickSaveReader.Create("save.txt");
                VariblesGlobal.DataLevel = myFile.Read<String>("Key1");
                VariblesGlobal.DataSensitivity = myFile.Read<String>("Key2");
                VariblesGlobal.Sensitivity = Single.Parse(VariblesGlobal.DataSensitivity);
	   }
        }
        catch (Exception)
        {
        }

	// Requires an object tagged MainCamera; the glitch component is added to it on every Start of
	// this scene.
	MyCamera = GameObject.FindWithTag("MainCamera");
	BrokenCamera = MyCamera.gameObject.AddComponent<VideoGlitchOldTV>();	    

        // The starting position is stored so the sway in Update is applied relative to it and does
        // not drift.
        cX = cam.transform.position.x;
	cY = cam.transform.position.y;
	cZ = cam.transform.position.z;	

	// Captions come from VariblesGlobalText, so they are null if its Start has not run yet.
	btnContinue.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_1;
	btnStartGame.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_2;
	btnExit.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_3;
    }

    public void ExitGame()
    {
	 Application.Quit();
    }

    public void StartGame()
    {
	 // A new game always begins at "PreHospital"; the name is passed through LoadSceneName and the
	 // UI_loading scene is opened.
	 VariblesGlobal.LoadSceneName = "PreHospital";
	 SceneManager.LoadScene("UI_loading");
    }

    public void ContinueGame()
    {
	 // Resumes from DataLevel, which Start took from Key1 or left at its default.
	 VariblesGlobal.LoadSceneName = VariblesGlobal.DataLevel;
	 SceneManager.LoadScene("UI_loading");
    }

    // Update is called once per frame
    void Update()
    {
	// Sway on x. cMove moves by 0.01 per frame and bounces between about -0.2 and 0.2, a span of
	// about 40 frames each way. The speed depends on frame rate.
	cam.transform.position = new Vector3 (cX+cMove, cY, cZ);
	if (cMove>0.2)
	{
		cMoveV=-0.01f;
	}
	if (cMove<-0.2)
	{
		cMoveV=0.01f;
	}

	cMove=cMove+cMoveV;
    }
}

/// <summary>
/// Rate screen: same camera glitch and sway as the main menu, with buttons that open the store page
/// or return to the main menu.
/// </summary>
public class UI_ratemenu : MonoBehaviour
{
    public GameObject btnRateGame;
    public GameObject textRateGame;
    public GameObject btnExitGame;
    public Camera cam;

    float cMove;
    /// <summary>
    /// Step per frame for the sway; Update flips its sign once cMove passes ±0.2.
    /// </summary>
    float cMoveV = 0.01f;
    float cX;
    float cY;
    float cZ;

    private GameObject MyCamera;    
    VideoGlitchOldTV BrokenCamera;

    private InterstitialAd interstitial;

    void Start()
    {
	MyCamera = GameObject.FindWithTag("MainCamera");
	BrokenCamera = MyCamera.gameObject.AddComponent<VideoGlitchOldTV>();	    
	// The ad SDK is initialized here as well, using the same app id as UI_admob.
	MobileAds.Initialize(VariblesGlobal.ADapp);
        cX = cam.transform.position.x;
	cY = cam.transform.position.y;
	cZ = cam.transform.position.z;	

	textRateGame.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_6;
	btnRateGame.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_7;
	btnExitGame.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_3;
    }

    public void RateGame()
    {
	 Application.OpenURL("market://details?id=net.example.survmanschoolhorror");
    }

    public void ExitMainMenu()
    {
	 // Loads the main menu directly, without the UI_loading scene.
	 SceneManager.LoadScene("UI_main");
    }

    // Update is called once per frame
    void Update()
    {
	// cMove starts at 0, so the first swing moves right for about 21 frames before it first
	// reverses.
	cam.transform.position = new Vector3 (cX+cMove, cY, cZ);
	if (cMove>0.2)
	{
		cMoveV=-0.01f;
	}
	if (cMove<-0.2)
	{
		cMoveV=0.01f;
	}

	cMove=cMove+cMoveV;
    }
}

/// <summary>
/// In-game settings overlay: it shows and hides the panel objects, displays the sensitivity and
/// saves each change to save.txt at once.
/// </summary>
public class UIsetups : MonoBehaviour
{
    /// <summary>
    /// True while the panel is open; only then is the numeric sensitivity text refreshed.
    /// </summary>
    private Boolean StateShow = false;

    public GameObject BlackScreenSetup;

    public GameObject TextSensitivity;
    public GameObject SetupWheelPlus;
    public GameObject SetupWheelMinus;
    public GameObject TextMainMenu;
    public GameObject TextContinue;
    public GameObject TextSensitivityN;

    void Start()
    {
	// The panel starts hidden in every scene that contains this component.
	btnHideSetup();
    }

    void Update()
    {
	// Captions are set every frame, so they pick up the localized text even if VariblesGlobalText
	// runs its Start after this component.
	TextContinue.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_1;
	TextMainMenu.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_9;
	TextSensitivity.GetComponentInChildren<Text>().text=VariblesGlobalText.ui_8;
	if (StateShow == true)
	{	
		TextSensitivityN.GetComponentInChildren<Text>().text = VariblesGlobal.Sensitivity.ToString();
	}
    }

    public void SensitivityPlus()
    {
	 // Rounding to one decimal keeps repeated steps on tenths such as 0.7 instead of collecting
	 // float error. The upper clamp means 1.9 goes to 2.0, and a further press gives 2.1, which is
	 // clamped back to 2.0.
	 VariblesGlobal.Sensitivity=(float)Math.Round(VariblesGlobal.Sensitivity+0.1f,1);
	if (VariblesGlobal.Sensitivity>2.0f)
	{
		VariblesGlobal.Sensitivity=2.0f;
	}
	
	 // Both keys are saved at once; Key1 keeps the current DataLevel, so a change of sensitivity
	 // does not move the resume point.
	 VariblesGlobal.DataSensitivity = VariblesGlobal.Sensitivity.ToString();
	 CI.QuickSave.QuickSaveWriter.Create("save.txt").Write("Key1", VariblesGlobal.DataLevel).Write("Key2", VariblesGlobal.DataSensitivity).Commit();
    }

    public void SensitivityMinus()
    {
	 // Same rounding going down, with a floor of 0.1: from 0.1 the step gives 0.0, which is raised
	 // back to 0.1.
	 VariblesGlobal.Sensitivity=(float)Math.Round(VariblesGlobal.Sensitivity-0.1f,1);
	if (VariblesGlobal.Sensitivity<0.1f)
	{
		VariblesGlobal.Sensitivity=0.1f;
	}

	 VariblesGlobal.DataSensitivity = VariblesGlobal.Sensitivity.ToString();
	 CI.QuickSave.QuickSaveWriter.Create("save.txt").Write("Key1", VariblesGlobal.DataLevel).Write("Key2", VariblesGlobal.DataSensitivity).Commit();
    }

    public void btnMainMenu()
    {
	 SceneManager.LoadScene("UI_main");
    }

    /// <summary>
    /// Shows all seven panel objects; StateShow switches on the number refresh in Update.
    /// </summary>
    public void btnShowSetup()
    {
	 BlackScreenSetup.SetActive(true);

	 TextSensitivity.SetActive(true);
	 SetupWheelPlus.SetActive(true);
	 SetupWheelMinus.SetActive(true);
	 TextMainMenu.SetActive(true);
	 TextContinue.SetActive(true);
	 TextSensitivityN.SetActive(true);
	StateShow = true;
    }

    /// <summary>
    /// Hides the same objects as btnShowSetup and clears StateShow, so the number refresh stops.
    /// </summary>
    public void btnHideSetup()
    {
	print ("HIDE");
	StateShow = false;
	BlackScreenSetup.SetActive(false);
	     TextSensitivity.SetActive(false);
	     SetupWheelPlus.SetActive(false);
	     SetupWheelMinus.SetActive(false);
	     TextMainMenu.SetActive(false);
	     TextContinue.SetActive(false);
	     TextSensitivityN.SetActive(false);
    }
}

/// <summary>
/// Static state shared across scenes: it is not a component, so the values live for the whole run
/// of the app and survive scene loads.
/// </summary>
public class VariblesGlobal
{
    public static int LEVEL;
    public static float SpeedBoost;
    /// <summary>
    /// Starts at 0.6, the same default the main menu writes to a new save.
    /// </summary>
    public static float Sensitivity = 0.6f;
    public static float Speed=2.0f;
    public static bool ShowHand;
    public static bool ClickHandDrop;
    public static bool RateMePls;
    /// <summary>
    /// Resume level name as stored under Key1; the interlude scripts set it to "Pre" plus their
    /// level.
    /// </summary>
    public static string DataLevel;
    public static string DataSensitivity;
    /// <summary>
    /// Target scene name, set before UI_loading is opened and before the interludes load their
    /// level.
    /// </summary>
    public static string LoadSceneName = String.Empty;
    /// <summary>
    /// Request half of the ad handshake: interludes set it and UI_admob consumes it.
    /// </summary>
    public static bool ShowADS = false;
    /// <summary>
    /// Reply half of the handshake: UI_admob sets it when an ad closes or none is loaded, and the
    /// interludes reset it in Start.
    /// </summary>
    public static bool ShowADSclosed = false;
    /// <summary>
    /// Zero means a normal ad request; any other value makes UI_admob request non-personalized ads.
    /// </summary>
    public static int AdmobNPA = 0;
    /// <summary>
    /// App id passed to MobileAds.Initialize; the next two fields are the unit ids for the
    /// interstitial and the rewarded video.
    /// </summary>
    public static string ADapp = "ca-app-pub-0000000000000000~0000000000"; //ID ADS APP
    public static string ADinter = "ca-app-pub-0000000000000000/0000000000"; //ID ADS INTER
    public static string ADrewad = "ca-app-pub-3940256099942544/5224354917"; //ID ADS REWARD -- TEST ID
	
    public static bool CameraOff = true;
    public static bool MoveOff = true;
    public static bool ControllOff = true;
}


/// <summary>
/// Localized captions held in static strings and filled when this component's Start runs; a Russian
/// system language selects Russian and every other language selects English.
/// </summary>
public class VariblesGlobalText : MonoBehaviour
{
	public static string hospital_1;
	public static string hospital_2;
	public static string hospital_3;
	public static string hospital_4;
	public static string hospital_5;
	public static string hospital_6;
	public static string park_1;
	public static string park_2;
	public static string park_3;
	public static string park_4;
	public static string park_5;
	public static string park_6;
	public static string one_1;
	public static string one_2;
	public static string one_3;
	public static string one_4;
	public static string one_5;
	public static string one_6;
	public static string one_7;
	public static string two_1;
	public static string two_2;
	public static string two_3;
	public static string two_4;
	public static string two_5;
	public static string two_6;
	public static string two_7;
	public static string two_8;
	public static string two_9;
	public static string three_1;
	public static string three_2;
	public static string three_3;
	public static string three_4;
	public static string three_5;
	public static string three_6;
	public static string three_7;
	public static string comics_1;
	public static string comics_2;
	public static string comics_3;
	public static string comics_4;
	public static string comics_5;
	public static string comics_6;
	public static string target_1;
	public static string target_2;
	public static string target_3;
	public static string target_4;
	public static string target_5;

	public static string ui_1;
	public static string ui_2;
	public static string ui_3;
	public static string ui_4;
	public static string ui_5;
	public static string ui_6;
	public static string ui_7;
	public static string ui_8;
	public static string ui_9;

	void Start()
	{	
		// Read once in Start, so a change of the device language takes effect only on the next
		// load of this component.
		SystemLanguage lang = Application.systemLanguage;

		if (lang == SystemLanguage.Russian)
		{
			ui_1 = "Продолжить";
			ui_2 = "Начать";
			ui_3 = "Выход";
			ui_4 = "Настройки";
			ui_5 = "Пожалуйста используйте наушники для лучшего эффекта.\nЗагрузка...";
			ui_6 = "Оцените пожалуйста игру.";
			ui_7 = "Оценить.";
			ui_8 = "Чувствительность";
			ui_9 = "Главное меню";
			hospital_1 = "Заберите свою карточку в Регистратуре.";
			hospital_2 = "Найдите ключ от регистратуры.";
			hospital_3 = "Карточка пациента №573\n\n Палата 117. Диагноз - кома.\n\n Был сбит автомобилем. Пережил клиническую смерть, состояние тяжелое. 28 дней без сознания.";
			hospital_4 = "В комнате очень темно, найдите фонарик.";
			hospital_5 = "Найдите ключ.";
			hospital_6 = "Вы нашли ключ.";	
			park_1 = "Вы погибли. Найдите и используйте электрошокер, что бы победить.";
			park_2 = "Вы нашли ключ от склада.";
			park_3 = "Закрыто. Найдите ключ.";
			park_4 = "Вы нашли ключ от Выхода с Парковки.";
			park_5 = "Склад закрыт. Найдите ключ.";
			park_6 = "Вы нашли ключ от подсобки в конце парковки.";
			one_1 = "Вы нашли кусок мяса.";
			one_2 = "Вы погибли.";
			one_3 = "Срочно найдите электрошокер!";
			one_4 = "Вы погибли. Найдите электрошокер и оглушите монстра.";
			one_5 = "Вы погибли. Найдите кусок мяса, что бы отвлечь собаку.";
			one_6 = "Вы нашли ключ от Входа.";
			one_7 = "Найдите ключ от входа.";
			two_1 = "Вы нашли Электрошокер. Используйте его, что бы моментально оглушить врага.";
			two_2 = "Вы погибли. Найдите электрошокер и оглушите монстра.";
			two_3 = "Вы нашли ключ от выхода. Дверь находится в столовой.";
			two_4 = "Ключ от кабинета A4.";
			two_5 = "Ключ от кабинета A6.";
			two_6 = "Найдите ключ от выхода.";
			two_7 = "Включите электрощитки.";
			two_8 = "Вы разбились в шахте лифта. Попробуйте другой путь.";
			two_9 = "Вы погибли. Попробуйте другой путь.";
			three_1 = "Бабушка отстала, подойдите к ней ближе.";
			three_2 = "Ключ от коридора.";
			three_3 = "Ключи у бабушки. Она в кабинете B1.";
			three_4 = "Вы нашли топор. Спасите бабушку.";
			three_5 = "Ключ от кабинета B7.";
			three_6 = "Нет электричества.";
			three_7 = "Дверь заколочена, найдите топор.";
			comics_1 = "Вы - Мэсон Сурвман попали в ужасную аварию, в тяжелом состоянии скорая отвезла Вас в реанимацию. ";
			comics_2 = "Пока вы были в коме, случилось страшное, пожар в биологической лаборатории, страшный вирус на свободе... ";
			comics_3 = "- О, Кэйт как хорошо, что ты жива! Не знаешь, где моя бабуля? - Весь ужас произошел днем. Наверное, она была в школе, поищи ее там.";
			comics_4 = "Вижу её образ в окне, она жива! Нужно как можно быстрее добраться до второго этажа, пока монстры не опередили меня.";
			comics_5 = "Я у цели, осталось освободить бабулю и убежать в безопасное место. ";
			comics_6 = "На этот раз вам повезло, но есть ли вам куда бежать...";
			target_1 = "Вы очнулись в госпитале, разберитесь, что здесь происходит и найдите выход.";
			target_2 = "Выберитесь живым с парковки, в комнате охранника можно найти предмет самообороны. Будьте на чеку ";
			target_3 = "Доберитесь до школы, возможно вам надо найти ключи от нее. И помните, собаки не откажутся от куска мяса. ";
			target_4 = "Найдите ключ от второго этажа. Но прежде отыщите и запустите генераторы питания электрозамков. ";
			target_5 = "Найдите инструмент для взлома кабинета директора, и вместе с бабулей сбегите из школы.";
		}
		else
		{
			ui_1 = "Continue";
			ui_2 = "Start";
			ui_3 = "Exit";
			ui_4 = "Settings";
			ui_5 = "Please, use the headphones for a better effect.\nLoading...";
			ui_6 = "Please rate the game";
			ui_7 = "Rate it.";
			ui_8 = "Sensitivity";
			ui_9 = "Main menu";
			hospital_1 = "Take your card in the Registration.";
			hospital_2 = "Find the Registration Key.";
			hospital_3 = "Patient Card №573\n\n Ward 117. Diagnosis - Coma\n\n Was hit by a car. Experienced clinical death, critical condition. Unconscious for 28 days already.";
			hospital_4 = "It is very dark in the room, find a flashlight.";
			hospital_5 = "Find the key.";
			hospital_6 = "You found the key.";	
			park_1 = "You died. Find and use an electric shocker to win.";
			park_2 = "You found the warehouse key.";
			park_3 = "Closed. Find the key.";
			park_4 = "You found a key to the parking lot exit.";
			park_5 = "The warehouse is closed. Find the key.";
			park_6 = "You found a key to the storeroom in the parking lot end.";
			one_1 = "You found a slab of meat.";
			one_2 = "You died.";
			one_3 = "Urgently find the electric shocker!";
			one_4 = "You died. Find the electric shocker and stun the monster.";
			one_5 = "You died. Find a slab of meat to distract the dog.";
			one_6 = "You found the Entrance key.";
			one_7 = "Find the Entrance key.";
			two_1 = "You found the electric shocker. Use it to instantly stun your enemy.";
			two_2 = "You died. Find the electric shocker and stun the monster.";
			two_3 = "You found the Exit key. The door is in the dining room.";
			two_4 = "The key to the A4 room.";
			two_5 = "The key to the A6 room.";
			two_6 = "Find the Exit key.";
			two_7 = "Turn the electrical distribution boxes on.";
			two_8 = "You fell to death in the elevator shaft. Try another way.";
			two_9 = "You died. Try another way.";
			three_1 = "Granny fell behind, come nearer to her.";
			three_2 = "The corridor key.";
			three_3 = "The keys are at Granny. She is in the B1 room.";
			three_4 = "You found an ax. Save Granny.";
			three_5 = "The key to the B7 room.";
			three_6 = "No electricity.";
			three_7 = "The door is nailed down. Find an ax.";
			comics_1 = "You - Mason SurvMan - got into a horrible accident. The ambulance took you to the emergency room in critical condition.";
			comics_2 = "While you were in a coma, there was a huge fire in a secret biological laboratory. And now, a mortal virus is spreading all over the world...";
			comics_3 = "- Oh, Kate, it's luck that you're alive! Do you know where my Granny is? - All horror happened in the afternoon. Perhaps, she was at school. Search for Granny there. ";
			comics_4 = "I see her  figure in the window, she is alive! I need to get to the second floor as quickly as possible until the monsters get ahead of me.";
			comics_5 = "I'm at the goal. The only thing left is to save Granny and run away to a safe place. ";
			comics_6 = "This time, you are in luck, but do you have a place to run to?..";
			target_1 = "You wake up in the hospital. Figure out what is going on here and find the exit.";
			target_2 = "Get alive from the parking lot. You can find a self-protection item in the guard house. Be careful.";
			target_3 = "Get to the school, you may need to find a school key. Remember, the dogs would not mind a slab of meat.";
			target_4 = "Find a key to the second floor. But before, find and activate power generators of electronic locks. ";
			target_5 = "Find an instrument to break into the director's office and escape from the school together with Granny.";
		}	
	}
}
