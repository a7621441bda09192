// The tutorial: a single-player battle.
public class TutorialGameController : SinglePlayerGameController
{
}
