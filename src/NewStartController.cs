using UnityEngine;

// The main menu scene's start: the splash at the game's start, then the menu. Sets up the game the
// menu chose, and asks the menu's questions through the confirm box.
public class NewStartController : MonoBehaviour
{
	public static NewStartController Instance;

	public GameObject SplashScreenBackground;
	public float SplashTime = 1f;
	public string TutorialScene = "tutorial";
	public string AdvancedTutorialScene = "tutorialadvanced";

	private static bool SplashShown;
	private float ShownTime;

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		if (!SplashScreenBackground.activeSelf)
			return;
		ShownTime += Time.deltaTime;
		if (SplashShown || ShownTime >= SplashTime)
		{
			SplashShown = true;
			SplashScreenBackground.SetActive(false);
			MainMenuButtonPanel.Get().Ini();
		}
	}

	public void OnPlaySinglePlayer()
	{
		Play(GameSettings.EGameType.SINGLEPLAYER);
	}

	public void OnPlayLocalMultiPlayer()
	{
		Play(GameSettings.EGameType.LOCAL_MULTIPLAYER);
	}

	public void OnPlayMultiPlayer()
	{
		Play(GameSettings.EGameType.MULTIPLAYER);
	}

	private void Play(GameSettings.EGameType gameType)
	{
		GameSettings.Instance.GameType = gameType;
		GameSettings.Instance.Tutorial = false;
	}

	// The tutorial is a single-player battle in its own scene, which the camera's fade-out leads to.
	public void PrepareTutorial(bool advanced)
	{
		Play(GameSettings.EGameType.SINGLEPLAYER);
		GameSettings.Instance.Tutorial = true;
		CameraController.Instance.SceneAfterFadeOut = advanced ? AdvancedTutorialScene : TutorialScene;
	}

	// Asked at the first game start: yes plays the tutorial, no goes on to the selection screen.
	public void ShowTutorialPrompt()
	{
		ConfirmBox.Get().Show(I2.Loc.ScriptLocalization.Get("MainMenu/TUTORIAL_PROMPT"), () =>
		{
			TutorialPrompted();
			PrepareTutorial(false);
			CameraController.Instance.FadeOut();
		}, () =>
		{
			TutorialPrompted();
			GameSettings.Instance.LoadScene("newselection");
		});
	}

	private void TutorialPrompted()
	{
		GameState.Instance.GetData().TutorialPrompted = true;
		GameState.Instance.Save();
	}

	public void Quit()
	{
		ConfirmBox.Get().Show(I2.Loc.ScriptLocalization.Get("MainMenu/QUIT_CONFIRM"), Application.Quit, MainMenuButtonPanel.Get().QuitNotConfirmed);
	}
}
