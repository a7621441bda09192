using System.Collections;
using System.Linq;
using UnityEngine;

// A battle against the computer, which plays the right gentleman: a valid atom of the board or its
// hand each turn, a finisher first when one fits, a pass when none does.
public class SinglePlayerGameController : GameController
{
    public float ThinkTime = 1f;

    protected override bool IsHuman(int player)
    {
        return player == 0;
    }

    protected override void BeginTurn()
    {
        base.BeginTurn();
        if (!IsHuman(CurrentPlayer))
            StartCoroutine(ComputerTurn());
    }

    IEnumerator ComputerTurn()
    {
        yield return new WaitForSeconds(ThinkTime);
        yield return new WaitWhile(() => Paused);
        HandButton[] valid = Enumerable.Concat<HandButton>(Board, Players[CurrentPlayer].Hand)
            .Where(b => b.gameObject.activeSelf && b.Atom && AtomManager.Instance.IsNextAtomValid(b.Atom)).ToArray();
        HandButton pick = valid.FirstOrDefault(b => b.Atom.IsFinisher());
        if (!pick && valid.Length > 0)
            pick = valid[Random.Range(0, valid.Length)];
        if (pick)
            Pick(pick);
        else
            OnPassed(CurrentPlayer);
    }
}
