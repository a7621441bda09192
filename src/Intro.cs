using System.Collections.Generic;
using UnityEngine;

// The scene's dialogue before the first round.
public class Intro : MonoBehaviour
{
    public List<Sentence> Sentences = new List<Sentence>();

    public void AddSentence(Sentence sentence)
    {
        Sentences.Add(sentence);
    }
}
