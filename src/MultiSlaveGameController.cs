using System.Collections.Generic;

// The online battle's side that follows the master: it plays the right gentleman and never deals; each
// round's board and hands, and tea's new hands, are the atoms the master sent, in the order it drew them.
public class MultiSlaveGameController : GameController
{
    private Queue<string[]> Deals = new Queue<string[]>();
    private Queue<string> Dealt = new Queue<string>();
    private bool WaitingForDeal;
    private bool TeaAsked;

    protected override bool IsHuman(int player)
    {
        return player == 1;
    }

    // A round begins once the master's deal for it has come.
    public override void NextRound()
    {
        WaitingForDeal = Deals.Count == 0;
        if (WaitingForDeal)
            return;
        Dealt = new Queue<string>(Deals.Dequeue());
        base.NextRound();
    }

    public void OnDeal(string[] atoms)
    {
        Deals.Enqueue(atoms);
        if (WaitingForDeal)
            NextRound();
    }

    // Tea here is asked of the master, whose new hand comes back as OnTea.
    public override void OnTeaDrinking()
    {
        if (WaitingForPick && IsHuman(CurrentPlayer))
        {
            TeaAsked = true;
            OSNetViewController.Instance.Send("OnTea", (object)new string[0]);
        }
    }

    // While the new hand this side's tea asked for is on its way, the hand takes no pick; the board does.
    public override void OnHandButton(int index)
    {
        if (!TeaAsked)
            base.OnHandButton(index);
    }

    // The new hand goes to who drank, whatever turn it is now: this side's gentleman when he asked, else the master's.
    public void OnTea(string[] hand)
    {
        Dealt = new Queue<string>(hand);
        DrinkTea(TeaAsked ? 1 : 0);
        TeaAsked = false;
    }

    protected override Atom Deal(System.Func<Atom, bool> fits)
    {
        string id = Dealt.Dequeue();
        return id == "" ? null : AtomManager.Instance.Atoms[id];
    }
}
