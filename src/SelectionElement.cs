using UnityEngine;

// A gentleman on the selection wheel; Index is his place on it (0: in front).
public class SelectionElement : MonoBehaviour
{
	public int Index;
	public SelectionButton SelectionButton;

	// Opens (or closes) the info of the gentleman in front.
	public void OnClick()
	{
		if (Index == 0)
			NewSelectionController.Instance.ToggleInfo();
	}
}
