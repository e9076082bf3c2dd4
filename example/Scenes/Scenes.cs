using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Example
{
    /// <summary>Marks a scene builder with the scene names it builds.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SceneAttribute : Attribute
    {
        public readonly string[] Names;
        public SceneAttribute(params string[] names) { Names = names; }
    }

    /// <summary>One builder per scene name: the objects that the scripts look up, named and tagged as the code looks
    /// them up, each script where the code fetches it. Each scene has its own file.</summary>
    public static partial class Scenes
    {
        static bool registered;

        public static void RegisterAll()
        {
            if (registered) return;
            registered = true;
            foreach (MethodInfo m in typeof(Scenes).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (string name in m.GetCustomAttribute<SceneAttribute>()?.Names ?? new string[0])
                    Engine.RegisterScene(name, () => m.Invoke(null, m.GetParameters().Length == 0 ? null : new object[] { name }));
        }

        /// <summary>What the game keeps across scenes, made by whichever scene comes first: the monsters'
        /// statistics and the ads.</summary>
        static void Persistent()
        {
            if (UnityEngine.Object.FindObjectOfType<PokemonStats>() == null) Build.Obj("PokemonStats", null, typeof(PokemonStats));
            if (UnityEngine.Object.FindObjectOfType<Ads>() == null) UnityEngine.Object.DontDestroyOnLoad(Build.Obj("Ads", null, typeof(Ads)));
        }
    }
}
