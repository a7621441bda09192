using UnityEngine.EventSystems;
using UnityEngine.UI;

// A button along the bottom of the selection screen: clicks count only while CanOnClick.
public class SelectionBottomButton : Button
{
	public bool CanOnClick = true;

	public void OnClick()
	{
		if (CanOnClick && interactable)
			onClick.Invoke();
	}

	public override void OnPointerClick(PointerEventData eventData)
	{
		OnClick();
	}
}
