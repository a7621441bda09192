using UnityEngine;
using UnityEngine.UI;

// The turn's clock: counts GameSettings.TimerThreshold seconds down, not while the battle is paused;
// at 0 the battle is told (a fail from the timer).
public class Timer : MonoBehaviour
{
    public static Timer Instance;

    public Text Text;

    private float SecondsLeft;
    private bool Running;

    void Awake()
    {
        Instance = this;
    }

    public void StartTimer()
    {
        SecondsLeft = GameSettings.Instance.TimerThreshold;
        Running = true;
        Show();
    }

    public void StopTimer()
    {
        Running = false;
    }

    void Update()
    {
        if (!Running || GameBaseController.Instance.Paused)
            return;
        int shown = Mathf.CeilToInt(SecondsLeft);
        SecondsLeft -= Time.deltaTime;
        if (Mathf.CeilToInt(SecondsLeft) < shown)
            Show();
        if (SecondsLeft <= 0)
        {
            Running = false;
            GameBaseController.Instance.OnTimerDone();
        }
    }

    // Shows the whole seconds left, on screen and on the Razer devices.
    void Show()
    {
        int seconds = Mathf.Max(Mathf.CeilToInt(SecondsLeft), 0);
        Text.text = seconds.ToString();
        if (RazerController.Instance)
            RazerController.Instance.OnClockUpdate(seconds);
    }
}
