using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>Helpers that keep the scene builders short.</summary>
    public static class Build
    {
        /// <summary>A new object with these scripts, under the parent if one is given.</summary>
        public static GameObject Obj(string name, GameObject parent = null, params Type[] components)
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            foreach (Type t in components) go.AddComponent(t);
            return go;
        }

        public static T Add<T>(string name, GameObject parent = null) where T : Component =>
            Obj(name, parent, typeof(T)).GetComponent<T>();

        /// <summary>Wires the button as the inspector would: a press calls the method of the target (one of its scripts, or
        /// the object itself for SetActive and SendMessage) with no argument or the one given. A text field's call takes
        /// the typed text.</summary>
        public static T Wire<T>(T control, UnityEngine.Object target, string method, object arg = null) where T : Selectable
        {
            (control is InputField field ? field.onEndEdit : (UnityEngine.Events.UnityEventBase)(control as Button).onClick).PersistentCalls.Add((target, method, arg));
            return control;
        }

        /// <summary>A prefab that Resources.Load finds under that path.</summary>
        public static GameObject Prefab(string path, params Type[] components)
        {
            GameObject go = Engine.Asset(path);
            foreach (Type t in components) go.AddComponent(t);
            Resources.Register(path, go);
            return go;
        }

        /// <summary>Fills every still-empty public or [SerializeField] field of an engine type on the scripts of the
        /// object and its children with a blank placeholder: an inactive object for a GameObject, an object carrying
        /// the component for a component, a named asset for a clip, sprite or material, one of them for an array.
        /// The placeholders sit under the object named "Placeholders".</summary>
        public static void Fill(GameObject root)
        {
            GameObject holder = GameObject.Find("Placeholders") ?? Obj("Placeholders");
            foreach (MonoBehaviour mb in root.GetComponentsInChildren<MonoBehaviour>(true))
                for (Type t = mb.GetType(); t != null && t.Namespace?.StartsWith("UnityEngine") != true && t != typeof(Photon.MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsDefined(typeof(HideInInspector)) || f.IsInitOnly) continue;
                        object v = f.GetValue(mb);
                        if (f.FieldType.IsArray)
                        {
                            Type e = f.FieldType.GetElementType();
                            if (IsEngine(e) && (v == null || ((Array)v).Length == 0))
                            {
                                Array a = Array.CreateInstance(e, 1);
                                a.SetValue(Blank(e, f.Name, holder), 0);
                                f.SetValue(mb, a);
                            }
                        }
                        else if (IsEngine(f.FieldType) && (UnityEngine.Object)v == null)
                            f.SetValue(mb, Blank(f.FieldType, f.Name, holder));
                    }
        }

        static bool IsEngine(Type t) => typeof(UnityEngine.Object).IsAssignableFrom(t) && t.Namespace?.StartsWith("UnityEngine") == true;

        static UnityEngine.Object Blank(Type t, string name, GameObject holder)
        {
            if (t == typeof(GameObject))
            {
                GameObject go = Obj(name, holder);
                go.SetActive(false);
                return go;
            }
            if (typeof(Component).IsAssignableFrom(t))
            {
                GameObject go = Obj(name, holder);
                return t == typeof(Transform) ? go.transform : go.AddComponent(t.IsAbstract ? typeof(BoxCollider) : t);
            }
            var asset = (UnityEngine.Object)Activator.CreateInstance(t);
            asset.name = name;
            return asset;
        }
    }
}
