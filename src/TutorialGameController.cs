// The tutorial: a single-player battle whose panel tells the player what may come next.
public class TutorialGameController : SinglePlayerGameController
{
    protected override void BeginTurn()
    {
        base.BeginTurn();
        if (IsHuman(CurrentPlayer))
            SceneController.Instance.Tutorial.Show("Pick one of: " + AtomManager.Instance.GetNextAtomValidAsString(CurrentPlayer) + "; or Pass");
    }
}
