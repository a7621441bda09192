using UnityEngine;

// The wheel of gentlemen on the selection screen: the element whose Index is 0 stands in front.
public class SelectionWheeler : MonoBehaviour
{
	public static SelectionWheeler Instance;

	public SelectionElement[] Elements;
	public RectTransform Info;
	public float InfoShownY = 0f;
	public float InfoHiddenY = -600f;
	public float InfoSlideTime = 0.3f;

	private bool InfoSliding;

	void Awake()
	{
		Instance = this;
	}

	public SelectionElement GetSelected()
	{
		foreach (SelectionElement element in Elements)
			if (element.Index == 0)
				return element;
		return null;
	}

	public bool IsInfoSliding()
	{
		return InfoSliding;
	}

	// Turns the wheel by one (1: the next gentleman comes to the front, -1: the previous one) and selects him.
	public void OnSelect(int direction)
	{
		foreach (SelectionElement element in Elements)
			element.Index = (element.Index - direction % Elements.Length + Elements.Length) % Elements.Length;
		GetSelected().SelectionButton.Select();
	}

	public void SlideInfo(bool show)
	{
		InfoSliding = true;
		LeanTween.moveY(Info, show ? InfoShownY : InfoHiddenY, InfoSlideTime).setOnComplete(() => InfoSliding = false);
	}
}
