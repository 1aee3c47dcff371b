/*
 * Runs the main menu with Unity's immediate-mode GUI: a main button panel, a help page, an options
 * page with a music toggle, and a grid of 40 mission buttons. The bool fields helpOn, optionsOn,
 * scoreOn, quitOn and isLoadNextLevel act as the screen state, and each OnGUI pass draws the
 * blocks whose flags allow it. Start seeds PlayerPrefs unlock keys, and the mission grid reads
 * those keys on every pass to enable or disable buttons. Choosing a mission goes through
 * LoadLevel, which raises isLoadNextLevel so that only the loading label is drawn from then on.
 * Button handlers swap the shared bgTexture image and switch overlay GUITextures on or off to
 * match the flag they set.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Expects an AudioSource on the same GameObject, because every click plays it through the audio
/// shortcut. It also expects a child Transform named Audio whose AudioSource holds the menu music
/// that the options toggle stops and starts.
/// </summary>
public class MainMenu : MonoBehaviour {
	
	//All the buttons
	public GUIStyle buttonLevelSelectionStyle;
	/// <summary>
	/// Every button passes string.Empty as its content, so a style's background images are the
	/// whole look of its button. Replacing normal.background at runtime, as the music toggle does,
	/// changes that button's appearance at once.
	/// </summary>
	public GUIStyle buttonOptionsStyle;
	public GUIStyle buttonFreeGamesStyle;
	public GUIStyle buttonReviewUsStyle;
	public GUIStyle buttonHelpStyle;
	public GUIStyle buttonQuitStyle;
	public GUIStyle buttonBackStyle;
	public GUIStyle buttonMusicStyle;
	public GUIStyle buttonYesStyle;
	public GUIStyle buttonNoStyle;
	public GUIStyle loadingStyle;

	/// <summary>
	/// Mission N's style and Rect are used only in the scoreOn block, where pressing that button
	/// calls LoadLevel(N).
	/// </summary>
	public GUIStyle buttonMission1Style;
	public GUIStyle buttonMission2Style;  
	public GUIStyle buttonMission3Style;
	public GUIStyle buttonMission4Style;
	public GUIStyle buttonMission5Style;
	public GUIStyle buttonMission6Style;
	public GUIStyle buttonMission7Style;
	public GUIStyle buttonMission8Style;
	public GUIStyle buttonMission9Style;
	public GUIStyle buttonMission10Style;
	public GUIStyle buttonMission11Style;
	public GUIStyle buttonMission12Style;
	public GUIStyle buttonMission13Style;
	public GUIStyle buttonMission14Style;
	public GUIStyle buttonMission15Style;
	public GUIStyle buttonMission16Style;
	public GUIStyle buttonMission17Style;
	public GUIStyle buttonMission18Style;
	public GUIStyle buttonMission19Style;
	public GUIStyle buttonMission20Style;
	public GUIStyle buttonMission21Style;
	public GUIStyle buttonMission22Style;
	public GUIStyle buttonMission23Style;
	public GUIStyle buttonMission24Style;
	public GUIStyle buttonMission25Style;
	public GUIStyle buttonMission26Style;
	public GUIStyle buttonMission27Style;
	public GUIStyle buttonMission28Style;
	public GUIStyle buttonMission29Style;
	public GUIStyle buttonMission30Style;
	public GUIStyle buttonMission31Style;
	public GUIStyle buttonMission32Style;
	public GUIStyle buttonMission33Style;
	public GUIStyle buttonMission34Style;
	public GUIStyle buttonMission35Style;
	public GUIStyle buttonMission36Style;
	public GUIStyle buttonMission37Style;
	public GUIStyle buttonMission38Style;
	public GUIStyle buttonMission39Style;
	public GUIStyle buttonMission40Style;

	public GUIStyle instructionStyle;
	
	/// <summary>
	/// All Rects start at zero size, so a button stays invisible and cannot be clicked until its
	/// Rect is set in the inspector. Coordinates are in the 1024x768 design space that OnGUI scales
	/// to the real screen.
	/// </summary>
	public Rect buttonLevelSelectionRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonOptionsRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonFreeGamesRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonReviewUsRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonHelpRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonQuitRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonBackRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMusicRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonYesRect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonNoRect = new Rect(0f, 0f, 0f, 0f);
	public Rect loadingRect = new Rect(0f, 0f, 0f, 0f);

	public Rect buttonMission1Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission2Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission3Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission4Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission5Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission6Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission7Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission8Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission9Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission10Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission11Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission12Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission13Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission14Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission15Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission16Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission17Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission18Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission19Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission20Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission21Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission22Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission23Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission24Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission25Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission26Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission27Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission28Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission29Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission30Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission31Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission32Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission33Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission34Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission35Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission36Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission37Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission38Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission39Rect = new Rect(0f, 0f, 0f, 0f);
	public Rect buttonMission40Rect = new Rect(0f, 0f, 0f, 0f);

	public Rect instructionRect = new Rect(0f, 0f, 0f, 0f);

	//for the lights
	public GUIStyle lightsStyle;
	/// <summary>
	/// LoadNextLevel and LoadNextLevel2 collapse these Rects to zero size before the loading
	/// overlay is switched on.
	/// </summary>
	public Rect lightsRect;
	public GUIStyle headLightsStyle;
	public Rect headLightsRect;
	/// <summary>
	/// lightsOnOff alternates lightsStyle's background between these two textures, one second each.
	/// </summary>
	public Texture2D lightsOn;
	public Texture2D lightsOff;

	//For the help scene
	public GUIStyle helpScreenBg;
	public Rect helpScreenRect;
	/// <summary>
	/// The main panel draws only while all five flags are false. Each other OnGUI block draws while
	/// its own flag is true, and its Back button clears that flag to return to the main panel.
	/// </summary>
	public bool helpOn=false;
	public bool optionsOn=false;
    public bool quitOn=false;
	public bool scoreOn=false;
	public Texture helpBG;
	public Texture optionsBG;
	public Texture bg;
	/// <summary>
	/// This one background is shared by all screens. It shows optionsBG for the mission grid and
	/// for options, helpBG for help, and bg again after any Back button.
	/// </summary>
	public GUITexture bgTexture;
	public GUITexture bgOptions;
	public GUITexture bgQuit;
	public GUITexture bgLoadNextLevel;
	public GUITexture bgScore;
	/// <summary>
	/// Set to true by LoadLevel and the two coroutines and never cleared in this class. Once set,
	/// it keeps the main panel hidden and the loading label drawn until the scene changes.
	/// </summary>
	public bool isLoadNextLevel=false;
	/// <summary>
	/// These are swapped into buttonMusicStyle.normal.background so the music button shows the
	/// current music state.
	/// </summary>
	public Texture2D onButton;
    public Texture2D offButton;
    /// <summary>
    /// Starts false, so the first press of the music button stops the music. The value lives only
    /// in this instance and is not written to PlayerPrefs.
    /// </summary>
    public bool musicOff = false;
	/// <summary>
	/// Played by NextScreen when the mission grid opens.
	/// </summary>
	public AudioSource missionStart;

	public GameObject ads;

	public Texture2D buttonOnActive;
	/// <summary>
	/// Switched off on every pass while help is shown and switched back on by help's Back button.
	/// </summary>
	public GameObject busVehicle;
	/// <summary>
	/// Runs once before any OnGUI pass, so the ad service is initialized and the unlock keys exist
	/// before the menu can use them.
	/// </summary>
	void Start() {
		// The second argument false turns off Unity Ads test mode. Initialization has to happen
		// before the isReady and Show calls in OnGUI.
		Advertisement.Initialize("YOUR_GAME_ID",false);
		// Keys Level2 to Level9 are created as 0, meaning locked, only when missing, so a stored 1
		// survives a restart. Level1 has no key because mission 1 has no unlock check. Level10 to
		// Level40 are not seeded here, and PlayerPrefs.GetInt returns 0 for a missing key, so
		// those missions read as locked.
		if(!PlayerPrefs.HasKey("Level2")){
			PlayerPrefs.SetInt("Level2",0);
		}
		if(!PlayerPrefs.HasKey("Level3")){
			PlayerPrefs.SetInt("Level3",0);
		}
		if(!PlayerPrefs.HasKey("Level4")){
			PlayerPrefs.SetInt("Level4",0);
		}
		if(!PlayerPrefs.HasKey("Level5")){
			PlayerPrefs.SetInt("Level5",0);
		}
		if(!PlayerPrefs.HasKey("Level6")){
			PlayerPrefs.SetInt("Level6",0);
		}
		if(!PlayerPrefs.HasKey("Level7")){
			PlayerPrefs.SetInt("Level7",0);
		}
		if(!PlayerPrefs.HasKey("Level8")){
			PlayerPrefs.SetInt("Level8",0);
		}
		if(!PlayerPrefs.HasKey("Level9")){
			PlayerPrefs.SetInt("Level9",0);
		}

	}

	void OnDestroy() {

	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event. All drawing and all click
	/// handling happen here, and a GUI.Button returns true only on the event in which it is
	/// clicked.
	/// </summary>
	void OnGUI() {

		int nativeWidth = 1024;
		int nativeHeight = 768;
		// The scale factor is actual screen size over the 1024x768 design size. At 2048x1536 the
		// scale is (2, 2), so a Rect at (100, 50, 200, 80) covers (200, 100, 400, 160) on screen.
		// At 1280x720 the scale is (1.25, 0.9375), so the aspect ratio stretches rather than
		// letterboxing.
		Vector3 scale = new Vector3( (float) Screen.width / nativeWidth , (float) Screen.height / nativeHeight, 1f);
		// GUI.matrix affects every GUI call after it in this pass, so it has to be set before any
		// button or label is drawn.
		GUI.matrix = Matrix4x4.TRS ( new Vector3( 0f, 0f, 0f), Quaternion.identity, scale ); 
		// The main panel appears only when no other screen, and no loading, is active.
		if(!helpOn && !optionsOn && !quitOn && !isLoadNextLevel && !scoreOn){
				
				// An ad is shown only if one is ready. Otherwise the mission grid opens without
				// one.
				if(GUI.Button (buttonLevelSelectionRect,string.Empty,buttonLevelSelectionStyle)){
				if(Advertisement.isReady()){
					Advertisement.Show(); //To show fullscreen ads
					}
					audio.Play();
				    // NextScreen sets scoreOn. The scoreOn block comes later in this same method,
				    // so the mission grid starts drawing in this same pass.
				    bgTexture.texture =optionsBG;
					NextScreen();
				}		
				if(GUI.Button(buttonOptionsRect,string.Empty,buttonOptionsStyle)) {
					audio.Play();
					bgTexture.texture =optionsBG;
					// The options overlay is switched on here and switched off again only by the
					// Back button in the optionsOn block.
					bgOptions.gameObject.SetActive(true);
					optionsOn = true;
				}
				
				// Opens an external web page through the platform's URL handler. Unlike the other
				// buttons, it plays no click sound and changes no screen flag.
				if(GUI.Button(buttonFreeGamesRect,string.Empty,buttonFreeGamesStyle)) {
					Application.OpenURL("https://www.facebook.com/examplestudio");

				}
				
				if(GUI.Button(buttonHelpRect,string.Empty,buttonHelpStyle)) {
					audio.Play();
					// Help uses only the background swap and the label below. It switches no
					// overlay GUITexture on.
					bgTexture.texture =helpBG;
					helpOn = true;
				}
				
				if(GUI.Button(buttonQuitRect,string.Empty,buttonQuitStyle)) {
					audio.Play();
					// Application.Quit is ignored in the Editor, so this button does nothing there
					// apart from the click sound.
					Application.Quit();
				}		
		}
		
		// The help image is drawn as a label behind the Back button. The vehicle is switched off
		// on every pass so it stays hidden while help is up.
		if(helpOn){
			GUI.Label(helpScreenRect,string.Empty,helpScreenBg);
			busVehicle.SetActive(false);
			if(GUI.Button(buttonBackRect,string.Empty,buttonBackStyle)) {
				busVehicle.SetActive(true);
            	audio.Play();
            	bgTexture.texture =bg;
				helpOn = false;
			}
		}
		
		// In the mission grid, each button's enabled state comes from its PlayerPrefs key read on
		// this pass. A value written elsewhere therefore shows up without reopening the grid.
		if(scoreOn){
			
			// Back leaves the grid by hiding the score overlay and restoring the main background.
			if(GUI.Button(buttonBackRect,string.Empty,buttonBackStyle)) {
				audio.Play();
				bgTexture.texture =bg;
				bgScore.gameObject.SetActive(false);
				scoreOn = false;
			}
			
			// Mission 1 has no unlock check before it.
			if(GUI.Button(buttonMission1Rect,string.Empty,buttonMission1Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				// The argument is a build index: mission N loads the scene at build index N.
				LoadLevel(1);// The level to load
			}
			// A value of 0 disables the button and 1 enables it. Any other value leaves
			// GUI.enabled as the previous button left it. A disabled GUI.Button draws greyed and
			// never returns true. For example, with Level2=1 and Level3=0, mission 2 is clickable
			// and mission 3 is greyed out.
			if(PlayerPrefs.GetInt("Level2")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level2")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission2Rect,string.Empty,buttonMission2Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(2);// The level to load
			}
			if(PlayerPrefs.GetInt("Level3")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level3")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission3Rect,string.Empty,buttonMission3Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(3);// The level to load
			}
			if(PlayerPrefs.GetInt("Level4")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level4")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission4Rect,string.Empty,buttonMission4Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(4);// The level to load
			}
			if(PlayerPrefs.GetInt("Level5")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level5")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission5Rect,string.Empty,buttonMission5Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(5);// The level to load
			}
			if(PlayerPrefs.GetInt("Level6")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level6")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission6Rect,string.Empty,buttonMission6Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(6);// The level to load
			}
			if(PlayerPrefs.GetInt("Level7")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level7")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission7Rect,string.Empty,buttonMission7Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(7);// The level to load
			}
			if(PlayerPrefs.GetInt("Level8")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level8")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission8Rect,string.Empty,buttonMission8Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(8);// The level to load
			}
			if(PlayerPrefs.GetInt("Level9")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level9")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission9Rect,string.Empty,buttonMission9Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(9);// The level to load
			}
			// From Level10 on, the keys are not created by Start. A missing key reads as 0, so
			// these buttons stay disabled until something stores 1 under the key.
			if(PlayerPrefs.GetInt("Level10")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level10")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission10Rect,string.Empty,buttonMission10Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(10);// The level to load
			}
			if(PlayerPrefs.GetInt("Level11")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level11")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission11Rect,string.Empty,buttonMission11Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(11);// The level to load
			}
			if(PlayerPrefs.GetInt("Level12")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level12")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission12Rect,string.Empty,buttonMission12Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(12);// The level to load
			}
			if(PlayerPrefs.GetInt("Level13")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level13")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission13Rect,string.Empty,buttonMission13Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(13);// The level to load
			}
			if(PlayerPrefs.GetInt("Level14")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level14")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission14Rect,string.Empty,buttonMission14Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(14);// The level to load
			}
			if(PlayerPrefs.GetInt("Level15")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level15")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission15Rect,string.Empty,buttonMission15Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(15);// The level to load
			}
			if(PlayerPrefs.GetInt("Level16")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level16")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission16Rect,string.Empty,buttonMission16Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(16);// The level to load
			}
			if(PlayerPrefs.GetInt("Level17")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level17")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission17Rect,string.Empty,buttonMission17Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(17);// The level to load
			}
			if(PlayerPrefs.GetInt("Level18")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level18")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission18Rect,string.Empty,buttonMission18Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(18);// The level to load
			}
			if(PlayerPrefs.GetInt("Level19")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level19")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission19Rect,string.Empty,buttonMission19Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(19);// The level to load
			}
			if(PlayerPrefs.GetInt("Level20")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level20")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission20Rect,string.Empty,buttonMission20Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(20);// The level to load
			}
			if(PlayerPrefs.GetInt("Level21")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level21")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission21Rect,string.Empty,buttonMission21Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(21);// The level to load
			}
			if(PlayerPrefs.GetInt("Level22")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level22")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission22Rect,string.Empty,buttonMission22Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(22);// The level to load
			}
			if(PlayerPrefs.GetInt("Level23")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level23")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission23Rect,string.Empty,buttonMission23Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(23);// The level to load
			}
			if(PlayerPrefs.GetInt("Level24")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level24")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission24Rect,string.Empty,buttonMission24Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(24);// The level to load
			}
			if(PlayerPrefs.GetInt("Level25")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level25")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission25Rect,string.Empty,buttonMission25Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(25);// The level to load
			}
			if(PlayerPrefs.GetInt("Level26")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level26")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission26Rect,string.Empty,buttonMission26Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(26);// The level to load
			}
			if(PlayerPrefs.GetInt("Level27")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level27")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission27Rect,string.Empty,buttonMission27Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(27);// The level to load
			}
			if(PlayerPrefs.GetInt("Level28")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level28")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission28Rect,string.Empty,buttonMission28Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(28);// The level to load
			}
			if(PlayerPrefs.GetInt("Level29")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level29")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission29Rect,string.Empty,buttonMission29Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(29);// The level to load
			}
			if(PlayerPrefs.GetInt("Level30")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level30")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission30Rect,string.Empty,buttonMission30Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(30);// The level to load
			}
			if(PlayerPrefs.GetInt("Level31")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level31")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission31Rect,string.Empty,buttonMission31Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(31);// The level to load
			}
			if(PlayerPrefs.GetInt("Level32")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level32")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission32Rect,string.Empty,buttonMission32Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(32);// The level to load
			}
			if(PlayerPrefs.GetInt("Level33")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level33")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission33Rect,string.Empty,buttonMission33Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(33);// The level to load
			}
			if(PlayerPrefs.GetInt("Level34")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level34")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission34Rect,string.Empty,buttonMission34Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(34);// The level to load
			}
			if(PlayerPrefs.GetInt("Level35")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level35")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission35Rect,string.Empty,buttonMission35Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(35);// The level to load
			}
			if(PlayerPrefs.GetInt("Level36")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level36")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission36Rect,string.Empty,buttonMission36Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(36);// The level to load
			}
			if(PlayerPrefs.GetInt("Level37")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level37")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission37Rect,string.Empty,buttonMission37Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(37);// The level to load
			}
			if(PlayerPrefs.GetInt("Level38")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level38")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission38Rect,string.Empty,buttonMission38Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(38);// The level to load
			}
			if(PlayerPrefs.GetInt("Level39")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level39")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission39Rect,string.Empty,buttonMission39Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(39);// The level to load
			}
			if(PlayerPrefs.GetInt("Level40")==0){
				GUI.enabled=false;
			}else if(PlayerPrefs.GetInt("Level40")==1){
				GUI.enabled=true;
			}
			if(GUI.Button(buttonMission40Rect,string.Empty,buttonMission40Style)) {
				audio.Play();
				bgScore.gameObject.SetActive(false);
				scoreOn=false;
				LoadLevel(40);// The level to load
			}
		}
		
		// Options shows the Back button and the music toggle, drawn over the bgOptions overlay
		// switched on from the main panel.
		if(optionsOn){
			
			if(GUI.Button(buttonBackRect,string.Empty,buttonBackStyle)) {
				audio.Play();
				bgTexture.texture =bg;
				bgOptions.gameObject.SetActive(false);
				optionsOn = false;
			}
			
			if(GUI.Button(buttonMusicRect,string.Empty,buttonMusicStyle)) {
                // The click sound plays through this object's AudioSource before the music source
                // is changed, so the click is heard even when the music is being stopped.
                audio.Play();
                if (!musicOff)
                {
                    buttonMusicStyle.normal.background = offButton;
                    // The music lives on the child named Audio. If that child or its AudioSource
                    // is missing, FindChild returns null and the audio access throws, so the
                    // toggle cannot work.
                    transform.FindChild("Audio").audio.Stop();
                    musicOff = true;
                }
                else if (musicOff)
                {
                    buttonMusicStyle.normal.background = onButton;
                    transform.FindChild("Audio").audio.Play();
                    musicOff = false;
                }
			}
		}
		
		if(quitOn){
		
		}
		
		// While loading, this label is the only thing drawn, because isLoadNextLevel blocks the
		// main panel.
		if(isLoadNextLevel){
			GUI.Label(loadingRect,string.Empty,loadingStyle);
		}
		
	}
		


	/// <summary>
	/// Loops until the coroutine is stopped or the object is destroyed. With one-second waits the
	/// background becomes lightsOn at t=1, lightsOff at t=2 and lightsOn at t=3, for a two-second
	/// period.
	/// </summary>
	IEnumerator lightsOnOff(){
		while(true){
		yield return new WaitForSeconds(1);
			lightsStyle.normal.background = lightsOn;
			yield return new WaitForSeconds(1);
			lightsStyle.normal.background = lightsOff;

		}
	}
	
	/// <summary>
	/// Switches from the main panel to the mission grid: plays the mission start sound, switches
	/// the score overlay on and sets scoreOn.
	/// </summary>
	void NextScreen()
	{
		missionStart.audio.Play();
		bgScore.gameObject.SetActive(true);
		scoreOn = true;
		
	}
	
	/// <summary>
	/// Plays a short lead-in before loading a scene by name. It marks loading and stops the click
	/// source, waits 2 seconds, hides the light Rects and shows the overlay, then waits 1 more
	/// second, about 3 seconds in all. WaitForSeconds uses scaled time, so a Time.timeScale of 0
	/// would stall it.
	/// </summary>
	IEnumerator LoadNextLevel(){
		isLoadNextLevel = true;
		audio.Stop();
		yield return new WaitForSeconds(2);
		headLightsRect = new Rect(0f,0f,0f,0f);
		lightsRect = new Rect(0f,0f,0f,0f);
		bgLoadNextLevel.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel("4x4Scene-02");

	}
	
	/// <summary>
	/// Unlike the coroutines, this loads with no delay. It stops the click source, sets the loading
	/// flag and switches the overlay on before calling Application.LoadLevel with the build index.
	/// </summary>
	void LoadLevel(int levelNum){
		isLoadNextLevel = true;
		audio.Stop();
		bgLoadNextLevel.gameObject.SetActive(true);
		Application.LoadLevel(levelNum);
	}

	/// <summary>
	/// Follows the same 2-second-plus-1-second sequence as LoadNextLevel and differs only in the
	/// scene name it loads.
	/// </summary>
	IEnumerator LoadNextLevel2(){
		isLoadNextLevel = true;
		audio.Stop();
		yield return new WaitForSeconds(2);
		headLightsRect = new Rect(0f,0f,0f,0f);
		lightsRect = new Rect(0f,0f,0f,0f);
		bgLoadNextLevel.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(1);
		Application.LoadLevel("4x4Scene-04");
	}
}
