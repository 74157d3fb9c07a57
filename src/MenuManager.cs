/*
 * Runs a main menu built from GUITexture elements, with a settings page and a store page that
 * slide on and off screen. At Start every texture is scaled from a 1366x768 design size to the
 * current screen and parked at a stored starting position, mostly off-screen, and then the menu
 * page slides in with iTween. Each frame ButtonAction hit-tests the mouse against a fixed set of
 * buttons. A press darkens the button, plays a click sound, and then loads the level-selection
 * scene, toggles sound, calls the ads manager, or slides one page out and schedules the next one
 * in 1.2 seconds later. The stored position fields are both the starting places and the targets
 * the de-tween methods slide elements back to. Sound and purchase state live in PlayerPrefs keys
 * that other code can also read.
 */
using UnityEngine;
using System;

using System.Xml.Serialization;

public class MenuManager : MonoBehaviour {
	/// <summary>
	/// Main menu page elements, assigned in the inspector; Start and the tween methods use them
	/// without null checks, so each must be set.
	/// </summary>
	public GUITexture T3dGui;
	public GUITexture ballGui;
	public GUITexture playGui;
	public GUITexture acheGui;
	public GUITexture lbGui;
	public GUITexture lineGUi;
	public GUITexture mgGui;
	public GUITexture settGui;
	public GUITexture storeGui;
	public GUITexture bgGui;
	public GUITexture inlineGui;
	public GUITexture boardM;
	public GUITexture closeGui;	

	/// <summary>
	/// Settings page elements; soundP is the visible sound toggle, and its texture is copied from
	/// onGUi or soundOffGui depending on the saved setting.
	/// </summary>
	public GUITexture settCTGui;
	public GUITexture levelBoardGui;
	public GUITexture moreGUi;
	public GUITexture soundOnGui;
	public GUITexture soundOffGui;
	public GUITexture soundP;
	public GUITexture onGUi;

	/// <summary>
	/// Store page elements; they are only sized, placed and tweened here, and among them
	/// ButtonAction responds only to homeStore and moreSgame.
	/// </summary>
	public GUITexture storeBoard;
	public GUITexture moreSgame;
	public GUITexture homeStore;
	public GUITexture noadsGui;
	public GUITexture unlockallGUi;
	public GUITexture storetitleGui;


	public GUITexture buy1Gui;
	public GUITexture buy2Gui;

	public GUITexture leftarrGui;
	public GUITexture rightArrGui;
	
	/// <summary>
	/// GUITexture transform positions use viewport coordinates, where x and y from 0 to 1 span the
	/// screen and z orders overlapping textures; values such as -1, 2 or -5 park an element
	/// off-screen until a tween moves it in, and each is also the de-tween target.
	/// </summary>
	Vector3 boardMPos = new Vector3(0.42f,1f,3f);
	Vector3 T3dGuiPos = new Vector3(-1f,.72f,3.2f);
	Vector3 ballGuiPos = new Vector3(-.67f,.50f,3f);
	Vector3 playGuiPos = new Vector3(-.3f,.25f,3f);
	
	Vector3 acheGuiPos = new Vector3(.01f,-1,3f);
	Vector3 lbGuiPos = new Vector3(.08f,-1,3f);
	Vector3 lineGUiPos = new Vector3(-1f, .552f,3f);
	Vector3 mgGuiPos = new Vector3(.26f,-1,3f);	
	Vector3 settGuiPos = new Vector3(.7f,-1,3f);
	Vector3 storeGuiPos = new Vector3(.61f,-1,3f);
	Vector3 inlinePos = new Vector3(-1f, .552f,3f);
	
	/// <summary>
	/// defaultColor is restored on mouse release, and clickColor is the darker tint shown while a
	/// button is held.
	/// </summary>
	Color defaultColor = new Color(.5f,.5f,.5f,0.5f);
	Color clickColor = new Color(.15f,.15f,.15f,0.416f);
	
	Vector3 closeGuiPos = new Vector3(1f,.785f,3f);
	Vector3 settCtGuiPos = new Vector3(-1f,.78f,5f);
	Vector3 levelBoardGuiPos = new Vector3(-5f,.18f,2f);
	
	Vector3 moreGUiPos = new Vector3(.33f,-1,3f);
	float    soundPosZ         = 2.0f;
	Vector3 soundOnPos = new Vector3(.607f,-1,3f);
	Vector3 soundOffPos = new Vector3(.607f,-1,3f);
	
