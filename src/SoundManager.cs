/*
 * Kept on one object that is created on first use of Instance and survives scene loads. Its two
 * audio sources are added only when first needed, so ambience and menu sounds can play at the same
 * time.
 */
using UnityEngine;

// The game's sounds: a scene's ambience, looped, from Resources/Sounds/Ambience/<scene name>;
// the menu's sounds, once each, from Resources/Sounds/Menu/<name>.
public class SoundManager : MonoBehaviour
{
    private static SoundManager _Instance = null;
    public static SoundManager Instance
    {
        get
        {
            if (_Instance == null)
            {
                GameObject go = new GameObject("SoundManager");
                _Instance = go.AddComponent<SoundManager>();
                DontDestroyOnLoad(go);
            }
            return _Instance;
        }
    }

    private AudioSource Ambience;

    public void PlaySceneAmbience(string sceneName)
    {
        // Added once. A later scene's ambience swaps the clip on this same looping source, which
        // stops the previous clip.
        if (!Ambience)
        {
            Ambience = gameObject.AddComponent<AudioSource>();
            Ambience.loop = true;
        }
        Ambience.clip = Resources.Load<AudioClip>("Sounds/Ambience/" + sceneName);
        Ambience.Play();
    }

    public void StopSceneAmbience()
    {
        if (Ambience)
            Ambience.Stop();
    }

    private AudioSource MenuSounds;

    public void PlayMenuSound(string soundName)
    {
        if (!MenuSounds)
            MenuSounds = gameObject.AddComponent<AudioSource>();
        // PlayOneShot lets menu sounds overlap without cutting each other off.
        MenuSounds.PlayOneShot(Resources.Load<AudioClip>("Sounds/Menu/" + soundName));
    }
}
