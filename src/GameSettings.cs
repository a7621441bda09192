using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// The choices that carry from the menus into a battle, and the game's settings.
public class GameSettings : MonoBehaviour
{
	private static GameSettings _Instance = null;
	public static GameSettings Instance
	{
		get
		{
			if (_Instance == null)
			{
				GameObject go = new GameObject("GameSettings");
				_Instance = go.AddComponent<GameSettings>();
				DontDestroyOnLoad(go);
			}
			return _Instance;
		}
	}

	public enum EGameType
	{
		SINGLEPLAYER,
		LOCAL_MULTIPLAYER,
		MULTIPLAYER,
	}

	public enum ESinglePlayerGameType
	{
		INSTANT,
		STORY,
	}

	public EGameType GameType = EGameType.SINGLEPLAYER;
	public ESinglePlayerGameType SinglePlayerGameType = ESinglePlayerGameType.INSTANT;

	// GentelmenList row names of the left and the right gentleman.
	public string GentelmanOneId = "John";
	public string GentelmanTwoId = "Margaret";

	// The seconds a turn lasts.
	public int TimerThreshold = 15;

	// The role (0 or 1) the story mode's battle gives the player; -1: none, roles are drawn.
	public int SingleStoryModeRole = -1;
	public bool NewGrammar = true;
	public bool Tutorial;

	// What the win/lose screen shows after a battle.
	public WinLoseController.WinLoseFinalWinner FinalWinner;
	public bool WinLoseRematchReceived;
	public bool WinLoseRandomRematchReceived;
	public bool WinLoseDisconnected;
	public static bool IsFreshRemoteOpponentState;
	public bool StartWithFadeIn;

	public enum EMultiplayerWinLoseType
	{
		NONE,
		WIN,
		LOSE,
		DISCONNECTED,
	}

	public EMultiplayerWinLoseType MultiplayerWinLoseType;

	public bool SnowFlakesEnabled;
	public GameObject SnowFlakesPrefab;

	public bool IsTutorial()
	{
		return Tutorial;
	}

	// Records how the battle ended for this side (the left gentleman's; online, the other side plays the right one):
	// won, lost or the opponent left.
	public void UpdateMultiplayerWinLoseType()
	{
		WinLoseController.WinLoseFinalWinner local = GameType == EGameType.MULTIPLAYER && !PhotonNetwork.isMasterClient ?
			WinLoseController.WinLoseFinalWinner.RIGHT : WinLoseController.WinLoseFinalWinner.LEFT;
		if (WinLoseDisconnected)
			MultiplayerWinLoseType = EMultiplayerWinLoseType.DISCONNECTED;
		else if (FinalWinner == WinLoseController.WinLoseFinalWinner.NONE)
			MultiplayerWinLoseType = EMultiplayerWinLoseType.NONE;
		else
			MultiplayerWinLoseType = FinalWinner == local ? EMultiplayerWinLoseType.WIN : EMultiplayerWinLoseType.LOSE;
	}

	// The online battle's net controller: the scene's "NetController" object (with its PhotonView).
	public GameObject GetNetController()
	{
		return GameObject.Find("NetController");
	}

	public void LoadScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}

	public bool ShowOtherLogs;
	// Set in the Mac App Store's build.
	public bool MacAppStore;

	public bool IsMacAppStore()
	{
		return MacAppStore && Application.platform == RuntimePlatform.OSXPlayer;
	}

	private Dictionary<string, Sprite> _Icons;
	// The menu's icons by name, from Resources/Icons.
	public Dictionary<string, Sprite> Icons
	{
		get
		{
			if (_Icons == null)
			{
				_Icons = new Dictionary<string, Sprite>();
				foreach (Sprite icon in Resources.LoadAll<Sprite>("Icons"))
					_Icons[icon.name] = icon;
			}
			return _Icons;
		}
	}

	// Closes an open confirm box as a "no"; false when none is open.
	public static bool TryCloseConfirmBox()
	{
		ConfirmBox box = ConfirmBox.Get();
		if (!box || !box.gameObject.activeSelf)
			return false;
		box.Close(false);
		return true;
	}
}
