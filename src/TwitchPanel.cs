using UnityEngine;
using UnityEngine.UI;

// The Twitch options: whether the channel's viewers take part, and the channel; kept in the game state.
public class TwitchPanel : MonoBehaviour
{
	public static TwitchPanel Instance;

	public Button ToggleButton;
	public Text ToggleText;
	public InputField Channel;

	private bool Enabled;

	void Awake()
	{
		Instance = this;
		Enabled = GameState.Instance.GetData().TwitchEnabled;
		Channel.text = GameState.Instance.GetData().TwitchChannel;
		ToggleButton.onClick.AddListener(() => { Enabled = !Enabled; ShowEnabled(); });
		ShowEnabled();
	}

	private void ShowEnabled()
	{
		ToggleText.text = Enabled ? "On" : "Off";
	}

	public void Save()
	{
		GameState.Instance.GetData().TwitchEnabled = Enabled;
		GameState.Instance.GetData().TwitchChannel = Channel.text;
	}
}
