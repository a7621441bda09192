// The online battle's side that deals and decides.
public class MultiMasterGameController : GameController
{
}
