using UnityEngine;

// The screen shown while a scene loads; the next screen hides it when it is ready.
public class LoadingScreen : MonoBehaviour
{
	public static LoadingScreen Instance;

	public static bool IsVisible
	{
		get { return Instance && Instance.gameObject.activeInHierarchy; }
	}

	public float HideDelay = 0.5f;

	void Awake()
	{
		Instance = this;
	}

	public void PrepareToHide()
	{
		LeanTween.delayedCall(HideDelay, () => gameObject.SetActive(false));
	}
}
