/*
 * Runs a touch-and-mouse menu built from full-screen textures, with the pages field as its only
 * navigation state. OnGUI draws the current page and stores the pointer in GUI coordinates, and
 * LateUpdate sends control to a per-page helper. Each helper hit-tests that stored pointer on
 * release, then switches page, loads a scene or quits. Button rects are computed once in Awake
 * from the screen size, while leaderboard, credits and practice widgets are laid out in 800×480
 * reference units and drawn under a scaling GUI matrix. The practice page picks one of ten levels
 * and hands the choice to the loaded scene through GameState.practiceLevel.
 */
using UnityEngine;

public class MainGUI : MonoBehaviour 
{
	enum Pages
	{
		Menu,HowTo,Play,Practice,Credits,Leaderboard,Loading
	};
	
	public Texture2D MenuBGText;
	public Texture2D HowToBGText;
	public Texture2D LoadingBGText;
	public Texture2D LeaderboardBGText;
	public Texture2D CreditsBGText;
	public Texture2D PracticeBGText;
	public Texture2D GreyPlayText;
	
	public Texture2D PlayText;
	public Texture2D HowToText;
	public Texture2D BlackBackText;
	public Texture2D BackText;
	public Texture2D YesText;
	public Texture2D CreditsText;
	public Texture2D QuitText;
	public Texture2D LeaderBoardText;
	public Texture2D NewGameText;
	public Texture2D PracticeText;
	public Texture2D[] PracticeLevel = new Texture2D[10];
	
	public Font myFont;
	public Font SmallFont;

	private Rect firstBtnRect;
	private Rect thirdBtnRect;
	private Rect secondBtnRect;
	
	private Rect fourthBtnRect;
	
	private Rect bottomLeftBtnRect;
	
	/// <summary>
	/// Four rows in 800×480 reference units, used by both the leaderboard scores and the credit
	/// lines.
	/// </summary>
	private Rect[] LBEntryRect = new Rect[4];
	
	private string[] LBEntry = new string[4];
	
	private LBManager mLBManager;
	
	/// <summary>
	/// Starts as Menu, the enum's first value, because nothing sets it before the first frame.
	/// </summary>
	private Pages pages;
	
	private GUIStyle TextStyle = new GUIStyle();
	private GUIStyle SmallTextStyle = new GUIStyle();
	
	private Rect WholeScreenRect;
	
	private Rect PracticeLevelRect;
	private Rect PracticeLabelRect;
	public Texture2D UpButtonText;
	public Texture2D DownButtonText;
	
	private Rect UpButtonRect;
	private Rect DownButtonRect;
	
	private Vector3 mouse;
	
	/// <summary>
	/// Zero-based index into PracticeLevel, kept within 0..9 by UpButtonHelper and DownButtonHelper
	/// and shown to the player as one more.
	/// </summary>
	private int LevelToPractice = 0;
	
	private Rect CharRect;
	
	/// <summary>
	/// Ratio of the real screen to the 800×480 reference. It is the GUI matrix used for drawing,
	/// and ScaleRect applies the same ratio for hit tests.
	/// </summary>
	private Vector3 LabelsScale;
	
