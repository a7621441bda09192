using UnityEngine;

// The battle's camera.
public class CameraController : MonoBehaviour
{
    public static CameraController Instance;

    // The black screen the camera fades from and to, and the scene a fade-out leads to (none: it only fades).
    public GameObject Fader;
    public float FadeTime = 0.5f;
    public string SceneAfterFadeOut;

    void Awake()
    {
        Instance = this;
    }

    public void FadeIn(float delay)
    {
        Fader.SetActive(true);
        LeanTween.delayedCall(delay + FadeTime, () => Fader.SetActive(false));
    }

    public void FadeOut()
    {
        Fader.SetActive(true);
        LeanTween.delayedCall(FadeTime, () =>
        {
            if (!string.IsNullOrEmpty(SceneAfterFadeOut))
                GameSettings.Instance.LoadScene(SceneAfterFadeOut);
        });
    }
}
