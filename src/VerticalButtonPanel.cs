using UnityEngine;

// A column of menu buttons the hands point at: which one is selected, whether clicks count yet,
// and what a click, a selection and the hands' hit do.
public abstract class VerticalButtonPanel : MonoBehaviour
{
	public static VerticalButtonPanel Instance = null;

	public int SelectedIndex = -1;
	public bool IgnoreClick;
	public bool DontMoveHands;
	public MainMenuButton ClickedButton;
	public MainMenuHands Hands;
	public AnimationCurve ShakeCurve;

	// The column itself has nothing to do each frame; a menu adds its keys.
	protected void Update()
	{
	}

	public abstract void OnClick(int index);
	public abstract void OnSelect(int index, bool fromSelect = false);
	public abstract void OnDeselect(int index);
	// The hands strike the clicked button.
	public abstract void OnHit();
	// The hands are done.
	public abstract void OnHitFinished();
}
