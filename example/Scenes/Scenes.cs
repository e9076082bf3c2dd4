using UnityEngine;

namespace Example
{
    /// <summary>One builder per scene name: the objects that the scripts look up, named and tagged as the code looks
    /// them up, each script where the code fetches it.</summary>
    public static partial class Scenes
    {
        static bool registered;

        public static void RegisterAll()
        {
            if (registered) return;
            registered = true;
        }
    }
}