	Vector3 storetitleGuiPos = new Vector3(2f,.78f,5f);
	Vector3 storeBoardPos = new Vector3(-5f,.18f,2f);	
	Vector3 moreSPos = new Vector3(.548f,1,3f);
	Vector3 homeSPos = new Vector3(.39f,1,3f);	
	Vector3 noAdsPos = new Vector3(2f,.32f,3f);
	Vector3 unlockLPos = new Vector3(-2f,.32f,3f);	
	Vector3 leftArrPos = new Vector3(-2f,.48f,5f);
	Vector3 rightArrPos = new Vector3(2f,.48f,5f);
	
	Vector3 buy1GuiPos = new Vector3(-2f,.28f,6f);	
	Vector3 buy2GuiPos = new Vector3(2f,.28f,6f);
	//exact Sizes
	float buildTexPageWidth = 1366f;
	float buildTexPageHeight = 768f;
	
	 /// <summary>
	 /// Static fields keep their values across scene loads; showedtimes counts how many times the
	 /// menu intro animation has run.
	 /// </summary>
	 public static int showedtimes;
    public static int currentLevelIn;
	public static bool bgPlaying=false;
	
	/// <summary>
	/// The last pressed button, so the next mouse-up can reset its tint.
	/// </summary>
	GUITexture currentClickBtn;
	bool switchClick;
	
	void Awake()
	{
		// The popup ad is requested only when the ads manager instance tests true, so the menu
		// also runs without one in the scene.
		if(OBMENOAdsManager.Instance){
	        OBMENOAdsManager.Instance.ShowPopupAd(GameState.MENU); 
		}
		// Applies the saved sound setting before Start runs its own first-launch check.
		CheckSound();
		PlayerPrefs.SetInt("DBg",0);
		if(!bgPlaying)
		{
			bgPlaying=false;
		}		
	}
	
	void CheckSound()
	{
		// Any stored value other than exactly "On", including a key never written, mutes all
		// audio.
		if(PlayerPrefs.GetString("Sound")!="On" )
		{
			AudioListener.volume = 0;
		}
		else
		{
			AudioListener.volume = 1;
		}
			
	}

	void Start () {
		if(OBMENOAdsManager.Instance){
			OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
		}
		// GetInt returns 0 for a missing key, so on first launch sound defaults to On and SoundP
		// is set to 1 so this happens only once; this overrides the mute CheckSound applied in
		// Awake.
		if(PlayerPrefs.GetInt("SoundP")== 0)
		{
			Debug.Log("SoundOn");
			PlayerPrefs.SetString("Sound","On");
			PlayerPrefs.SetInt("SoundP",1);
			AudioListener.volume = 1;
		}		
		
		// Sizing and parking come first, and SetSettingPage also picks the toggle texture from the
		// "Sound" value set above; the intro slide is scheduled 0.1 s later.
		SetTextures();	
		SetSettingPage();
		SetStorePage();
		Invoke("ItweenGui",.1f);
		SetBuyLevelLogic();
	}
#region UpdateMethod
	
	void Update () {
		ButtonAction();
	}
#endregion UpdateMethod
#region SetTextures
 
	void SetTextures()
	{
 	// The background is set to the full screen in pixels instead of going through GuiTextureSizer.
 	bgGui.pixelInset = new Rect(0f,0f,Screen.width,Screen.height);
	GuiTextureSizer(boardM,766,360);
	GuiTextureSizer(T3dGui,1366,768);
	GuiTextureSizer(ballGui,512,256);
	GuiTextureSizer(playGui,278,86);

	GuiTextureSizer(acheGui,85,86);
	GuiTextureSizer(lbGui,85,86);
	GuiTextureSizer(lineGUi,605,6);
	GuiTextureSizer(mgGui,85,86);
	GuiTextureSizer(settGui,85,86);
	GuiTextureSizer(storeGui,85,86);
	GuiTextureSizer(inlineGui,694,102);
	
	
	bgGui.transform.position = new Vector3(0f,0f);
	
	boardM.transform.position = boardMPos;
	T3dGui.transform.position = T3dGuiPos;
	ballGui.transform.position = ballGuiPos;
		playGui.transform.position = playGuiPos;
	acheGui.transform.position = acheGuiPos;
	lbGui.transform.position = lbGuiPos;
	lineGUi.transform.position = lineGUiPos;
	mgGui.transform.position = mgGuiPos;
	settGui.transform.position = settGuiPos;
	storeGui.transform.position = storeGuiPos;
	inlineGui.transform.position = inlinePos;
	
	}
#endregion SetTextures

#region ItweenGui

