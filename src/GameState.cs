using System.Collections.Generic;
using System.IO;
using UnityEngine;

// The player's saved progress: kept in a file under Application.persistentDataPath and read back on start.
public class GameState : MonoBehaviour
{
	public class GameData
	{
		public bool TutorialPrompted;
		public Dictionary<string, float> GentelmanTournamentTime = new Dictionary<string, float>();
		public bool TwitchEnabled;
		public string TwitchChannel = "";
		// The scores of the online battles played: 1 for a win, 0 for a loss.
		public List<int> MultiScores = new List<int>();
	}

	private static GameState _Instance = null;
	public static GameState Instance
	{
		get
		{
			if (_Instance == null)
			{
				GameObject go = new GameObject("GameState");
				_Instance = go.AddComponent<GameState>();
				DontDestroyOnLoad(go);
			}
			return _Instance;
		}
	}

	public GameData Data;

	private static readonly System.Text.Json.JsonSerializerOptions JsonOptions = new System.Text.Json.JsonSerializerOptions { IncludeFields = true };

	private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "GameState.json"); } }

	public GameData GetData()
	{
		if (Data == null)
		{
			Data = File.Exists(FilePath) ? System.Text.Json.JsonSerializer.Deserialize<GameData>(File.ReadAllText(FilePath), JsonOptions) : new GameData();
		}
		return Data;
	}

	public void Save()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(FilePath, System.Text.Json.JsonSerializer.Serialize(GetData(), JsonOptions));
		Debug.Log("GameState saved");
	}

	void Awake()
	{
		GetData();
	}

	// This is the Steam build (Steam itself may not be running).
	public bool SteamEnabled = true;
	public bool GOGGalaxyEnabled = false;

	// The multiplayer high score: the sum of the online battles' scores.
	public int UpdateCurrentMultiHighScore()
	{
		int sum = 0;
		foreach (int score in GetData().MultiScores)
			sum += score;
		return sum;
	}
}
