using UnityEngine;

// Plays the gentlemen's voice-over lines through its AudioSource.
public class VOPlayer : MonoBehaviour
{
	public static VOPlayer Instance;

	public AudioSource Audio;

	void Awake()
	{
		Instance = this;
		if (!Audio)
			Audio = GetComponent<AudioSource>();
	}

	public bool IsAudioPlaying()
	{
		return Audio && Audio.isPlaying;
	}
}
