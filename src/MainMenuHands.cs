using UnityEngine;

// The two hands that point at the selected menu button and hit it when it is clicked.
public class MainMenuHands : MonoBehaviour
{
	public static MainMenuHands Instance;

	public GameObject LeftHand;
	public GameObject RightHand;
	public float HitDuration = 0.4f;

	public bool IsShowed { get; private set; }
	public GameObject CurrentTargetObject { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	public void Show(GameObject target)
	{
		Point(target, true, true);
	}

	public void ShowLeft(GameObject target)
	{
		Point(target, true, false);
	}

	public void ShowRight(GameObject target)
	{
		Point(target, false, true);
	}

	public void Hide()
	{
		Point(null, false, false);
	}

	private void Point(GameObject target, bool left, bool right)
	{
		IsShowed = left || right;
		CurrentTargetObject = target;
		LeftHand.SetActive(left);
		RightHand.SetActive(right);
	}

	// The hands strike halfway through the hit and are done at its end; the panel hears both.
	public void Hit()
	{
		VerticalButtonPanel panel = VerticalButtonPanel.Instance;
		LeanTween.delayedCall(HitDuration / 2, panel.OnHit);
		LeanTween.delayedCall(HitDuration, panel.OnHitFinished);
	}
}
