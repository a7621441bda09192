using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// A gentleman's speech bubble: his insult typed out letter by letter, or a line of the scene's dialogue.
public class SentenceUI : MonoBehaviour
{
    public Text Text;
    public float LetterTime = 0.03f;

    public void Clear()
    {
        Say("");
    }

    public void Say(string line)
    {
        StopAllCoroutines();
        Text.text = line;
    }

    public void AddText(string toAdd, NextTurnTypingListener listener)
    {
        StartCoroutine(Type(Text.text.Length > 0 ? " " + toAdd : toAdd, listener));
    }

    IEnumerator Type(string toAdd, NextTurnTypingListener listener)
    {
        foreach (char letter in toAdd)
        {
            Text.text += letter;
            yield return new WaitForSeconds(LetterTime);
        }
        if (listener != null)
            listener.OnTypingFinished();
    }
}
