using Steamworks;

// What the game asks of the Steam client.
public static class OSSteamController
{
	// Opens the Steam overlay on the game's stats and leaderboards.
	public static void ShowScore()
	{
		if (SteamManager.Initialized)
			SteamFriends.ActivateGameOverlay("Stats");
	}
}
