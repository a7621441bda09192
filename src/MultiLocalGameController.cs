// A battle of two players at one computer, taking turns at the same screen.
public class MultiLocalGameController : GameController
{
}