	void Awake()
	{
		// Stops the device screen from dimming while the menu waits for input.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// The screen size is read only in Awake, so rects computed here do not follow a later
		// change of resolution.
		WholeScreenRect = new Rect(0, 0, Screen.width, Screen.height);
		
		TextStyle.font = myFont;
		TextStyle.normal.textColor = Color.white;
		
		SmallTextStyle.font = SmallFont;
		SmallTextStyle.normal.textColor = Color.white;
		
		float Nratio;
		Nratio = Screen.height/480.0f;
		
		float dy;
		dy = 3.0f*Nratio;
		
		float BtnHeight;
		// Four buttons and six gaps fill 67% of the screen height; at 800×480, dy = 3 and height =
		// (321.6 − 18) / 4 ≈ 75.9.
		BtnHeight = (Screen.height*0.66999996f - 6.0f*dy)/4.0f;
		
		float BtnWidth;
		// Width keeps a 255:82 ratio to the height, about 236 pixels at 800×480.
		BtnWidth = BtnHeight/82.0f*255.0f;

		LabelsScale = new Vector3(Screen.width/800.0f,Screen.height/480.0f,1.0f);


		// The buttons are centred at 80% of the width and stacked from a third of the way down,
		// each dy below the last. At 800×480 the first spans x 522..758 and y 158.4..234.3, and
		// the fourth starts at y ≈ 395.1. Because the rects never overlap, at most one of a
		// helper's separate if tests can match.
		firstBtnRect = new Rect((Screen.width*0.8f - 0.5f*BtnWidth),(Screen.height*0.33f),BtnWidth,BtnHeight);
		secondBtnRect = new Rect((Screen.width*0.8f - 0.5f*BtnWidth),(Screen.height*0.33f+BtnHeight+dy),BtnWidth,BtnHeight);
		thirdBtnRect = new Rect((Screen.width*0.8f - 0.5f*BtnWidth),(Screen.height*0.33f+2.0f*BtnHeight+2.0f*dy),BtnWidth,BtnHeight);
		fourthBtnRect = new Rect((Screen.width*0.8f - 0.5f*BtnWidth),(Screen.height*0.33f+3.0f*BtnHeight+3.0f*dy),BtnWidth,BtnHeight);
		
		// Same vertical slot as the fourth button but at 10% of the width; the practice page uses
		// it as Back.
		bottomLeftBtnRect = new Rect((Screen.width*0.1f),(Screen.height*0.33f+3.0f*BtnHeight+3.0f*dy),BtnWidth,BtnHeight);
		
		for (int i=0;i<4;i++)
		{
			// Rows are 72 units tall from 115.2 in reference units, spaced by dy, the
			// screen-scaled gap computed above.
			LBEntryRect[i] = new Rect(40.0f,115.2f+ i*(72.0f+dy),640.0f,72.0f);
		}
		
		//Practice Level
			PracticeLevelRect = new Rect(16.0f,105.6f,320.0f,240.0f);
			// Practice widgets are in reference units; OnGUI scales them with LabelsScale and
			// PagePracticeHelper scales them with ScaleRect.
			PracticeLabelRect = new Rect(352.0f,105.6f+2.0f*(72.0f+dy),320.0f,72.0f);
			UpButtonRect = new Rect(480.00003f+2.0f*(64.0f+dy),105.6f+(72.0f+dy),64.0f,64.0f);
			CharRect = new Rect(496.0f+2.0f*(64.0f+dy),105.6f+2.0f*(72.0f+dy),80.0f,64.0f);
			DownButtonRect = new Rect(480.00003f+2.0f*(64.0f+dy),105.6f+2.5f*(72.0f+dy),64.0f,64.0f);
			
	}
	
	void Start () 
	{
		// LBManager must be on the same GameObject. The four entries are fetched once, so the
		// leaderboard page shows what they were at start.
		mLBManager = gameObject.GetComponent<LBManager>();
		
		for (int i=0; i<4; i++)
			{
				LBEntry[i]=mLBManager.GetEntry(i);
			}
		
	}
	
	void LateUpdate () 
	{
		// The helpers read the mouse field stored by the latest OnGUI call, so a release is tested
		// against where the pointer was when the GUI was last drawn.
		switch (pages)
		{
		case Pages.Menu:
			
			PageMenuHelper();
			
			break;
		case Pages.HowTo:
			
			PageHowToHelper();
			
			break;
		case Pages.Play:
			
			PagePlayHelper();
			
			break;
		// No input is handled while on the loading page.
		case Pages.Loading:
			
			break;
		case Pages.Leaderboard:
			
			PageLeaderboardHelper(); //same back button
			
			break;
		case Pages.Credits:
			
			PageLeaderboardHelper(); //same back button
			
			break;
		case Pages.Practice:
			
			PagePracticeHelper();
			
			break;
		default:
			
			pages = Pages.Menu;
			
			break;
		}
			
	}
	
