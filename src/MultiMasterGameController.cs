using System.Collections.Generic;

// The online battle's side that deals and decides: it plays the left gentleman, deals each round's board
// and hands and tea's new hands (its own, or at the other side's request), and sends them by atom ID.
public class MultiMasterGameController : GameController
{
    private List<string> Dealt = new List<string>();

    protected override bool IsHuman(int player)
    {
        return player == 0;
    }

    public override void NextRound()
    {
        Dealt.Clear();
        base.NextRound();
        OSNetViewController.Instance.Send("OnDeal", (object)Dealt.ToArray());
    }

    public override void OnTeaDrinking()
    {
        Dealt.Clear();
        base.OnTeaDrinking();
        if (Dealt.Count > 0)
            OSNetViewController.Instance.Send("OnTea", (object)Dealt.ToArray());
    }

    protected override Atom Deal(System.Func<Atom, bool> fits)
    {
        Atom atom = base.Deal(fits);
        Dealt.Add(atom ? atom.ID : "");
        return atom;
    }
}
