/*
 * Runs a level-select screen for twenty levels, shown two at a time on ten pages. Start scales
 * every GUITexture from a 1366x768 layout to the current screen, places each one, slides the frame
 * in with iTween and draws page 1. Update reads presses on the arrows, home and more-games buttons
 * and moves currentIndex; CheckIndex then cross-fades that page's level pair and sets the two
 * padlocks from PlayerPrefs. ButtonAction turns a press on either selection button into level 2i-1
 * or 2i and loads InGame only when that level's LockLevel key holds "true". currentClickBtn
 * carries the pressed button from the press frame to the release frame so its colour can be
 * restored.
 */
using System;
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	
	public GUITexture titleSLevel;
	public GUITexture boardGui;
	public GUITexture moregameGUi;
	
	public GUITexture leftarrow;
	public GUITexture rightarrow;
	public GUITexture bgGui;
	public GUITexture homeGui;
	/// <summary>
	/// One image per level. Every odd level sits at oneGuiPos and every even level at twoGuiPos, so
	/// only the alpha set in CheckIndex decides which pair is visible.
	/// </summary>
	public GUITexture l1gui ;
	public GUITexture l2gui;
	public GUITexture l3gui  ;
	public GUITexture l4gui  ;
	public GUITexture l5gui  ;
	public GUITexture l6gui  ;
	public GUITexture l7gui;
	public GUITexture l8gui  ;
	public GUITexture l9gui;
	public GUITexture l10gui  ;
	public GUITexture l11gui;
	public GUITexture l12gui;
	public GUITexture l13gui ;
	public GUITexture l14gui  ;
	public GUITexture l15gui  ;
	public GUITexture l16gui  ;
	public GUITexture l17gui;
	public GUITexture l18gui  ;
	public GUITexture l19gui  ;
	public GUITexture l20gui  ;
	
	
	
	/// <summary>
	/// Padlocks over the left and right slots, switched on or off per page by CheckIndex and
	/// CheckLock.
	/// </summary>
	public GUITexture lockGui1;
	public GUITexture lockGui2;
	/// <summary>
	/// Gate for CheckIndex: it becomes true once a page has been drawn, so CheckIndex does nothing
	/// until something clears it.
	/// </summary>
	private bool loadIndex;

	/// <summary>
	/// Hit areas placed over the two level slots. They stay see-through (alpha 0) until pressed,
	/// and a press on them is what starts a level.
	/// </summary>
	public GUITexture selectionBtn1;
	public GUITexture selectionBtn2;
	/// <summary>
	/// Button pressed most recently. It is set on mouse-down and read on mouse-up in ButtonAction
	/// to restore that button's colour; it stays null until the first press.
	/// </summary>
	private GUITexture currentClickBtn;
	/// <summary>
	/// Viewport coordinates, where 0 to 1 covers the screen. An x of -1 or 2, or a y of -1, starts
	/// a widget off-screen so TweenGUI can slide it in. The z value sets drawing order, and higher
	/// z draws on top.
	/// </summary>
	private Vector3 titleSLGuiPos = new Vector3(-1f,0.78f,5);
	private Vector3 boardGuiPos = new Vector3(1f,	0.18f,2);
	private Vector3 moreGUiPos = new Vector3(0.545f,-1f,3);
	private Vector3 homeGuiPos = new Vector3(0.385f,-1f,3);
	private Vector3 leftArrPos = new Vector3(-2f,0.46f,5);
	private Vector3 rightArrPos = new Vector3(2f,0.46f,5);
	private Vector3 oneGuiPos = new Vector3(0.225f,0.3f,5f);
	private Vector3 twoGuiPos = new Vector3(0.523f,0.3f,5f);
	private Vector3 lock1GuiPos = new Vector3(0.3f,0.26f,6);
	private Vector3 lock2GuiPos = new Vector3(0.6f,0.26f,6);

	/// <summary>
	/// Page number from 1 to 10. Page i shows levels 2i-1 and 2i, so page 3 shows levels 5 and 6.
	/// </summary>
	private int currentIndex = 1;
	/// <summary>
	/// Resting tint for ordinary buttons; clickColor darkens a button while it is held.
	/// </summary>
	private Color defaultColor = new Color(0.5f,0.5f,0.5f,0.5f);
	private Color clickColor = new Color(0.15f,0.15f,0.15f,0.416f);
	 

	/// <summary>
	/// Selection buttons rest at alpha 0, which makes them invisible. Pressing one raises it to
	/// alpha 0.5 as a highlight over the level image.
	/// </summary>
	private Color levelDefaultColor = new Color(0.5f,0.5f,0.5f,0f);
	private Color levelClickColor = new Color(0.5f,0.5f,0.5f,0.5f);
	
	private float buildTexPageWidth = 1366.0f;// original page width where GUItExture is
	private float buildTexPageHeight = 768.0f;// original page height where GUItExture is
		
	void Start () {
		// The background's pixel inset covers the whole current screen rather than a scaled size.
		bgGui.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		
		// The numbers are each texture's pixel size in the 1366x768 layout; GuiTextureSizer scales
		// them to the current screen.
		GuiTextureSizer(titleSLevel,564, 99);
		GuiTextureSizer(boardGui,928, 523);
		GuiTextureSizer(moregameGUi,85, 85);
		
		GuiTextureSizer(leftarrow,85, 85);
		GuiTextureSizer(rightarrow,85, 85);
		
		GuiTextureSizer(l1gui,328, 277);
		GuiTextureSizer(l2gui,328, 277);
		GuiTextureSizer(l3gui,328, 277);
		GuiTextureSizer(l4gui,328, 277);
		GuiTextureSizer(l5gui,328, 277);
		GuiTextureSizer(l6gui,328, 277);
		GuiTextureSizer(l7gui,328, 277);
		GuiTextureSizer(l8gui,328, 277);
		GuiTextureSizer(l9gui,328, 277);
		GuiTextureSizer(l10gui,328, 277);
		GuiTextureSizer(l11gui,328, 277);
		GuiTextureSizer(l12gui,328, 277);
		GuiTextureSizer(l13gui,328, 277);
		GuiTextureSizer(l14gui,328, 277);
		GuiTextureSizer(l15gui,328, 277);
		GuiTextureSizer(l16gui,328, 277);
		GuiTextureSizer(l17gui,328, 277);
		GuiTextureSizer(l18gui,328, 277);
		GuiTextureSizer(l19gui,328, 277);
		GuiTextureSizer(l20gui,328, 277);
		
		
		GuiTextureSizer(lockGui1,128, 48);
		GuiTextureSizer(lockGui2,128, 48);
		GuiTextureSizer(homeGui,85, 85);
		
		GuiTextureSizer(selectionBtn1,328, 277);
		GuiTextureSizer(selectionBtn2,328, 277);
		

		
		// The title, board, arrows, home and more-games widgets start off-screen here, and
		// TweenGUI moves them on.
		homeGui.transform.position = homeGuiPos;
		
		bgGui.transform.position = new Vector3(0,0,0);
		titleSLevel.transform.position = titleSLGuiPos;
		boardGui.transform.position = boardGuiPos;
		moregameGUi.transform.position = moreGUiPos;
		
		leftarrow.transform.position = leftArrPos;
		rightarrow.transform.position = rightArrPos;
		
		// The level images come in pairs that share the same two slots; they are not laid out in a
		// row.
		l1gui.transform.position = oneGuiPos;
		l2gui.transform.position = twoGuiPos;
		
		l3gui.transform.position = oneGuiPos;
		l4gui.transform.position = twoGuiPos;
		
		l5gui.transform.position = oneGuiPos;
		l6gui.transform.position = twoGuiPos;
		
		l7gui.transform.position = oneGuiPos;
		l8gui.transform.position = twoGuiPos;
		
		
		l9gui.transform.position = oneGuiPos;
		l10gui.transform.position = twoGuiPos;
		
		l11gui.transform.position = oneGuiPos;
		l12gui.transform.position = twoGuiPos;
		
		l13gui.transform.position = oneGuiPos;
		l14gui.transform.position = twoGuiPos;
		
		l15gui.transform.position = oneGuiPos;
		l16gui.transform.position = twoGuiPos;
		
		l17gui.transform.position = oneGuiPos;
		l18gui.transform.position = twoGuiPos;
		
		l19gui.transform.position = oneGuiPos;
		l20gui.transform.position = twoGuiPos;
		
		// The selection buttons take the level slots' x and y but use z 6, so their highlight
		// draws over the level images at z 5.
		selectionBtn1.transform.position = new Vector3(oneGuiPos.x,oneGuiPos.y,6);
		selectionBtn2.transform.position = new Vector3(twoGuiPos.x,twoGuiPos.y,6);
		
		lockGui1.transform.position = lock1GuiPos;   
		lockGui2.transform.position = lock2GuiPos; 
		
		// Page 1 is drawn while loadIndex is still false, so this single call runs the whole
		// switch.
		currentIndex = 1;
		CheckIndex();
		TweenGUI();
		
		Invoke("ShowAdd",1f);
	}
	void ShowAdd(){

	}
	void TweenGUI(){
		
		// Each tween sets only x or only y, so the other coordinate keeps the value placed in
		// Start. Most widgets wait 0.15 s; home waits 0.35 s and runs a little longer, so it
		// arrives last.
		iTween.MoveTo(boardGui.gameObject, iTween.Hash("x", 0.16f, "time", 0.5, "delay", 0.15, "easetype", "spring"));
		iTween.MoveTo(titleSLevel.gameObject, iTween.Hash("x", 0.294f, "time", 0.5, "delay", 0.15, "easetype", "spring"));
		iTween.MoveTo(moregameGUi.gameObject, iTween.Hash("y", 0.12f, "time",0.5, "delay",0.15, "easetype","spring"));
		iTween.MoveTo(homeGui.gameObject, iTween.Hash("y", 0.12f, "time",0.6, "delay",0.35, "easetype","spring"));
		iTween.MoveTo(leftarrow.gameObject, iTween.Hash("x", 0.12f, "time",0.5, "delay",0.15, "easetype","spring"));
		iTween.MoveTo(rightarrow.gameObject, iTween.Hash("x", 0.815f, "time",0.5, "delay",0.15, "easetype","spring"));
		
	}
	
	
	/// <summary>
	/// Shows a level's padlock unless its PlayerPrefs key reads exactly "true". A missing key reads
	/// as an empty string, so a level never unlocked shows its lock. For example, CheckLock(5,6)
	/// with only LockLevel5 set to "true" hides the left padlock and shows the right one.
	/// </summary>
	void CheckLock(int leftLevel,int rightLevel){
		
		if(PlayerPrefs.GetString("LockLevel"+leftLevel)!="true"){
			lockGui1.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetString("LockLevel"+leftLevel)=="true"){
			lockGui1.gameObject.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetString("LockLevel"+rightLevel)!="true"){
			lockGui2.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetString("LockLevel"+rightLevel)=="true"){
			lockGui2.gameObject.SetActive(false);
		}

	
	}
	/// <summary>
	/// Redraws the page for currentIndex. It fades the current pair to 0.5 after a 0.7 s delay and
	/// fades the neighbouring pairs to 0. Only neighbours need hiding, because the arrows move one
	/// page at a time.
	/// </summary>
	void CheckIndex() {
		if (!loadIndex)
		{
			//sound
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			// Indices outside 1 to 10 match no case and change nothing. Update clamps the index
			// before calling here, so that does not arise from the arrows.
			switch(currentIndex){
			case 1:
			iTween.FadeTo(l3gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l4gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(l1gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l2gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			// Page 1 also hides levels 19 and 20, and page 10 likewise hides levels 1 and 2.
			iTween.FadeTo(l19gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l20gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			// On page 1 only level 2 consults saved progress. Level 1's padlock is always hidden
			// below, matching the leftLevel == 1 rule in ButtonAction that always lets level 1 start.
			if(PlayerPrefs.GetString("LockLevel2")!="true"){
				lockGui2.gameObject.SetActive(true);
			}
			if(PlayerPrefs.GetString("LockLevel2")=="true"){
				lockGui2.gameObject.SetActive(false);
			}
		
			lockGui1.gameObject.SetActive(false);
			
			break;
			
			
			case 2:
			
			iTween.FadeTo(l1gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l2gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(l3gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l4gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(l5gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2 , "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l6gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2 , "delay", 0.7, "easetype", "easeOutQuint"));
			
			CheckLock(3,4);
			
			
			break;
			case 3:
			
			iTween.FadeTo(l3gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l4gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(l5gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l6gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			iTween.FadeTo(l7gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2 , "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l8gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2 , "delay", 0.7, "easetype", "easeOutQuint"));
			
			CheckLock(5,6);
			
			
			break;
			case 4:
			
			iTween.FadeTo(l5gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l6gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			CheckLock(7,8);
			iTween.FadeTo(l7gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l8gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l9gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l10gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			break;
			case 5:
			
			
			iTween.FadeTo(l7gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l8gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			CheckLock(9,10);
			iTween.FadeTo(l9gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l10gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l11gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l12gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			
			break;
			case 6:
			
			
			iTween.FadeTo(l9gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l10gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			CheckLock(11,12);
			iTween.FadeTo(l11gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l12gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l13gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l14gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			break;
			case 7:
			
			
			iTween.FadeTo(l11gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l12gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			CheckLock(13,14);
			
			iTween.FadeTo(l13gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l14gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l15gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l16gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			break;
			
			case 8:
			
			iTween.FadeTo(l13gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l14gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			CheckLock(15,16);
			iTween.FadeTo(l15gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l16gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l17gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l18gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			break;
			
			case 9:
			
			iTween.FadeTo(l15gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l16gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			CheckLock(17,18);
			iTween.FadeTo(l17gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l18gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l19gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l20gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			break;
			
			case 10:
			
			iTween.FadeTo(l17gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l18gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l19gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l20gui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			CheckLock(19,20);
			iTween.FadeTo(l1gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			iTween.FadeTo(l2gui.gameObject, iTween.Hash("alpha", 0, "time", 0.2, "delay", 0.7, "easetype", "easeOutQuint"));
			
			break;
			
			}
			// Marks the page as drawn. Callers must clear this flag before calling again, or the
			// call is skipped.
			loadIndex = true;
		}
	}
	
	
	
	
	void Update(){
		
		// GetScreenRect and Input.mousePosition both use screen pixels with the origin at the
		// bottom left, so the test compares like with like. The press is only accepted on the
		// frame the button goes down.
		if(leftarrow.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			leftarrow.color = clickColor;
			currentClickBtn = leftarrow;
			currentIndex--;
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			// Keeps the page at 1 or above. On page 1 a left press still redraws page 1.
			if(currentIndex <1){
				currentIndex = 1;
			}
			
			// The first call returns at once because loadIndex is still true from the previous
			// draw. Clearing the flag lets the second call redraw the new page.
			CheckIndex();
			loadIndex = false;
			CheckIndex();
		}
		
		
		if(rightarrow.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			rightarrow.color = clickColor;
			currentClickBtn = rightarrow;
			currentIndex++;
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			// Caps the page at 10, which is levels 19 and 20.
			if(currentIndex >10){
				currentIndex = 10;
			}
			
			CheckIndex();
			loadIndex = false;
			CheckIndex();
		}
		if(homeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){

			homeGui.color = clickColor;
			currentClickBtn = homeGui;
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);			
			// Leaves this scene at once, so the colour that ButtonAction would restore on release
			// never applies here.
			Application.LoadLevel("Menu");
		}
		
		
		if(moregameGUi.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){

			moregameGUi.color = clickColor;
			currentClickBtn = moregameGUi;
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);	
			
			// The more-games request is sent only when that manager's Instance is present;
			// otherwise the press only changes colour and plays a sound.
			if(OBMENOAdsManager.Instance)
			{					
				OBMENOAdsManager.Instance.ShowMoreGames();
			}
		}
		
		
		// Runs every frame after the other buttons, so a release in the same frame still restores
		// whichever button was recorded.
		ButtonAction();
		
	}
	void ButtonAction(){
		
	 	// On release, the last pressed button gets its resting tint back: alpha 0 for the
	 	// selection buttons, defaultColor for the rest. currentClickBtn is not cleared, so later
	 	// releases reapply the same tint.
	 	if(Input.GetMouseButtonUp(0) && currentClickBtn != null){
			if(currentClickBtn == selectionBtn1 || currentClickBtn == selectionBtn2 ){
				currentClickBtn.color = levelDefaultColor;	
			}else{
				currentClickBtn.color = defaultColor;	
			}
		}
		
		
		if(selectionBtn1.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			selectionBtn1.color = levelClickColor;
			currentClickBtn = selectionBtn1;
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			// The left slot holds the odd level 2i-1; for page 4 this gives 4+3 = 7.
			int leftLevel = currentIndex+(currentIndex-1);
			// Level 1 always starts even without its key; any other left level needs LockLevelN
			// equal to "true". The chosen number is passed on through the "Level" key in
			// PlayerPrefs.
			if(PlayerPrefs.GetString("LockLevel"+leftLevel) =="true" || leftLevel==1){
				PlayerPrefs.SetInt("Level",leftLevel);
				Application.LoadLevel("InGame");
			}else{
				//lock......
			}
			
			
		}
		if(selectionBtn2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){

			selectionBtn2.color = levelClickColor;
			currentClickBtn = selectionBtn2;
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTONSEL") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			// The right slot holds the even level 2i, so page 4 gives level 8. It is never level
			// 1, so it has no exception and always needs its key.
			int rightLevel = 2*currentIndex;
			
			if(PlayerPrefs.GetString("LockLevel"+rightLevel)=="true"){
				PlayerPrefs.SetInt("Level",rightLevel);
				Application.LoadLevel("InGame");
			}else{
				//lock.....
			}			
		}
				
	}
	
	
	
	//------------------------
	void GuiTextureSizer(GUITexture gui, int textureWidth, int textureHeight) 
	{
		// Scales a texture from the 1366x768 layout to the current screen, each axis on its own.
		// On a 1920x1080 screen a 328x277 level image gets about 1920*328/1366 = 461 by
		// 1080*277/768 = 389.5 pixels. Unequal aspect ratios stretch the texture, and the inset's
		// origin stays at the widget's position.
		gui.pixelInset= new Rect(0f,0f,Screen.width*(textureWidth/buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight));	
	}
}
