using UnityEngine;
using UnityEngine.UI;

// The frame around the gentleman in front, with arrows that turn the wheel.
public class SelectionFrame : MonoBehaviour
{
	public static SelectionFrame Instance;

	public Button LeftButton;
	public Button RightButton;
	// The keys or a pad (not the mouse) have selected the gentleman in front.
	public bool IsSelectedByInputController;

	void Awake()
	{
		Instance = this;
		LeftButton.onClick.AddListener(() => SelectionWheeler.Instance.OnSelect(-1));
		RightButton.onClick.AddListener(() => SelectionWheeler.Instance.OnSelect(1));
	}
}
