/*
 * Showing a hint turns the panel on before filling in its text.
 */
using UnityEngine;
using UnityEngine.UI;

// The tutorial's hint panel.
public class Tutorial : MonoBehaviour
{
    public Text Text;

    public void Show(string hint)
    {
        gameObject.SetActive(true);
        Text.text = hint;
    }
}
