// Told when the text added to a player's sentence has been typed out.
public interface NextTurnTypingListener
{
    void OnTypingFinished();
}
