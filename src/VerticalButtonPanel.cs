using UnityEngine;

// A column of menu buttons: which one is selected, and what a click on one does.
public abstract class VerticalButtonPanel : MonoBehaviour
{
	public static VerticalButtonPanel Instance = null;

	public abstract void OnClick(int index);
	public abstract void OnSelect(int index, bool fromSelect = false);
	public abstract void OnDeselect(int index);
}
