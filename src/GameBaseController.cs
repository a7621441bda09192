using UnityEngine;

// What every screen that runs a battle (or tests its grammar) shares: the players, the camera,
// pausing, and the battle's steps each mode answers in its own way.
public abstract class GameBaseController : MonoBehaviour
{
    public static GameBaseController Instance;

    public PersonController[] Players;
    public CameraController CameraController;
    public bool Paused;

    protected void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Paused = !Paused;
        }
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
