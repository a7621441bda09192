using UnityEngine;

// The battle's rules, shared by every mode.
public class GameController : GameBaseController
{
    public static GameController GCInstance;

    void Awake()
    {
        Instance = GCInstance = this;
    }

    public override void OnFailFinished() { }
    public override void OnGameSentenceFinished(int playerIndex) { }
    public override void OnGameSentencePointsInflicted(int playerIndex) { }
    public override void NextRound() { }
    public override void OnTimerDone() { }
    public override void OnHandButton(int index) { }
    public override void OnGameFinished() { }
    public override bool OnCloudButton(int index) { return false; }
    public override void OnPassed(int playerIndex) { }
    public override void OnTeaDrinking() { }
    public override void AddToActiveSentence(int playerIndex, string toAdd, NextTurnTypingListener typingListener) { }
}
