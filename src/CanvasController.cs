using UnityEngine;

// The screen's canvas: holds its confirm box.
public class CanvasController : MonoBehaviour
{
	public static CanvasController Instance;

	public ConfirmBox ConfirmBox;

	void Awake()
	{
		Instance = this;
	}
}
