using UnityEngine;

// The credits the main menu shows; they fade out when the menu leaves them.
public class CreditsScreen : MonoBehaviour
{
	public float FadeTime = 0.4f;

	public void FadeOut()
	{
		LeanTween.delayedCall(FadeTime, () => gameObject.SetActive(false));
	}
}
