using UnityEngine;

// One side's cards: the hand, the tea and the pass button, shown only on that side's turn.
public class CardsUI : MonoBehaviour
{
    public void Show(bool show)
    {
        foreach (Transform child in transform)
            child.gameObject.SetActive(show);
    }
}
