/*
 * Keeps the last awakened instance in a static field so Get can reach its achievements screen,
 * whose Display activates the Screen object.
 */
using UnityEngine;

// The achievements screen of the stats menu.
public class AchieveThat : MonoBehaviour
{
	[System.Serializable]
	public class AchievementsScreen
	{
		public GameObject Screen;

		public void Display()
		{
			Screen.SetActive(true);
		}
	}

	private static AchieveThat Instance;

	public AchievementsScreen Achievements = new AchievementsScreen();

	public static AchieveThat Get()
	{
		return Instance;
	}

	void Awake()
	{
		Instance = this;
	}
}
