using UnityEngine;

// What every screen that runs a battle (or tests its grammar) shares: the players, the camera,
// pausing, and the battle's steps each mode answers in its own way.
public abstract class GameBaseController : MonoBehaviour
{
    public static GameBaseController Instance;

    public PersonController[] Players;
    public CameraController CameraController;
    public bool Paused;
    public bool WasUpdateMultiplayerWinLoseType;
    // Set for the battle; the keyboard and gamepad navigation reads it.
    public bool KeyboardNavigationDisabled;

    protected void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Paused = !Paused;
        }
        if (KeyboardNavigationDisabled && OSInputController.Instance)
            OSInputController.Instance.KeyboardNavigationEnabled = false;
    }

    // Whose turn it is (0 left, 1 right).
    public virtual int GetCurrentPlayerIndex()
    {
        return 0;
    }

    // The battle scene has loaded its dialogue, roles and atoms.
    public virtual void OnSceneLoaded()
    {
    }

    public void DisableKeyboardNavigation()
    {
        KeyboardNavigationDisabled = true;
    }

    public abstract void OnFailFinished();
    public abstract void OnGameSentenceFinished(int playerIndex);
    public abstract void OnGameSentencePointsInflicted(int playerIndex);
    public abstract void NextRound();
    public abstract void OnTimerDone();
    public abstract void OnHandButton(int index);
    public abstract void OnGameFinished();
    public abstract bool OnCloudButton(int index);
    public abstract void OnPassed(int playerIndex);
    public abstract void OnTeaDrinking();
    public abstract void AddToActiveSentence(int playerIndex, string toAdd, NextTurnTypingListener typingListener);
}
