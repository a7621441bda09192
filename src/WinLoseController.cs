using UnityEngine;

// The win/lose screen; a battle leaves its final winner in GameSettings.FinalWinner.
public class WinLoseController : MonoBehaviour
{
    public enum WinLoseFinalWinner
    {
        NONE,
        LEFT,
        RIGHT,
    }
}
