using UnityEngine.UI;

// A gentleman's pass or tea button: used, it takes no more clicks until the battle enables it again.
public class GentelmanButton : Button
{
    public void OnUsed()
    {
        interactable = false;
    }
}
