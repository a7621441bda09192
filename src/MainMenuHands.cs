using UnityEngine;

// The two hands that point at the selected menu button.
public class MainMenuHands : MonoBehaviour
{
	public static MainMenuHands Instance;

	public GameObject LeftHand;
	public GameObject RightHand;

	public bool IsShowed { get; private set; }
	public GameObject CurrentTargetObject { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	public void Hide()
	{
		IsShowed = false;
		CurrentTargetObject = null;
		LeftHand.SetActive(false);
		RightHand.SetActive(false);
	}
}
