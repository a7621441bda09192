// Stand-in for Steamworks.NET (the Steam client's API) and its SteamManager script: no Steam client
// runs here, so Steam is never initialized and no overlay opens.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    public static bool Initialized { get { return false; } }
}

namespace Steamworks
{
    public static class SteamFriends
    {
        public static void ActivateGameOverlay(string pchDialog) { Debug.Log("Steam: no client; the " + pchDialog + " overlay is not shown"); }
    }
}