	/// <summary>
	/// Slides the menu page onto the screen with staggered delays from 0.1 s to 0.9 s and fades the
	/// background to 0.25 alpha. It runs after Start and again 1.2 s after the settings or store
	/// page is closed. For example, boardM drops from y 1 to 0.51 over 0.5 s, starting 0.1 s in.
	/// </summary>
	void ItweenGui()
	{
		showedtimes++;
		iTween.MoveTo(boardM.gameObject,iTween.Hash("y",0.51f,"time",.5,"delay",.1,"easetype","spring"));
		iTween.MoveTo(T3dGui.gameObject,iTween.Hash("x",.43f,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(ballGui.gameObject,iTween.Hash("x",.15f,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(playGui.gameObject,iTween.Hash("x",.19f,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(acheGui.gameObject,iTween.Hash("y",0.85f,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(lbGui.gameObject,iTween.Hash("y",0.85f,"time",.5,"delay",.4,"easetype","spring"));
		iTween.MoveTo(mgGui.gameObject,iTween.Hash("y",.05f,"time",.5,"delay",.4,"easetype","spring"));
		iTween.MoveTo(settGui.gameObject,iTween.Hash("y",.05f,"time",.5,"delay",.5,"easetype","spring"));
		iTween.MoveTo(storeGui.gameObject,iTween.Hash("y",.05f,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(lineGUi.gameObject,iTween.Hash("x",.447f,"time",.5,"delay",.9,"easetype","spring"));
				iTween.FadeTo(bgGui.gameObject,iTween.Hash("alpha",.25,"time",.1,"delay",0.1, "easetype","easeOutQuint"));
				iTween.MoveTo(inlineGui.gameObject,iTween.Hash("x",.447f,"time",.5,"delay",.9,"easetype","spring"));
	}
#endregion ItweenGui
#region ButtonAction
	
	void ButtonAction()
	{
		// Releasing the mouse restores the tint of whichever button was pressed last, before any
		// new press is checked.
		if(Input.GetMouseButtonUp(0))
		{
			if(currentClickBtn!=null)
			{
				currentClickBtn.color = defaultColor;
			}
		}
		// The checks are separate ifs rather than else-ifs and ignore which page is showing, so
		// buttons of a hidden page stay out of reach only because their parked positions sit
		// off-screen.
		if(playGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			playGui.color = clickColor;
	        currentClickBtn = playGui;       
    		 // Requires an object tagged MainCamera and a clip named BUTTONSEL under a Resources
    		 // folder, as do the other button handlers.
    		 AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    		 Application.LoadLevel("LevelSelection");
			
    	}
		if(settGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			settGui.color = clickColor;
	        currentClickBtn = settGui; 
			// The menu starts sliding out, with its last tweens beginning at 0.9 s, and the
			// settings page is scheduled to slide in at 1.2 s.
			DeTweenMenu();		
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    		Invoke("TweenSetting",1.2f);
    	}
		if(storeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			storeGui.color = clickColor;
	        currentClickBtn = storeGui; 
			DeTweenMenu();		
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    		Invoke("TweenStore",1.2f);
    	}
		// The sound toggle's tint and currentClickBtn are set inside SwitchSound, not here.
		if(soundP.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			switchClick=true;
    		SwitchSound();
    	}
	
		if(closeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			closeGui.color = clickColor;
	  		 currentClickBtn = closeGui; 
    		DeTweenSetting();
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    		// Mirrors the settings button: the settings page slides out and the menu returns after
    		// 1.2 s.
    		Invoke("ItweenGui",1.2f);
    	}
		//store page button
		if(homeStore.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			homeStore.color = clickColor;
	   currentClickBtn = homeStore; 
    		DeTweenStore();
    		Invoke("ItweenGui",1.2f);
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    	}
		
		// Both moreGUi on the settings page and mgGui on the menu call the same ShowMoreGames
		// request.
		if(moreGUi.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			moreGUi.color = clickColor;
	         currentClickBtn = moreGUi; 
			Debug.Log("ShowMoreGames");
			if(OBMENOAdsManager.Instance){
				OBMENOAdsManager.Instance.ShowMoreGames();
			}
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    	}
	if(mgGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			mgGui.color = clickColor;
	   currentClickBtn = mgGui;
			if(OBMENOAdsManager.Instance){
				OBMENOAdsManager.Instance.ShowMoreGames();
			}
			
			Debug.Log("1");
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    	}
		
		if(moreSgame.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			moreSgame.color = clickColor;
	    currentClickBtn = moreSgame; 

			Debug.Log("2");
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    	}
		if(lbGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			lbGui.color = clickColor;
	         currentClickBtn = lbGui;
			
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    	}
		if(acheGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
    	{
			acheGui.color = clickColor;
	   currentClickBtn = acheGui; 
			Debug.Log("LeadBoard");
			Debug.Log("achments");
    		AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    	}
	}
#endregion ButtonAction
	
	/// <summary>
	/// Flips the saved "Sound" value between "On" and "Off", sets the listener volume to match and
	/// swaps the toggle's texture. Any value other than "On" counts as off, so the first toggle
	/// turns sound on.
	/// </summary>
	void SwitchSound()
	{
		if(PlayerPrefs.GetString("Sound") != "On")
		{
			soundP.color = clickColor;
	         currentClickBtn = soundP;  
			soundP.texture = onGUi.texture;
			Debug.Log("On");
			PlayerPrefs.SetString("Sound","On");
			AudioListener.volume = 1;
		}
		else
		{
			soundP.color = clickColor;
	        currentClickBtn = soundP;
			AudioListener.volume = 0;
			soundP.texture = soundOffGui.texture;
			PlayerPrefs.SetString("Sound","Off");
			Debug.Log("Off");
		}
	}
	
	/// <summary>
	/// Reverses ItweenGui: each element moves back to its stored start coordinate on the axis it
	/// came in on, with the same delays, and the background fades to 0 after 0.7 s.
	/// </summary>
	void DeTweenMenu()
	{
		iTween.MoveTo(boardM.gameObject,iTween.Hash("y",boardMPos.y,"time",.5,"delay",.1,"easetype","spring"));
		iTween.MoveTo(T3dGui.gameObject,iTween.Hash("x",T3dGuiPos.x,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(ballGui.gameObject,iTween.Hash("x",ballGuiPos.x,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(playGui.gameObject,iTween.Hash("x",playGuiPos.x,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(acheGui.gameObject,iTween.Hash("y",acheGuiPos.y,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(lbGui.gameObject,iTween.Hash("y",lbGuiPos.y,"time",.5,"delay",.4,"easetype","spring"));
		iTween.MoveTo(mgGui.gameObject,iTween.Hash("y",mgGuiPos.y,"time",.5,"delay",.4,"easetype","spring"));
		iTween.MoveTo(settGui.gameObject,iTween.Hash("y",settGuiPos.y,"time",.5,"delay",.5,"easetype","spring"));
		iTween.MoveTo(storeGui.gameObject,iTween.Hash("y",storeGuiPos.y,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(lineGUi.gameObject,iTween.Hash("x",lineGUiPos.x,"time",.5,"delay",.9,"easetype","spring"));
		iTween.FadeTo(bgGui.gameObject,iTween.Hash("alpha",0,"time",.1,"delay",0.7, "easetype","easeOutQuint"));
				iTween.MoveTo(inlineGui.gameObject,iTween.Hash("x",inlinePos.x,"time",.5,"delay",.9,"easetype","spring"));
	}
	
	
#region SetSetting
	/// <summary>
	/// Sizes the settings elements and parks them: levelBoardGui at x -5, closeGui at x 1 and
	/// settCTGui at x -1, with soundP and moreGUi below the screen at y -1.
	/// </summary>
	void SetSettingPage()
	{
	GuiTextureSizer(closeGui,85,85);
	GuiTextureSizer(settCTGui,564,99);
	GuiTextureSizer(levelBoardGui,928,523);
	GuiTextureSizer(moreGUi,85,85);
	
	GuiTextureSizer(soundOnGui,85,85);
	GuiTextureSizer(soundOffGui,85,85);
	GuiTextureSizer(onGUi,85,85);
	GuiTextureSizer(soundP,85,85);
	
	levelBoardGui.transform.position = levelBoardGuiPos;
	closeGui.transform.position = closeGuiPos;
	settCTGui.transform.position = settCtGuiPos;
	moreGUi.transform.position = moreGUiPos;
	soundOnGui.transform.position = soundOnPos;
	soundOffGui.transform.position = soundOffPos;
	soundP.transform.position = soundOnPos;
	
		// The toggle's starting texture follows the same "On"-only rule as CheckSound.
		if(PlayerPrefs.GetString("Sound")!="On" )
		{
			soundP.texture = soundOffGui.texture;
		}
		else
		{
			soundP.texture = onGUi.texture;
		}
	}
#endregion SetSetting
	/// <summary>
	/// Brings the settings page in, for example moving levelBoardGui from x -5 to 0.16, while
	/// soundP and moreGUi rise from y -1 to 0.12.
	/// </summary>
	void TweenSetting()
	{
		iTween.MoveTo(levelBoardGui.gameObject,iTween.Hash("x",0.16f,"time",.5,"delay",.15,"easetype","spring"));
		iTween.MoveTo(closeGui.gameObject,iTween.Hash("x",0.797f,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(settCTGui.gameObject,iTween.Hash("x",0.296f,"time",.5,"delay",.4,"easetype","spring"));
		iTween.MoveTo(soundP.gameObject,iTween.Hash("y",.12f,"time",.5,"delay",.5,"easetype","spring"));
		iTween.MoveTo(moreGUi.gameObject,iTween.Hash("y",.12f,"time",.5,"delay",.7,"easetype","spring"));
	}
	/// <summary>
	/// Sends each settings element back to its parked coordinate with the same delays as
	/// TweenSetting.
	/// </summary>
	void DeTweenSetting()
	{
		iTween.MoveTo(levelBoardGui.gameObject,iTween.Hash("x",levelBoardGuiPos.x,"time",.5,"delay",.15,"easetype","spring"));
		iTween.MoveTo(closeGui.gameObject,iTween.Hash("x",closeGuiPos.x,"time",.5,"delay",.6,"easetype","spring"));
		iTween.MoveTo(settCTGui.gameObject,iTween.Hash("x",settCtGuiPos.x,"time",.5,"delay",.4,"easetype","spring"));
		iTween.MoveTo(soundP.gameObject,iTween.Hash("y",soundOnPos.y,"time",.5,"delay",.5,"easetype","spring"));
		iTween.MoveTo(moreGUi.gameObject,iTween.Hash("y",moreGUiPos.y,"time",.5,"delay",.7,"easetype","spring"));
	}
	
#region SetStore
	/// <summary>
	/// Sizes and parks the store elements off-screen: the board at x -5, the title and no-ads panel
	/// at x 2, unlockallGUi at x -2, and the two top buttons at y 1, where their insets extend up
	/// past the top edge.
	/// </summary>
	void SetStorePage()
	{
	GuiTextureSizer(storetitleGui,564,99);
	GuiTextureSizer(storeBoard,928,523);
	GuiTextureSizer(moreSgame,85,85);
	GuiTextureSizer(homeStore,85,85);
	GuiTextureSizer(noadsGui,275,277);
	GuiTextureSizer(unlockallGUi,275,277);
	GuiTextureSizer(buy1Gui,117,64);
	GuiTextureSizer(buy2Gui,117,64);
	//new arrows added
	GuiTextureSizer(leftarrGui,85,85);	
	GuiTextureSizer(rightArrGui,85,85);
	
	
	storetitleGui.transform.position = storetitleGuiPos;
	storeBoard.transform.position = storeBoardPos;
	moreSgame.transform.position = moreSPos;
	homeStore.transform.position = homeSPos;
	noadsGui.transform.position = noAdsPos;
	unlockallGUi.transform.position = unlockLPos;
	//new arrows added
	leftarrGui.transform.position = leftArrPos;	
	rightArrGui.transform.position = rightArrPos;
	
	buy1Gui.transform.position = buy1GuiPos;
	
	buy2Gui.transform.position = buy2GuiPos;
		SetBuyLevelLogic();
	}
	void TweenStore()
	{
		iTween.MoveTo(storeBoard.gameObject,iTween.Hash("x",0.16f,"time",.5,"delay",.15,"easetype","spring"));
		iTween.MoveTo(storetitleGui.gameObject,iTween.Hash("x",0.296f,"time",.5,"delay",.35,"easetype","spring"));
		
		
		iTween.MoveTo(moreSgame.gameObject,iTween.Hash("y",.12f,"time",.5,"delay",.55,"easetype","spring"));
		iTween.MoveTo(homeStore.gameObject,iTween.Hash("y",.12f,"time",.5,"delay",.65,"easetype","spring"));
			iTween.MoveTo(noadsGui.gameObject,iTween.Hash("x",.26f,"time",.5,"delay",.75,"easetype","spring"));				
			iTween.MoveTo(unlockallGUi.gameObject,iTween.Hash("x",.535f,"time",.5,"delay",.65,"easetype","spring"));				
			//new arrows added
			iTween.MoveTo(leftarrGui.gameObject,iTween.Hash("x",.14f,"time",.5,"delay",1,"easetype","spring"));				
			iTween.MoveTo(rightArrGui.gameObject,iTween.Hash("x",.80f,"time",.5,"delay",1,"easetype","spring"));
			
			// GetInt returns 0 for a missing key, so each buy button slides in unless its purchase
			// flag is exactly 1; an item flagged as bought keeps its button parked.
			if(PlayerPrefs.GetInt("AdsBuy") != 1)
			{
					iTween.MoveTo(buy1Gui.gameObject,iTween.Hash("x",.32f,"time",.5,"delay",1,"easetype","spring"));
			}
			if(PlayerPrefs.GetInt("unlockLeveled") !=1)
			{				
					iTween.MoveTo(buy2Gui.gameObject,iTween.Hash("x",.6f,"time",.5,"delay",1,"easetype","spring"));
			}
	}
	
	/// <summary>
	/// Both buy buttons are sent back regardless of the flags, since a button that never moved is
	/// simply tweened to the place it already holds.
	/// </summary>
	void DeTweenStore()
	{
		iTween.MoveTo(storeBoard.gameObject,iTween.Hash("x",storeBoardPos.x,"time",.5,"delay",.15,"easetype","spring"));
		iTween.MoveTo(storetitleGui.gameObject,iTween.Hash("x",storetitleGuiPos.x,"time",.5,"delay",.35,"easetype","spring"));
		
		
		iTween.MoveTo(moreSgame.gameObject,iTween.Hash("y",moreSPos.y,"time",.5,"delay",.55,"easetype","spring"));
		iTween.MoveTo(homeStore.gameObject,iTween.Hash("y",homeSPos.y,"time",.5,"delay",.65,"easetype","spring"));
			iTween.MoveTo(noadsGui.gameObject,iTween.Hash("x",noAdsPos.x,"time",.5,"delay",.75,"easetype","spring"));				
			iTween.MoveTo(unlockallGUi.gameObject,iTween.Hash("x",unlockLPos.x,"time",.5,"delay",.65,"easetype","spring"));			
			
			//new arrows added
			iTween.MoveTo(leftarrGui.gameObject,iTween.Hash("x",leftArrPos.x,"time",.5,"delay",1,"easetype","spring"));				
			iTween.MoveTo(rightArrGui.gameObject,iTween.Hash("x",rightArrPos.x,"time",.5,"delay",1,"easetype","spring"));
			
			iTween.MoveTo(buy1Gui.gameObject,iTween.Hash("x",buy1GuiPos.x,"time",.5,"delay",1,"easetype","spring"));
			iTween.MoveTo(buy2Gui.gameObject,iTween.Hash("x",buy2GuiPos.x,"time",.5,"delay",1,"easetype","spring"));
	}
#endregion SetStore	
	/// <summary>
	/// Sets unlockLeveled to 1 when "LockLevel20" holds the string "true", which then keeps buy2Gui
	/// parked in TweenStore; nothing here clears the flag back to 0.
	/// </summary>
	void SetBuyLevelLogic()
	{
			if(PlayerPrefs.GetString("LockLevel20")=="true")
			{
				Debug.Log("Unlocked");
				PlayerPrefs.SetInt("unlockLeveled",1);
			}
			else
			{				
				Debug.Log("locked");
			}
			
		}	
	
	/// <summary>
	/// Scales a design-pixel size by the screen-to-design ratio on each axis, with the inset
	/// anchored at 0,0 so the texture extends right and up from its transform position. For
	/// example, an 85x86 button on a 1920x1080 screen becomes about 1920*85/1366 ≈ 119.5 by
	/// 1080*86/768 ≈ 120.9 pixels.
	/// </summary>
	void GuiTextureSizer(GUITexture gui, int textureWidth, int textureHeight)
    {
        gui.pixelInset=new Rect(0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
    }
}
