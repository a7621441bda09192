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

	public void LoadScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);
	}
}
