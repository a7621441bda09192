using UnityEngine;

// Marks a side's turn: shown while the player with PlayerIndex is on turn.
public class Indicator : MonoBehaviour
{
    public int PlayerIndex;

    private int CurrentPlayer = -1;

    public void OnRoundBegin(int index)
    {
        CurrentPlayer = index;
        gameObject.SetActive(CurrentPlayer == PlayerIndex);
    }

    public void Switch()
    {
        if (CurrentPlayer >= 0)
            OnRoundBegin(1 - CurrentPlayer);
    }

    public void Disable()
    {
        CurrentPlayer = -1;
        gameObject.SetActive(false);
    }
}
