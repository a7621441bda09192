using UnityEngine;
using UnityEngine.UI;

// The notice by a gentleman's side: what he did this round ("Pass", "Tea", "Fail").
public class SideNotifierUIController : MonoBehaviour
{
    public Text Text;

    public void Show(string notice)
    {
        Text.text = notice;
    }
}
