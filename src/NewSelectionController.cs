using UnityEngine;

// The gentleman selection screen: whose gentleman is being chosen, and whether his info is open.
public class NewSelectionController : MonoBehaviour
{
	public enum SelectionState
	{
		GENTELMAN,
		INFO_GENTELMAN,
		GENTELMAN_2,
		INFO_GENTELMAN_2,
	}

	public static NewSelectionController Instance;

	public SelectionState State;

	void Awake()
	{
		Instance = this;
	}

	// Opens the info of the gentleman in front, or closes it.
	public void ToggleInfo()
	{
		bool second = State == SelectionState.GENTELMAN_2 || State == SelectionState.INFO_GENTELMAN_2;
		bool open = State == SelectionState.INFO_GENTELMAN || State == SelectionState.INFO_GENTELMAN_2;
		State = second ? (open ? SelectionState.GENTELMAN_2 : SelectionState.INFO_GENTELMAN_2) : (open ? SelectionState.GENTELMAN : SelectionState.INFO_GENTELMAN);
		SelectionWheeler.Instance.SlideInfo(!open);
	}
}