	void OnGUI()
	{
		// Input y counts up from the bottom while GUI y counts down from the top, so y is flipped
		// to match the rects.
		mouse = Input.mousePosition;
		mouse.y = Screen.height-mouse.y;
		
		switch (pages)
		{
		case Pages.Menu:
			
			GUI.DrawTexture(WholeScreenRect,MenuBGText);
				
				GUI.DrawTexture(firstBtnRect,PlayText);
				GUI.DrawTexture(secondBtnRect,LeaderBoardText);
				GUI.DrawTexture(thirdBtnRect,CreditsText);
				GUI.DrawTexture(fourthBtnRect,QuitText);
			
			break;
		case Pages.HowTo:
			
			GUI.DrawTexture(WholeScreenRect,HowToBGText);
				
				GUI.DrawTexture(fourthBtnRect,BackText);

			
			break;
		case Pages.Play:
			
			GUI.DrawTexture(WholeScreenRect,MenuBGText);
				

				GUI.DrawTexture(firstBtnRect,NewGameText);
				
				GUI.DrawTexture(thirdBtnRect,PracticeText);
					
				GUI.DrawTexture(secondBtnRect,HowToText);
				
				GUI.DrawTexture(fourthBtnRect,BlackBackText);
				
			
			
			break;
		case Pages.Leaderboard:
			
			GUI.DrawTexture(WholeScreenRect,LeaderboardBGText);

				// Labels are drawn in 800×480 units under this scale. The matrix goes back to
				// identity before the Back button so that button stays in screen pixels.
				GUI.matrix = Matrix4x4.Scale(LabelsScale);
				
				for (int i=0;i<4;i++)
				{
					GUI.Label(LBEntryRect[i],LBEntry[i],TextStyle);
				}
				
				GUI.matrix = Matrix4x4.identity;
				
				GUI.DrawTexture(fourthBtnRect,BackText);

				
			break;
		case Pages.Loading:
			
			GUI.DrawTexture(WholeScreenRect,LoadingBGText);
			
			
			break;
		case Pages.Credits:
			
			GUI.DrawTexture(WholeScreenRect,CreditsBGText);

				GUI.matrix = Matrix4x4.Scale(LabelsScale);
				
				GUI.Label(LBEntryRect[0],"Coding, 2D and 3D assets:\n Alex Sample",SmallTextStyle);
				
				GUI.Label(LBEntryRect[1],"Company Website:\n www.studio.example",SmallTextStyle);
				
				GUI.Label(LBEntryRect[2],"Background created with:\n SpaceScape (v0.3)",SmallTextStyle);
				
				GUI.Label(LBEntryRect[3],"INFO and BUGS:\n alex.sample@studio.example",SmallTextStyle);
				
				GUI.matrix = Matrix4x4.identity;
				
				GUI.DrawTexture(fourthBtnRect,BackText);

			
			break;
		case Pages.Practice:
			
			GUI.DrawTexture(WholeScreenRect,PracticeBGText);
			
				GUI.matrix = Matrix4x4.Scale(LabelsScale);
				
				GUI.DrawTexture(UpButtonRect,UpButtonText);
				
				// LevelToPractice must stay within 0..9 to index the ten practice textures.
				GUI.DrawTexture(PracticeLevelRect,PracticeLevel[LevelToPractice]);
				
				GUI.DrawTexture(DownButtonRect,DownButtonText);
			
				GUI.Label(PracticeLabelRect,"LEVEL:",TextStyle);
				
				GUI.Label(CharRect,(LevelToPractice+1).ToString(),TextStyle);
		
				GUI.matrix = Matrix4x4.identity;
			
				GUI.DrawTexture(fourthBtnRect,GreyPlayText);
				
				GUI.DrawTexture(bottomLeftBtnRect,BackText);

			
			break;
			
		}
	}
	
