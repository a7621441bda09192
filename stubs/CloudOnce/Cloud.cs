// Stand-in for Trollpants CloudOnce (cloud sign-in service): no cloud service is available here,
// so the player is never signed in and no leaderboard overlay opens.
using UnityEngine;

namespace Trollpants.CloudOnce
{
    public static class Cloud
    {
        public static bool IsSignedIn { get { return false; } }

        public static void SignIn() { Debug.Log("CloudOnce: no cloud service is available; not signed in"); }

        public static class Leaderboards
        {
            public static void ShowOverlay(string id) { Debug.Log("CloudOnce: not signed in; leaderboard " + id + " is not shown"); }
        }
    }

    public static class CloudIDs
    {
        public static class LeaderboardIDs
        {
            public const string MultiplayerScores = "MultiplayerScores";
        }
    }
}

namespace Trollpants.CloudOnce.QuickStart
{
    // The component whose presence (and enabled state) tells the game the cloud service is set up.
    public class InitializeCloudOnce : MonoBehaviour { }
}
