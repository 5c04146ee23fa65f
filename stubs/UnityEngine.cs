// A plain stand-in for Unity's UnityEngine, which can't be had here: only what src/test.cs uses,
// plus a clock, the keys held this frame, calling a message by name and running due Invokes for the host.
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Alpha1 = '1', Alpha2, Alpha3, Alpha4, Alpha5, Alpha6 }

    public static class Input
    {
        public static HashSet<KeyCode> held = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time;
    }

    public class GameObject
    {
        public string name, tag;
        public bool activeSelf;
        public GameObject(string name) => this.name = name;
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Collider2D
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour
    {
        readonly List<(float at, string method)> queued = new();

        public void Invoke(string methodName, float time) => queued.Add((Time.time + time, methodName));

        public void SendMessage(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, args);

        // Runs, in time order, each queued Invoke whose time the clock has reached.
        public void RunDueInvokes()
        {
            var due = queued.Where(q => q.at <= Time.time).OrderBy(q => q.at).ToList();
            queued.RemoveAll(due.Contains);
            foreach (var q in due) SendMessage(q.method);
        }
    }
}
