// Stand-in for the Unity engine's Resources folder and assets: files under Resources/ (next to the
// build output, or Resources.RootPath) load as TextAsset (.json/.txt/.csv), Sprite (.png) and
// AudioClip (PCM .wav). A path loads to the same object until UnloadUnusedAssets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        public static string RootPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        private static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        private static readonly string[] Text = { ".json", ".txt", ".csv" }, Image = { ".png" }, Sound = { ".wav" };

        internal static void Reset() { cache.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type)
        {
            foreach (string file in Candidates(path))
            {
                Object asset = LoadFile(file, type);
                if (asset != null) return asset;
            }
            return null;
        }

        public static T[] LoadAll<T>(string folder) where T : Object
        {
            string dir = Path.Combine(RootPath, folder);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => LoadFile(f, typeof(T)) as T).Where(a => a != null).ToArray();
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return cache.Values.OfType<T>().Concat(Object.FindObjectsOfType<T>()).ToArray();
        }

        /// <summary>
        /// Clears the whole cache at once and returns nothing, so the next Load of any path makes a
        /// new object; Unity returns an AsyncOperation and unloads only assets that nothing
        /// references.
        /// </summary>
        public static void UnloadUnusedAssets() { cache.Clear(); }

        private static IEnumerable<string> Candidates(string path)
        {
            string basePath = Path.Combine(RootPath, path);
            string dir = Path.GetDirectoryName(basePath);
            if (!Directory.Exists(dir)) yield break;
            string name = Path.GetFileName(basePath);
            foreach (string f in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
                if (Path.GetFileNameWithoutExtension(f) == name) yield return f;
        }

        private static Object LoadFile(string file, Type type)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            Type made = Text.Contains(ext) ? typeof(TextAsset) : Image.Contains(ext) ? typeof(Sprite) : Sound.Contains(ext) ? typeof(AudioClip) : null;
            if (made == null || !type.IsAssignableFrom(made)) return null;
            string key = file + "|" + made.Name;
            if (cache.TryGetValue(key, out Object asset)) return asset;
            string name = Path.GetFileNameWithoutExtension(file);
            if (made == typeof(TextAsset)) asset = new TextAsset(File.ReadAllText(file)) { name = name };
            else if (made == typeof(AudioClip)) asset = AudioClip.FromWav(name, File.ReadAllBytes(file));
            else asset = new Sprite { name = name };
            if (asset != null) cache[key] = asset;
            return asset;
        }
    }

    public class TextAsset : Object
    {
        public readonly string text;
        public TextAsset(string text) { this.text = text; }
    }

    public class Sprite : Object { }

    public enum AudioDataLoadState { Unloaded, Loading, Loaded, Failed }

    public class AudioClip : Object
    {
        private float[] data;
        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length { get { return frequency == 0 ? 0 : (float)samples / frequency; } }
        public bool preloadAudioData;
        public AudioDataLoadState loadState { get; private set; } = AudioDataLoadState.Loaded;

        public bool LoadAudioData() { loadState = AudioDataLoadState.Loaded; return data != null; }
        public bool UnloadAudioData() { loadState = AudioDataLoadState.Unloaded; return true; }
        public bool GetData(float[] buffer, int offsetSamples)
        {
            if (data == null || loadState != AudioDataLoadState.Loaded) return false;
            Array.Copy(data, offsetSamples * channels, buffer, 0, Math.Min(buffer.Length, data.Length - offsetSamples * channels));
            return true;
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            // `stream` is ignored here, and the clip always gets a zero-filled buffer of
            // lengthSamples × channels floats.
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
        }

        // Reads a RIFF/WAVE file of 8- or 16-bit PCM samples; null if it is not one.
        internal static AudioClip FromWav(string name, byte[] b)
        {
            if (b.Length < 12 || System.Text.Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || System.Text.Encoding.ASCII.GetString(b, 8, 4) != "WAVE") return null;
            int channels = 0, rate = 0, bits = 0;
            for (int pos = 12; pos + 8 <= b.Length;)
            {
                string id = System.Text.Encoding.ASCII.GetString(b, pos, 4);
                int size = BitConverter.ToInt32(b, pos + 4);
                if (id == "fmt ")
                {
                    if (BitConverter.ToInt16(b, pos + 8) != 1) return null;
                    channels = BitConverter.ToInt16(b, pos + 10);
                    rate = BitConverter.ToInt32(b, pos + 12);
                    bits = BitConverter.ToInt16(b, pos + 22);
                }
                else if (id == "data" && channels > 0 && (bits == 8 || bits == 16))
                {
                    int count = Math.Min(size, b.Length - pos - 8) / (bits / 8);
                    var data = new float[count];
                    for (int i = 0; i < count; i++)
                        data[i] = bits == 8 ? (b[pos + 8 + i] - 128) / 128f : BitConverter.ToInt16(b, pos + 8 + i * 2) / 32768f;
                    return new AudioClip { name = name, data = data, channels = channels, frequency = rate, samples = count / channels };
                }
                pos += 8 + size + (size & 1);
            }
            return null;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        private float endsAt = -1;

        public bool isPlaying { get { return clip != null && (loop ? endsAt >= 0 : Time.unscaledTime < endsAt); } }
        public void Play() { if (clip != null) { Debug.Log("Play " + clip.name); endsAt = Time.unscaledTime + clip.length; } }
        public void Stop() { endsAt = -1; }
        /// <summary>
        /// `volumeScale` is ignored and the one-shot only logs the clip's name, unlike Unity, which
        /// plays the clip scaled by it.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale = 1f) { if (c != null) Debug.Log("Play " + c.name); }
    }
}