	void PageMenuHelper()
	{
		// A touch that ends this frame is handled and returns early. A touch in any other phase
		// falls through to the mouse-release check below.
		if (Input.touchCount > 0)
		{
			//Reads Touch phase
		    Touch touch0 = Input.GetTouch(0);
		    switch(touch0.phase)
		        {

		        case TouchPhase.Ended:
			
					if (firstBtnRect.Contains(mouse))
					{
						pages = Pages.Play;
					}
					if (secondBtnRect.Contains(mouse))
					{
						pages = Pages.Leaderboard;
					}
					if (thirdBtnRect.Contains(mouse))
					{
						pages = Pages.Credits;
					}
					if (fourthBtnRect.Contains(mouse))
					{
						Application.Quit();
					}
			
				return;
		        }
		}	
		if (Input.GetMouseButtonUp(0))
		{
			if (firstBtnRect.Contains(mouse))
			{
				pages = Pages.Play;
			}
			if (secondBtnRect.Contains(mouse))
			{
				pages = Pages.Leaderboard;
			}
			if (thirdBtnRect.Contains(mouse))
			{
				pages = Pages.Credits;
			}
			if (fourthBtnRect.Contains(mouse))
			{
				Application.Quit();
			}
			return;
		}

			
	}
	
	/// <summary>
	/// Handles both the leaderboard and credits pages, whose only control is Back in the fourth
	/// slot, leading to Menu.
	/// </summary>
	void PageLeaderboardHelper()
	{
		if (Input.touchCount > 0)
		{
			//Reads Touch phase
		    Touch touch0 = Input.GetTouch(0);
		    switch(touch0.phase)
		        {

		        case TouchPhase.Ended:
			
					if (fourthBtnRect.Contains(mouse))
					{
						pages = Pages.Menu;
					}
				return;
		        }
		}	
		if (Input.GetMouseButtonUp(0))
		{
			if (fourthBtnRect.Contains(mouse))
			{
				pages = Pages.Menu;
			}
			return;
		}

			
	}
	
	void PagePlayHelper()
	{
		if (Input.touchCount > 0)
		{
			//Reads Touch phase
		    Touch touch0 = Input.GetTouch(0);
		    switch(touch0.phase)
		        {

		        case TouchPhase.Ended:
			
				if (firstBtnRect.Contains(mouse))
				{
					pages = Pages.Loading;
					// New Game leaves GameState.practiceLevel as it is, which is −1 after
					// ResetParameters.
					Application.LoadLevel("demo");
				}
				if (thirdBtnRect.Contains(mouse))
				{
					pages = Pages.Practice;
				}
				if (secondBtnRect.Contains(mouse))
				{
					pages = Pages.HowTo; 
				}
				if (fourthBtnRect.Contains(mouse))
				{
					pages = Pages.Menu;
				}
		        return;
		        }
		}	
		if (Input.GetMouseButtonUp(0))
		{
			if (firstBtnRect.Contains(mouse))
			{
				pages = Pages.Loading;
				Application.LoadLevel("demo");
			}
			if (thirdBtnRect.Contains(mouse))
			{
				pages = Pages.Practice;
			}
			if (secondBtnRect.Contains(mouse))
			{
				pages = Pages.HowTo; 
			}
			if (fourthBtnRect.Contains(mouse))
			{
				pages = Pages.Menu;
			}
			return;
		}
	}
	
	/// <summary>
	/// Back leads to the Play page, from which How To is opened, not to Menu.
	/// </summary>
	void PageHowToHelper()
	{
		if (Input.touchCount > 0)
		{
			//Reads Touch phase
		    Touch touch0 = Input.GetTouch(0);
		    switch(touch0.phase)
		        {

		        case TouchPhase.Ended:
			
					if (fourthBtnRect.Contains(mouse))
					{
						pages = Pages.Play;
					}
				return;
		        }
		}	
		if (Input.GetMouseButtonUp(0))
		{
			if (fourthBtnRect.Contains(mouse))
			{
				pages = Pages.Play;
			}
			return;
		}

			
	}
	
