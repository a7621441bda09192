using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// A button of the main menu: its place in the panel, a text and an icon; it rises into its place and
// falls below the screen, and takes clicks only while it stands. The pointer on it selects it.
public class MainMenuButton : Button
{
	public int Index;
	public bool CanOnClick;
	public Text Text;
	public Image Icon;
	public float UnderCameraY = -700f;
	public float MoveTime = 0.4f;

	private float UpY;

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

	public override void OnPointerEnter(PointerEventData eventData)
	{
		if (interactable && VerticalButtonPanel.Instance)
			VerticalButtonPanel.Instance.OnSelect(Index);
	}

	public override void OnSelect(BaseEventData eventData)
	{
		if (VerticalButtonPanel.Instance)
			VerticalButtonPanel.Instance.OnSelect(Index, true);
	}

	public void SetInteractable(bool enable)
	{
		interactable = enable;
	}

	public void SetTextAndIcon(string text, Sprite icon)
	{
		Text.text = text;
		SetIcon(icon);
	}

	public void SetIcon(Sprite icon)
	{
		Icon.sprite = icon;
	}

	// Keeps the place the scene gave it and waits below the screen.
	public void SetupUnderCamera()
	{
		UpY = transform.localPosition.y;
		transform.localPosition = new Vector3(transform.localPosition.x, UnderCameraY, transform.localPosition.z);
	}

	public void GetUp(float delay)
	{
		transform.localScale = Vector3.one;
		Move(delay, UpY, true);
	}

	public void FallDown(float delay)
	{
		Move(delay, UnderCameraY, false);
	}

	// The clicked button shrinks as it falls.
	public void Shrink()
	{
		transform.localScale = new Vector3(0.8f, 0.8f, 1f);
	}

	private void Move(float delay, float y, bool clickable)
	{
		CanOnClick = false;
		LeanTween.delayedCall(delay, () => LeanTween.moveLocalY(gameObject, y, MoveTime).setOnComplete(() => CanOnClick = clickable));
	}
}
