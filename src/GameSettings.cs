using UnityEngine;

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

	// The seconds a turn lasts.
	public int TimerThreshold = 15;
}
