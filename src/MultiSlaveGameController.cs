// The online battle's side that follows the master.
public class MultiSlaveGameController : GameController
{
}
