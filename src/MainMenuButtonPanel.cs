/*
 * Runs the main menu as a state machine over four vertically stacked buttons (indices 0 to 3) and
 * a horizontal panel whose left and right slots are indices 4 and 5. A click in OnClick sets the
 * target State and starts the hands' hit. OnHit then calls SwitchState, which drops the buttons
 * and moves the logo and option panels. 0.75 s later OnFallDownFinished shows the buttons for the
 * new state and calls RiseUp, which relabels and raises them. 0.75 s after that, OnRiseUpFinished
 * reopens input. IgnoreClick and DontMoveHands block clicks and hand movement for the whole
 * transition.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Trollpants.CloudOnce;

public class MainMenuButtonPanel : VerticalButtonPanel 
{
	/// <summary>
	/// STARTSELECTION, STARTTUTORIAL, QUIT and LOADING are exit states: in OnFallDownFinished they
	/// load a scene, fade the camera, quit, or hide every button instead of showing a submenu.
	/// </summary>
	public enum MenuState
	{
		MENUSTARTED,
		SINGLE,
		MULTI,
		MORE,
		SETTINGS,
		TWITCH,
		CREDITS,
		TUTORIAL,
		STATS,
		STARTSELECTION,
		STARTTUTORIAL,
		QUIT,
        LOADING,
	}
	
	/// <summary>
	/// Static, so it outlives this component: the first Awake opens the top-level menu, and later
	/// Awakes reopen the submenu that matches GameSettings.GameType.
	/// </summary>
	private static bool MenuLoaded;
	
	/// <summary>
	/// Slots 0 to 3 are the vertical column and slots 4 and 5 are addressed by OnSelect as the
	/// horizontal panel's left and right entries; Awake writes Index on all six, so all six must be
	/// assigned.
	/// </summary>
	public MainMenuButton[] Buttons = new MainMenuButton[6];
	
	public MainMenuHorizontalButtonPanel HorizontalButtonsPanel;	
	public RectTransform Logo;
	public RectTransform SoundOptions;
	public Button OptionsFullscreenButton;
	public GameObject FullScreenSection;
	public CreditsScreen CreditsPanel;
	public RectTransform TwitchOptions;
	public Button TwitchOptionsToggleButton;

	private float FirstPositionY;
	/// <summary>
	/// Set when a stats click opens an achievements or leaderboard overlay, so that the following
	/// OnHit only resets selection and input instead of replaying the menu transition.
	/// </summary>
	private bool IgnoreOnHit;
    /// <summary>
    /// Cleared in Awake for Windows and macOS players with GOG Galaxy enabled; the stats submenu
    /// then hides button 1 and turns button 2 into the achievements button.
    /// </summary>
    private bool DisplayLeaderboardsAvailable = true;

    /// <summary>
    /// Maintained only by the State setter, which records the state being left.
    /// </summary>
    public MainMenuButtonPanel.MenuState PreviousState;
	private MenuState CurrentState;
	
	public static MainMenuButtonPanel MainMenuButtonPanelInstance = null;

    public static MainMenuButtonPanel Get()
    {
        return MainMenuButtonPanelInstance;
    }

    /// <summary>
    /// The setter ignores same-value writes and never records LOADING as previous. Trace from a
    /// fresh instance (both fields start at MENUSTARTED): set SINGLE gives Previous MENUSTARTED;
    /// set LOADING gives Previous SINGLE; set SINGLE again leaves Previous at SINGLE. So leaving
    /// LOADING keeps the state from before the load.
    /// </summary>
    private MenuState State
    {
        get
        {
            return CurrentState;
        }
        set
        {
            if (CurrentState != value)
            {
                if (PreviousState != CurrentState && CurrentState != MenuState.LOADING)
                {
                    PreviousState = CurrentState;
                }
                Debug.Log("MenuState: " + value);
                CurrentState = value;
            }
        }
    }

	private static bool WasFirstStart;

	/// <summary>
	/// Input starts blocked (IgnoreClick, DontMoveHands) and nothing is selected; the first RiseUp
	/// completion reopens input.
	/// </summary>
	void Awake()
	{
		VerticalButtonPanel.Instance = this;
		MainMenuButtonPanelInstance = this;
		
		SelectedIndex = -1;
		IgnoreClick = true;
		DontMoveHands = true;
       
		if (FullScreenSection && Application.isMobilePlatform)
		{
			FullScreenSection.SetActive(false);
		}     

        // On desktop players with GOG Galaxy enabled, the stats submenu drops the leaderboard
        // entry.
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            if (GameState.Instance.GOGGalaxyEnabled)
            {
                DisplayLeaderboardsAvailable = false;
            }
        }
       
        Buttons[0].Index = 0;
		Buttons[1].Index = 1;
		Buttons[2].Index = 2;
		Buttons[3].Index = 3;
		Buttons[4].Index = 4;
		Buttons[5].Index = 5;
		
		// A fresh instance already has CurrentState MENUSTARTED, so this assignment changes
		// nothing and logs nothing. It matters only as the first-load branch.
		if (!MenuLoaded)
		{
			State = MenuState.MENUSTARTED;
			MenuLoaded = true;

            // On the first macOS fullscreen start, the player is switched to the last entry of
            // Screen.resolutions.
            if (Application.platform == RuntimePlatform.OSXPlayer && Screen.fullScreen)
            {
                Resolution[] resolutions = Screen.resolutions;

                if (resolutions != null && resolutions.Length > 0)
                {
                    Screen.SetResolution(resolutions[resolutions.Length - 1].width, resolutions[resolutions.Length - 1].height, true);
                }
            }
		}
		else
		{
			// Returning from a game reopens the submenu for the mode that was played; a GameType
			// not listed leaves the top-level menu.
			switch (GameSettings.Instance.GameType)
			{	
			case GameSettings.EGameType.SINGLEPLAYER: State = MenuState.SINGLE; break;
			case GameSettings.EGameType.LOCAL_MULTIPLAYER: State = MenuState.MULTI; break;
			case GameSettings.EGameType.MULTIPLAYER: State = MenuState.MULTI; break;
			}
		}	

		FirstPositionY = Buttons[0].gameObject.transform.localPosition.y;
		
		WasFirstStart = true;


	}
	
	/// <summary>
	/// Clears both static references so Get returns null once this panel is gone.
	/// </summary>
	void OnDestroy()
	{
		VerticalButtonPanel.Instance = null;
		MainMenuButtonPanelInstance = null;
	}
	
	/// <summary>
	/// Hides the base Update but calls it first, then maps Cancel/Escape onto button 3, which is
	/// Back in every submenu.
	/// </summary>
	protected new void Update()
	{
		base.Update();
		
		if (OSInputController.Instance.IsCancel() || OSInputController.Instance.IsEscape())
		{
			// if no confirm panel was closed
			if (!GameSettings.TryCloseConfirmBox())
			{
				// Button 3 is selected and then clicked, so the hands move to it before the click,
				// as they would for a pointer.
				if (Buttons[3].CanOnClick)
				{
					// At the top level only Escape acts. On desktop button 3 is Quit; on mobile it
					// is Credits, so the code jumps straight to QUIT via SwitchState, without a
					// hit or a click, unless a loading screen is up.
					if (State != MenuState.MENUSTARTED)
					{
						OSInputController.Instance.UpdateEscape();
						OnSelect(3);
						OnClick(3);
					}
					else if (OSInputController.Instance.IsEscape())
					{
						if (!Application.isMobilePlatform)
						{
							OSInputController.Instance.UpdateEscape();
							OnSelect(3);
							OnClick(3);
						}
						else if (!LoadingScreen.IsVisible)
						{
							OSInputController.Instance.UpdateEscape();
							State = MenuState.QUIT;
							
							SwitchState(State, ClickedButton);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Re-enables all six buttons, then labels only the buttons that OnFallDownFinished leaves
	/// visible for the current state; LOADING labels none.
	/// </summary>
	private void SetButtonsTexts()
	{
		for (int i = 0; i < Buttons.Length; ++i)
		{
			Buttons[i].SetInteractable(true);
		}
			
		switch (State)
		{
		case MenuState.MENUSTARTED:
			Buttons[0].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/SINGLEPLAYER"), GameSettings.Instance.Icons["IconSingleplayer"]);
			Buttons[1].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/MULTIPLAYER"), GameSettings.Instance.Icons["IconMultiplayer"]);
			if (!Application.isMobilePlatform)
			{
				Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/QUIT"), GameSettings.Instance.Icons["IconQuit"]);
			}
			else
			{
				Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/CREDITS"), GameSettings.Instance.Icons["IconCredits"]);
			}

            // True for a Linux player without Steam. Together with the Mac App Store check, this
            // flag puts Settings on column button 2 instead of the horizontal panel; the same test
            // appears in OnClick and OnFallDownFinished and must stay in step.
            bool App_Is_Epic_Win64 = Application.platform == RuntimePlatform.LinuxPlayer && !GameState.Instance.SteamEnabled;

			if (!GameSettings.Instance.IsMacAppStore() && !App_Is_Epic_Win64)
			{
				HorizontalButtonsPanel.Left.SetIcon(GameSettings.Instance.Icons["IconSettings2"]);
				// Android shows the Google Play stats icon on the right slot; other platforms use
				// the generic one.
				HorizontalButtonsPanel.Right.SetIcon(GameSettings.Instance.Icons[Application.platform == RuntimePlatform.Android ? "IconGoogleStats" : "IconStats"]);
			}
			else
			{
				Buttons[2].SetTextAndIcon("Options", GameSettings.Instance.Icons["IconSettings2"]);
			}

            break;

		case MenuState.SINGLE:
			Buttons[0].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/PRACTICE"), GameSettings.Instance.Icons["IconPractice"]);
			Buttons[1].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/QUICKPLAY"), GameSettings.Instance.Icons["IconInstant"]);
			Buttons[2].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/STORYMODE"), GameSettings.Instance.Icons["IconTurnament"]);
			Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/BACK"), GameSettings.Instance.Icons["IconBack"]);
			break;

		case MenuState.MORE:
			Buttons[0].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/TWITCH_SETTINGS"), GameSettings.Instance.Icons["IconTwitch"]);
			Buttons[1].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/SETTINGS"), GameSettings.Instance.Icons["IconSettings"]);
			Buttons[2].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/CREDITS"), GameSettings.Instance.Icons["IconCredits"]);
			Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/BACK"), GameSettings.Instance.Icons["IconBack"]);
			break;

		// The three layouts match OnClick: on Android or with leaderboards available, button 1
		// means achievements and button 2 means leaderboard; otherwise only button 2 is shown, and
		// it means achievements.
		case MenuState.STATS:
			if (Application.platform == RuntimePlatform.Android)
			{
				Buttons[1].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/ACHIEVEMENTS"), GameSettings.Instance.Icons["IconAchievementsGooglePlay"]);
				Buttons[2].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/LEADERBOARD"), GameSettings.Instance.Icons["IconLeaderboardGooglePlay"]);
			}
			else if (DisplayLeaderboardsAvailable)
			{
				Buttons[1].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/ACHIEVEMENTS"), GameSettings.Instance.Icons["IconAchievements"]);
				Buttons[2].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/LEADERBOARD"), GameSettings.Instance.Icons["IconLeaderboard"]);
			}
			else
			{
				Buttons[2].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/ACHIEVEMENTS"), GameSettings.Instance.Icons["IconAchievements"]);
			}
			Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/BACK"), GameSettings.Instance.Icons["IconBack"]);
			break;

		case MenuState.TUTORIAL:
			Buttons[1].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/PRACTICE_BASIC"), GameSettings.Instance.Icons["IconPractice"]);
			Buttons[2].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/PRACTICE_ADVANCED"), GameSettings.Instance.Icons["IconPractice"]);
			Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/BACK"), GameSettings.Instance.Icons["IconBack"]);
			break;

		case MenuState.MULTI:
			Buttons[1].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/LOCAL_MULTI"), GameSettings.Instance.Icons["IconLocalMulti"]);
			Buttons[2].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/ONLINE_MULTI"), GameSettings.Instance.Icons["IconOnline"]);
			Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/BACK"), GameSettings.Instance.Icons["IconBack"]);
			break;

		case MenuState.SETTINGS:
		case MenuState.TWITCH:
			Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/BACK"), GameSettings.Instance.Icons["IconBack"]);
			break;

		case MenuState.CREDITS:
			Buttons[3].SetTextAndIcon(I2.Loc.ScriptLocalization.Get("MainMenu/BACK"), GameSettings.Instance.Icons["IconBack"]);
			break;

		case MenuState.LOADING:
			break;
		}
	}
	
	/// <summary>
	/// Only the four column buttons and the horizontal panel are set up under the camera. Both
	/// option panels start hidden until SETTINGS or TWITCH brings them in.
	/// </summary>
	void Start()
	{
        for (int i = 0; i < 4; ++i)
        {
            Buttons[i].SetupUnderCamera();
        }

        HorizontalButtonsPanel.SetupUnderCamera();
		SoundOptions.gameObject.SetActive(false);
		TwitchOptions.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// With a loading screen visible, the camera fades in (or the loading screen is prepared to
	/// hide) and the first rise animation is skipped. Otherwise OnFallDownFinished is called
	/// directly to raise the buttons for the current state.
	/// </summary>
	public void Ini()
	{
		bool animate = true;
		
		
		CameraController cameraSettings = Camera.main.GetComponent<CameraController>();

		if (cameraSettings)
		{
			if (LoadingScreen.IsVisible)
			{
				cameraSettings.FadeIn( 0);				
					
				animate = false;
			}
		}
		else
		{
			if (LoadingScreen.IsVisible)
			{
				LoadingScreen.Instance.PrepareToHide();
				
				animate = false;
			}
		}
			
		
		if (animate)
		{
			OnFallDownFinished();
			
			LeanTween.moveY(Logo, 70, 0.4f);
			
		}
	}
	
	public void UpdatePlayerDescScoreText()
	{
		GameState.Instance.UpdateCurrentMultiHighScore();
	}

	/// <summary>
	/// Runs delayed by Hands.HitDuration from a stats click. It signs in to CloudOnce when that
	/// component is enabled and then opens the multiplayer scores overlay if signed in. It also
	/// shows the Steam scores when Steam is enabled and initialised, so both can open.
	/// </summary>
	public void ShowLeaderboards()
	{
		Debug.Log("ShowLeaderboards()");

        if(GameState.Instance)
		{
			Trollpants.CloudOnce.QuickStart.InitializeCloudOnce cloud = GameState.Instance.GetComponent<Trollpants.CloudOnce.QuickStart.InitializeCloudOnce>();

			if (cloud && cloud.enabled)
			{
				if (!Cloud.IsSignedIn)
				{
					Cloud.SignIn();
				}

				if (Cloud.IsSignedIn)
				{
					Cloud.Leaderboards.ShowOverlay(CloudIDs.LeaderboardIDs.MultiplayerScores);
				}
			}

            if (GameState.Instance.SteamEnabled && SteamManager.Initialized)
            {
                OSSteamController.ShowScore();
            }
        }

	}
	
	/// <summary>
	/// Only chooses the next State and stores ClickedButton. The animated switch runs later, when
	/// OnHit calls SwitchState. Input stays blocked from here until OnRiseUpFinished, or until
	/// OnHit handles an IgnoreOnHit click.
	/// </summary>
	public override void OnClick(int index)
	{
		if (LoadingScreen.IsVisible)
		{
			return;
		}
		
		if (IgnoreClick)
		{
			return;
		}
		
		ClickedButton = Buttons[index];
		IgnoreClick = true;
		DontMoveHands = true;
		
		Hands.Hit();
		
		switch (State)
		{
		case MenuState.MENUSTARTED:
		{
			switch (index)
			{
			case 0: State = MenuState.SINGLE; break;
			case 1: State = MenuState.MULTI; break;
			// Column button 2 is visible at the top level only in the Mac App Store or
			// Linux-without-Steam layout. Elsewhere this leaves State unchanged, and the hit
			// replays the top-level menu.
			case 2:
			{
                bool App_Is_Epic_Win64 = Application.platform == RuntimePlatform.LinuxPlayer && !GameState.Instance.SteamEnabled;

                if (GameSettings.Instance.IsMacAppStore() || App_Is_Epic_Win64)
				{
					State = MenuState.MORE;
				}

				break;
			}
			case 3:
			{
				if (Application.isMobilePlatform)
				{
					State = MenuState.CREDITS;
				}
				else
				{
					State = MenuState.QUIT;
				}

				break;
			}
			// Index 4 is the horizontal panel's left (settings) slot. Mobile goes straight to
			// SETTINGS, while desktop goes through MORE, where Twitch and Credits also live.
			case 4:
			{
				if (Application.isMobilePlatform)
				{
					State = MenuState.SETTINGS;
				}
				else
				{
					State = MenuState.MORE;
				}

				break;
			}
			case 5:
			{
				State = MenuState.STATS;
				break;
			}
			}
			break;
		}
		case MenuState.SINGLE:
		{
			switch (index)
			{
			case 0:
				State = MenuState.TUTORIAL;
				break;

			case 1:
				// The single-player type must be set before OnPlaySinglePlayer is called.
				GameSettings.Instance.SinglePlayerGameType = GameSettings.ESinglePlayerGameType.INSTANT;
				NewStartController.Instance.OnPlaySinglePlayer();
				State = MenuState.STARTSELECTION;
				break;

			case 2:
				GameSettings.Instance.SinglePlayerGameType = GameSettings.ESinglePlayerGameType.STORY;
				NewStartController.Instance.OnPlaySinglePlayer();
				State = MenuState.STARTSELECTION;
				break;

			case 3:				
				State = MenuState.MENUSTARTED;
				break;
			}
			break;
		}
		case MenuState.MORE:
		{
			switch (index)
			{
			case 0:
				State = MenuState.TWITCH;
				break;

			case 1:
				State = MenuState.SETTINGS;
				break;

			case 2:
				State = MenuState.CREDITS;
				break;

			case 3:				
				State = MenuState.MENUSTARTED;
				break;
			}
			break;
		}
		// Index 0 is hidden here. Index 1 without leaderboards changes nothing, so OnHit replays
		// STATS and the buttons drop and rise again.
		case MenuState.STATS:
		{
			bool shouldShowAchievements = false;
			bool shouldShowLeaderboards = false;

			switch (index)
			{
			case 0:
				break;

			case 1:
				if (DisplayLeaderboardsAvailable)
				{
					shouldShowAchievements = true;
				}
				break;

			case 2:
				if (DisplayLeaderboardsAvailable)
				{
					shouldShowLeaderboards = true;
				}
				else
				{
					shouldShowAchievements = true;
				}
				break;

			case 3:				
				State = MenuState.MENUSTARTED;
				break;
			}

			// The overlay opens after the hit animation, and IgnoreOnHit keeps the menu in STATS,
			// with buttons in place, while it is open.
			if (shouldShowAchievements)
			{
				if (AchieveThat.Get())
				{
					LeanTween.delayedCall(Hands.HitDuration, AchieveThat.Get().Achievements.Display);
				}

				IgnoreOnHit = true;
			}
			else if (shouldShowLeaderboards)
			{
				LeanTween.delayedCall(Hands.HitDuration, ShowLeaderboards);

				IgnoreOnHit = true;
			}

			break;
		}
		case MenuState.TUTORIAL:
		{
			switch (index)
			{
			case 1:
				NewStartController.Instance.PrepareTutorial(false);
				State = MenuState.STARTTUTORIAL;
				break;
			case 2:
				NewStartController.Instance.PrepareTutorial(true);
				State = MenuState.STARTTUTORIAL;
				break;

			case 3:				
				State = MenuState.SINGLE;
				break;
			}
			break;
		}
		case MenuState.MULTI:
		{
			switch (index)
			{
			case 1:
				NewStartController.Instance.OnPlayLocalMultiPlayer();
				State = MenuState.STARTSELECTION;
				break;
				
			case 2:
				NewStartController.Instance.OnPlayMultiPlayer();
				State = MenuState.STARTSELECTION;
				break;
				
			case 3:				
				State = MenuState.MENUSTARTED;
				break;
			}
			break;
		}
		// Cases 0 to 2 point at buttons hidden in SETTINGS. Back returns to where SETTINGS was
		// entered from (the top level on mobile, MORE on desktop) and saves game state.
		case MenuState.SETTINGS:
		{
			switch (index)
			{
			case 0:
				State = MenuState.MENUSTARTED;
				break;
			case 1:
				State = MenuState.MENUSTARTED;
				break;
			case 2:
				State = MenuState.CREDITS;
				break;
			case 3:
				if (Application.isMobilePlatform)
				{
					State = MenuState.MENUSTARTED;
				}
				else
				{
					State = MenuState.MORE;
				}
				
				GameState.Instance.Save();
				break;

			}
			break;
		}
		case MenuState.TWITCH:
		{
			switch (index)
			{

			// Twitch settings are saved before the overall game state.
			case 3:				
				State = MenuState.MORE;
				
				TwitchPanel.Instance.Save();
				GameState.Instance.Save();
				break;
			}
			break;
		}
		case MenuState.CREDITS:
		{
			switch (index)
			{
			case 0:
				State = MenuState.SETTINGS;
				break;
			case 1:
				State = MenuState.SETTINGS;
				break;
			case 2:
				State = MenuState.SETTINGS;
				break;
			// Mirrors how CREDITS is reached: from top-level button 3 on mobile, from MORE on
			// desktop.
			case 3:
				if (Application.isMobilePlatform)
				{
					State = MenuState.MENUSTARTED;
				}
				else
				{
					State = MenuState.MORE;						
				}
				break;
			}
			break;
		}
		}
		
	}
	
	/// <summary>
	/// Must run after the buttons' active flags are set, because it reads activeInHierarchy. It
	/// first resets all four column buttons to automatic navigation.
	/// </summary>
	void UpdateButtonsNavigations()
	{
		Navigation defaultNavigation = new Navigation();
		defaultNavigation.mode = Navigation.Mode.Automatic;

		Buttons[0].navigation = defaultNavigation;
		Buttons[1].navigation = defaultNavigation;
		Buttons[2].navigation = defaultNavigation;
		Buttons[3].navigation = defaultNavigation;

		// In SETTINGS and TWITCH only Back is visible, so pressing Up from it moves into the
		// option panel's control.
		if (State == MenuState.SETTINGS)
		{
			Navigation leaveNav = Buttons[3].navigation;
			leaveNav.mode = Navigation.Mode.Explicit;
			leaveNav.selectOnUp = OptionsFullscreenButton;
			Buttons[3].navigation = leaveNav;
		}
		else if (State == MenuState.TWITCH)
		{
			Navigation leaveNav = Buttons[3].navigation;
			leaveNav.mode = Navigation.Mode.Explicit;
			leaveNav.selectOnUp = TwitchOptionsToggleButton;
			Buttons[3].navigation = leaveNav;
		}
		else
		{
			MainMenuButton firstActiveButton = null;
			MainMenuButton secondActiveButton = null;
			
			MainMenuButton firstActiveButtonForLast = null;
			MainMenuButton lastActiveButton = null;
			
			int activeButtons = 0;

			// Calculate how many buttons are active.
			for (int i = 0; i < 4; ++i)
			{
				MainMenuButton button = Buttons[i];

				if (button.gameObject.activeInHierarchy)
				{
					if (firstActiveButton == null)
					{
						firstActiveButton = button;
					}
					else if (secondActiveButton == null)
					{
						secondActiveButton = button;
					}

					// Once a button has been seen, this always records the previous active button,
					// so it ends as the second-to-last. For MULTI (buttons 1, 2, 3): first=1,
					// second=2, last=3, forLast=2. Button 1 then goes up to 3 and down to 2, and
					// button 3 goes up to 2 and down to 1, wrapping the column.
					if (firstActiveButtonForLast == null || lastActiveButton != null)
					{
						firstActiveButtonForLast = lastActiveButton;
					}

					lastActiveButton = button;

					++activeButtons;
				}
			}

			// Calculate the navigation for those active buttons.
			if (firstActiveButton != null && lastActiveButton != null)
			{
				Navigation newNav = firstActiveButton.navigation;
				newNav.mode = Navigation.Mode.Explicit;
				newNav.selectOnUp = lastActiveButton;
				newNav.selectOnDown = secondActiveButton;
				firstActiveButton.navigation = newNav;

				newNav = lastActiveButton.navigation;
				newNav.mode = Navigation.Mode.Explicit;
				newNav.selectOnUp = firstActiveButtonForLast;
				newNav.selectOnDown = firstActiveButton;
				lastActiveButton.navigation = newNav;
			}

			// Only the top-level desktop layout shows this panel, with buttons 0, 1 and 3. The
			// panel is placed between buttons 1 and 3, overriding button 3's wrap links.
			if (HorizontalButtonsPanel.gameObject.activeInHierarchy)
			{
				Navigation newNav = Buttons[1].navigation;
				newNav.mode = Navigation.Mode.Explicit;
				newNav.selectOnUp = Buttons[0];
				newNav.selectOnDown = HorizontalButtonsPanel.Left;
				Buttons[1].navigation = newNav;

				newNav = Buttons[3].navigation;
				newNav.mode = Navigation.Mode.Explicit;
				newNav.selectOnUp = HorizontalButtonsPanel.Left;
				newNav.selectOnDown = Buttons[0];
				Buttons[3].navigation = newNav;
			}
		}
	}
	
	/// <summary>
	/// Runs 0.75 s after SwitchState, or directly from Ini and QuitNotConfirmed. It shows the
	/// column for the new State and raises it, except in the exit states.
	/// </summary>
	void OnFallDownFinished()
	{
		if (State == MenuState.STARTSELECTION)
		{
			switch (GameSettings.Instance.GameType)
			{
			case GameSettings.EGameType.SINGLEPLAYER:
			case GameSettings.EGameType.LOCAL_MULTIPLAYER:
			case GameSettings.EGameType.MULTIPLAYER:
			
				// Leaving for a game loads the selection scene only once the tutorial has been
				// offered; otherwise the tutorial prompt is shown, and the menu stays down.
				if (GameState.Instance.Data.TutorialPrompted)
				{	
					SceneManager.LoadScene("newselection");
				}
				else
				{
					NewStartController.Instance.ShowTutorialPrompt();
				}
						
				break;
			}
		}
		else if (State == MenuState.MULTI)
		{
			Buttons[0].gameObject.SetActive(false);
			Buttons[1].gameObject.SetActive(true);
			Buttons[2].gameObject.SetActive(true);
			Buttons[3].gameObject.SetActive(true);

			HorizontalButtonsPanel.gameObject.SetActive(false);
			
			RiseUp();
		}
		else if (State == MenuState.STARTTUTORIAL)
		{
			CameraController.Instance.FadeOut();
		}
		else if (State == MenuState.MORE)
		{
			// The Twitch entry is hidden on mobile.
			Buttons[0].gameObject.SetActive(!Application.isMobilePlatform);
			Buttons[1].gameObject.SetActive(true);
			Buttons[2].gameObject.SetActive(true);
			Buttons[3].gameObject.SetActive(true);
			HorizontalButtonsPanel.gameObject.SetActive(false);
			
			RiseUp();
		}
		else if (State == MenuState.STATS)
		{
			Buttons[0].gameObject.SetActive(false);
			Buttons[1].gameObject.SetActive(DisplayLeaderboardsAvailable);
			Buttons[2].gameObject.SetActive(true);
			Buttons[3].gameObject.SetActive(true);
			HorizontalButtonsPanel.gameObject.SetActive(false);
			
			RiseUp();
		}
		else if (State == MenuState.TUTORIAL)
		{
			Buttons[0].gameObject.SetActive(false);
			Buttons[1].gameObject.SetActive(true);
			Buttons[2].gameObject.SetActive(true);
			Buttons[3].gameObject.SetActive(true);
			HorizontalButtonsPanel.gameObject.SetActive(false);
			
			RiseUp();
		}
		else if (State == MenuState.SETTINGS)
		{
			Buttons[0].gameObject.SetActive(false);
			Buttons[1].gameObject.SetActive(false);
			Buttons[2].gameObject.SetActive(false);
			Buttons[3].gameObject.SetActive(true);
			HorizontalButtonsPanel.gameObject.SetActive(false);
			
			SoundOptions.gameObject.SetActive(true);
			// Slides the sound options into view; SwitchState slides them out to y 400.
			LeanTween.moveY(SoundOptions, 30, 0.4f);
			
			RiseUp();
		}
		else if (State == MenuState.TWITCH)
		{
			Buttons[0].gameObject.SetActive(false);
			Buttons[1].gameObject.SetActive(false);
			Buttons[2].gameObject.SetActive(false);
			Buttons[3].gameObject.SetActive(true);
			HorizontalButtonsPanel.gameObject.SetActive(false);
			
			TwitchOptions.gameObject.SetActive(true);
			LeanTween.moveY(TwitchOptions, 30, 0.4f);
			
			RiseUp();
		}
		else if (State == MenuState.CREDITS)
		{
			Buttons[0].gameObject.SetActive(false);
			Buttons[1].gameObject.SetActive(false);
			Buttons[2].gameObject.SetActive(false);
			Buttons[3].gameObject.SetActive(true);

			HorizontalButtonsPanel.gameObject.SetActive(false);
			
			CreditsPanel.gameObject.SetActive(true);
			
			RiseUp();
		}
        else if (State == MenuState.LOADING)
        {
            Buttons[0].gameObject.SetActive(false);
            Buttons[1].gameObject.SetActive(false);
            Buttons[2].gameObject.SetActive(false);
            Buttons[3].gameObject.SetActive(false);

            HorizontalButtonsPanel.gameObject.SetActive(false);
            RiseUp();
        }
        else if (State == MenuState.QUIT)
        {
            Buttons[0].gameObject.SetActive(false);
            Buttons[1].gameObject.SetActive(false);
            Buttons[2].gameObject.SetActive(false);
            Buttons[3].gameObject.SetActive(false);

            HorizontalButtonsPanel.gameObject.SetActive(false);

            // No RiseUp runs here, so input stays blocked. If quitting is declined,
            // QuitNotConfirmed rebuilds the top-level menu.
            NewStartController.Instance.Quit();
        }
		else if (State == MenuState.MENUSTARTED)
		{
			Buttons[0].gameObject.SetActive(true);
			Buttons[1].gameObject.SetActive(true);
			Buttons[3].gameObject.SetActive(true);

            bool App_Is_Epic_Win64 = Application.platform == RuntimePlatform.LinuxPlayer && !GameState.Instance.SteamEnabled;

            // Settings live either in the horizontal panel or on column button 2, never both.
            if (!GameSettings.Instance.IsMacAppStore() && !App_Is_Epic_Win64)
			{
				Buttons[2].gameObject.SetActive(false);
				HorizontalButtonsPanel.gameObject.SetActive(true);
			}
			else
			{
				Buttons[2].gameObject.SetActive(true);
				HorizontalButtonsPanel.gameObject.SetActive(false);
			}
			
			RiseUp();
		}
		else
		{
			Buttons[0].gameObject.SetActive(true);
			Buttons[1].gameObject.SetActive(true);
			Buttons[2].gameObject.SetActive(true);
			Buttons[3].gameObject.SetActive(true);
			HorizontalButtonsPanel.gameObject.SetActive(false);

			RiseUp();
		}

		UpdateButtonsNavigations();
	}
	
	/// <summary>
	/// Clears the EventSystem selection and SelectedIndex before relabelling, so the hands show
	/// only for a selection made during the rise. The buttons rise top to bottom 0.1 s apart, the
	/// reverse of SwitchState's order.
	/// </summary>
	private void RiseUp()
	{
        if (State != MenuState.LOADING)
        {
            SoundManager.Instance.PlayMenuSound("SlideInBig");
        }

		// Clear selection
		GameObject EventSystemGO = GameObject.Find("EventSystem");
		// Depends on a scene object named exactly EventSystem; OnSelect, OnDeselect and OnHit look
		// it up the same way.
		EventSystemGO.GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(null);
		SelectedIndex = -1;

		SetButtonsTexts();

		Buttons[0].GetUp(0f);
		Buttons[1].GetUp(0.1f);
		Buttons[2].GetUp(0.2f);
		Buttons[3].GetUp(0.3f);
		
		HorizontalButtonsPanel.GetUp(0.2f);
		
		// 0.75 s allows the last button's 0.3 s delay plus its rise before input reopens.
		LeanTween.delayedCall(0.75f, OnRiseUpFinished);
		
	}
	
	/// <summary>
	/// OnSelect still updates SelectedIndex while the hands are frozen, so a button picked during
	/// the rise gets the hands when the rise ends.
	/// </summary>
	private void OnRiseUpFinished()
	{
		
		IgnoreClick = false;
		DontMoveHands = false;
		
		if (SelectedIndex != -1)
		{
			LeanTween.moveLocalY(this.Hands.gameObject, Buttons[SelectedIndex].gameObject.transform.localPosition.y - 10, 0.1f);	
			
			Hands.Show(Buttons[SelectedIndex].gameObject);
		}
		
		OSInputController.Instance.OnNewButtonsShow();
	}

	/// <summary>
	/// A repeat of the current index does nothing. fromSelect marks calls that come from the
	/// EventSystem's own selection, so it is not set again. The hands sit 10 units below the
	/// target. Slots 4 and 5 take the horizontal panel's height and the left or right hand display.
	/// </summary>
	public override void OnSelect(int index, bool fromSelect = false)
	{
        if (GameSettings.Instance.ShowOtherLogs)
        {
            Debug.LogError("OnSelect " + index);
        }
		
		if (LoadingScreen.IsVisible)
		{
			return;
		}
		
		if (index != SelectedIndex)
		{
			SelectedIndex = index;

			if (!fromSelect)
			{
				GameObject EventSystemGO = GameObject.Find("EventSystem");
				EventSystemGO.GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(Buttons[index].gameObject);
			}
			
			if (!DontMoveHands)
			{
				if (index == 4)
				{
					MainMenuHands.Instance.ShowLeft(Buttons[index].gameObject);
					LeanTween.moveLocalY(this.Hands.gameObject, HorizontalButtonsPanel.gameObject.transform.localPosition.y - 10, 0.1f);	
					
				}
				else if (index == 5)
				{
					MainMenuHands.Instance.ShowRight(Buttons[index].gameObject);
					LeanTween.moveLocalY(this.Hands.gameObject, HorizontalButtonsPanel.gameObject.transform.localPosition.y - 10, 0.1f);	
				}
				else
				{
					MainMenuHands.Instance.Show(Buttons[index].gameObject);
					LeanTween.moveLocalY(this.Hands.gameObject, Buttons[index].gameObject.transform.localPosition.y - 10, 0.1f);	
				}
			}
		}
	}
	
	/// <summary>
	/// Keeps the EventSystem selection while OSInputController reports digital navigation, so
	/// keyboard or pad focus survives; otherwise it clears it.
	/// </summary>
	public override void OnDeselect(int index)
	{
		if (LoadingScreen.IsVisible)
		{
			return;
		}
		
		SelectedIndex = -1;
		
		if (!DontMoveHands)
		{
			MainMenuHands.Instance.Hide();
		}
		
		GameObject EventSystemGO = GameObject.Find("EventSystem");
		if (!OSInputController.Instance || !OSInputController.Instance.IsDigitalNavigationActive)
		{
			EventSystemGO.GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(null);
		}
	}
	
	/// <summary>
	/// After an overlay click this restores what OnRiseUpFinished would, without animation.
	/// Otherwise it runs the transition to the State that OnClick already set, so the State
	/// assignment inside SwitchState is a no-op.
	/// </summary>
	public override void OnHit()
	{
		if (LoadingScreen.IsVisible)
		{
			return;
		}
		
		if (IgnoreOnHit)
		{
			IgnoreOnHit = false;
			
			GameObject EventSystemGO = GameObject.Find("EventSystem");
			EventSystemGO.GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(null);
			SelectedIndex = -1;
			IgnoreClick = false;
			DontMoveHands = false;
		}
		else
		{
			SwitchState(State, ClickedButton);
		}
	}

	/// <summary>
	/// Buttons fall bottom to top, 0.1 s apart. The logo leaves (y 300) for panel and exit states
	/// and returns to y 70 otherwise. Every option panel that is not the destination slides to y
	/// 400 and is deactivated when its tween completes.
	/// </summary>
	public void SwitchState(MenuState newState, MainMenuButton clickedButton = null)
	{
		if (State != newState)
		{
			State = newState;
		}
		
		if (ShakeCurve != null)
		{
			LeanTween.rotateZ(this.gameObject, 5, 0.25f).setEase(ShakeCurve);
		}
		
		if(clickedButton)
		{	
			clickedButton.Shrink();
		}
		
		Buttons[3].FallDown(0f);
		Buttons[2].FallDown(0.1f);
		Buttons[1].FallDown(0.2f);
		Buttons[0].FallDown(0.3f);

		HorizontalButtonsPanel.FallDown(0.2f);

		if (State == MenuState.STARTSELECTION || State == MenuState.SETTINGS || State == MenuState.TWITCH || State == MenuState.CREDITS || State == MenuState.LOADING)
		{
			LeanTween.moveY(Logo, 300, 0.4f);
		}
		else
		{
			LeanTween.moveY(Logo, 70, 0.4f);
		}
		
		if (State != MenuState.SETTINGS)
		{
			LeanTween.moveY(SoundOptions, 400, 0.4f).setOnComplete( ()=>
			{
				SoundOptions.gameObject.SetActive(false);
			});
		}
		
		if (State != MenuState.TWITCH)
		{
			LeanTween.moveY(TwitchOptions, 400, 0.4f).setOnComplete( ()=>
				{
					TwitchOptions.gameObject.SetActive(false);
				});
		}
		if (State != MenuState.CREDITS)
		{
			if (CreditsPanel.gameObject.activeInHierarchy)
			{
				CreditsPanel.FadeOut();
			}
		}
		
		// Same 0.75 s as RiseUp, covering the 0.3 s stagger plus the fall.
		LeanTween.delayedCall(0.75f, OnFallDownFinished);
	}
	
	public override void OnHitFinished()
	{
		SoundManager.Instance.PlayMenuSound("FallDownBig");
		Hands.Hide();
	}

	/// <summary>
	/// Reached when quitting is declined. The QUIT branch already hid the buttons, so the fall is
	/// skipped and the top-level menu is raised directly; the setter records QUIT as PreviousState.
	/// </summary>
	public void QuitNotConfirmed()
	{
		State = MenuState.MENUSTARTED;

		OnFallDownFinished();
	}


	/// <summary>
	/// Covers all six slots, including the horizontal panel's entries; SetButtonsTexts re-enables
	/// them all on every rise.
	/// </summary>
	public void EnableButtons(bool enable)
	{
		for (int i = 0; i < Buttons.Length; ++i)
		{
			Buttons[i].SetInteractable(enable);
		}
	}
}
