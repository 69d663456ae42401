// Stand-in for the Unity engine: the members that src/ calls, and the engine's delivery of an
// event to a GameObject's scripts by method name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform; // set by the example and the tests
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Transform
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour
    {
        public Transform transform;

        public static void DontDestroyOnLoad(GameObject target) { } // no scene is unloaded here
    }

    public class GameObject
    {
        private static readonly List<GameObject> _all = new List<GameObject>();
        private readonly List<MonoBehaviour> _scripts = new List<MonoBehaviour>();
        public readonly string name;

        public GameObject(string name)
        {
            this.name = name;
            _all.Add(this);
        }

        public static GameObject Find(string name) => _all.FindLast(o => o.name == name);

        public void AddComponent(string className)
        {
            var script = (MonoBehaviour)Activator.CreateInstance(Type.GetType(className, true));
            script.transform = new Transform { gameObject = this };
            _scripts.Add(script);
            Call(script, "Awake", null);
        }

        public void SendMessage(string methodName, object value) =>
            _scripts.ForEach(script => Call(script, methodName, value));

        // Calls the method of that name, private ones too, if the script has one.
        private static void Call(MonoBehaviour script, string methodName, object value)
        {
            var method = script.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    // The bridge to a Java class on the device; here the C# class of that full name.
    public class AndroidJavaClass : IDisposable
    {
        private readonly Type _class;

        public AndroidJavaClass(string className) { _class = Type.GetType(className, true); }

        public void CallStatic(string methodName) => CallStatic<object>(methodName);

        public T CallStatic<T>(string methodName) => (T)_class.GetMethod(methodName).Invoke(null, null);

        public void Dispose() { }
    }
}
