using UnityEngine;

// Plays the gentlemen's voice-over lines through its AudioSource.
public class VOPlayer : MonoBehaviour
{
	public static VOPlayer Instance;

	public AudioSource Audio;

	void Awake()
	{
		Instance = this;
	}

	public bool IsAudioPlaying()
	{
		return Audio && Audio.isPlaying;
	}
}
