using UnityEngine;

// The main menu scene's start: the splash screen.
public class NewStartController : MonoBehaviour
{
	public static NewStartController Instance;

	public GameObject SplashScreenBackground;

	void Awake()
	{
		Instance = this;
	}
}
