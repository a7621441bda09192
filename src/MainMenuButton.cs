using UnityEngine.EventSystems;
using UnityEngine.UI;

// A button of the main menu: its place in the panel; a click goes to the panel.
public class MainMenuButton : Button
{
	public int Index;
	public bool CanOnClick;

	public void OnClick()
	{
		if (CanOnClick && VerticalButtonPanel.Instance)
			VerticalButtonPanel.Instance.OnClick(Index);
	}

	public override void OnPointerClick(PointerEventData eventData)
	{
		if (isActiveAndEnabled && interactable)
			OnClick();
	}
}