	/// <summary>
	/// Up and Down are in reference units, so ScaleRect maps them to screen pixels before testing.
	/// Back and Play use the screen-space rects they are drawn with. Back also resets the selection
	/// to the first level.
	/// </summary>
	void PagePracticeHelper()
	{
		if (Input.touchCount > 0)
		{
			//Reads Touch phase
		    Touch touch0 = Input.GetTouch(0);
		    switch(touch0.phase)
		        {

		        case TouchPhase.Ended:
			
				if (bottomLeftBtnRect.Contains(mouse))
				{
					LevelToPractice = 0;
					pages = Pages.Play;
				}
				
				// At 1600×960, dy = 6, so UpButtonRect starts at (620, 183.6) in reference units
				// and is tested at (1240, 367.2).
				if (ScaleRect(UpButtonRect).Contains(mouse))
				{
					UpButtonHelper();
				}
				if (ScaleRect(DownButtonRect).Contains(mouse))
				{
					DownButtonHelper();
				}
				
				if (fourthBtnRect.Contains(mouse))
				{
					pages = Pages.Loading;
					GoToLevel();
				}
				
		        return;
		        }
		}	
		if (Input.GetMouseButtonUp(0))
		{
			if (bottomLeftBtnRect.Contains(mouse))
			{
				LevelToPractice = 0;
				pages = Pages.Play;
			}
			
			if (ScaleRect(UpButtonRect).Contains(mouse))
			{
				UpButtonHelper();
			}
			if (ScaleRect(DownButtonRect).Contains(mouse))
			{
				DownButtonHelper();
			}
			
			if (fourthBtnRect.Contains(mouse))
			{
				pages = Pages.Loading;
				GoToLevel();
			}
			return;
		}
	}
	
	void GoToLevel()
	{
		// Selection index 0 becomes practice level 1.
		GameState.practiceLevel = LevelToPractice+1;
		Application.LoadLevel("demo");
		
	}
	

	void UpButtonHelper()
	{
		// Steps forward and wraps from the tenth level to the first: 9 → 0, otherwise +1.
		if (LevelToPractice==9)
		{
			LevelToPractice = 0;
			return;
		}
		
		LevelToPractice ++;
	}
	
	void DownButtonHelper()
	{
		// Steps back and wraps from the first level to the tenth: 0 → 9, otherwise −1.
		if (LevelToPractice==0)
		{
			LevelToPractice = 9;
			return;
		}
		
		LevelToPractice --;
	}
	
	void ConfirmExitHelper()
	{
		if (Input.touchCount > 0)
		{
			//Reads Touch phase
		    Touch touch0 = Input.GetTouch(0);
		    switch(touch0.phase)
		        {

		        case TouchPhase.Ended:
					
					if (fourthBtnRect.Contains(mouse))
					{
						pages = Pages.Menu;
					}
					if (bottomLeftBtnRect.Contains(mouse))
					{
						Application.LoadLevel("StartGUI");
					}
				return;
		        }
		}	
		if (Input.GetMouseButtonUp(0))
		{
			if (fourthBtnRect.Contains(mouse))
			{
				pages = Pages.Menu;
			}
			if (bottomLeftBtnRect.Contains(mouse))
			{
				Application.LoadLevel("StartGUI");
			}
			return;
		}
	}
	
	/// <summary>
	/// Maps a rect from 800×480 reference units to screen pixels with the same ratios as
	/// LabelsScale; at 1600×960 every value doubles.
	/// </summary>
	private Rect ScaleRect(Rect myRect)
	{
		float NRatiox = Screen.width/800.0f;
		float NRatioy = Screen.height/480.0f;
		
		return new Rect(NRatiox*myRect.x,NRatioy*myRect.y,NRatiox*myRect.width,NRatioy*myRect.height);
	}
	
}
