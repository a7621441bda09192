using UnityEngine.UI;

// A button along the bottom of the selection screen: OnClick counts only while CanOnClick.
public class SelectionBottomButton : Button
{
	public bool CanOnClick = true;

	public void OnClick()
	{
		if (CanOnClick && interactable)
			onClick.Invoke();
	}
}
