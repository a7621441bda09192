// A battle of two players at one computer.
public class MultiLocalGameController : GameController
{
}
