// A battle against the computer, which plays the right gentleman.
public class SinglePlayerGameController : GameController
{
}
