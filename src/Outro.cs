using System.Collections.Generic;
using UnityEngine;

// The scene's dialogue after the battle, one per winning role (Outro0: role 0 won, Outro1: role 1).
public class Outro : MonoBehaviour
{
    public List<Sentence>[] Sentences;

    public void Setup()
    {
        Sentences = new[] { new List<Sentence>(), new List<Sentence>() };
    }

    public void AddSentence(int index, Sentence sentence)
    {
        Sentences[index].Add(sentence);
    }
}
