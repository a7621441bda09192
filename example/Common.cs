// What every scene of the example holds beside its own objects, and the pads the host drives.
namespace Example
{
    public static class Common
    {
        public static void Add()
        {
            new UnityEngine.GameObject("RazerController").AddComponent<RazerController>();
        }

        /// `pad <player> <button>`: no pads are connected yet.
        public static bool Pad(string[] words)
        {
            UnityEngine.Debug.Log("No pads connected");
            return true;
        }
    }
}
