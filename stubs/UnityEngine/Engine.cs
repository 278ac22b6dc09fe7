// Stand-in for the Unity engine (not the engine): the frame loop that the host steps, and the
// engine services that the scripts call. It draws nothing and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>The host's side: the scene, and the frame loop that runs it.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Call> calls = new List<Call>();
        static readonly List<Call> routines = new List<Call>();
        static readonly List<(GameObject obj, double at)> doomed = new List<(GameObject, double)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        class Call
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double at;
            public float repeat;
            public int frame;
        }

        /// <summary>The objects in the scene, in the order they entered it.</summary>
        public static IReadOnlyList<GameObject> Scene => scene;

        /// <summary>An object held outside the scene, to be instantiated.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Reset()
        {
            scene.Clear();
            calls.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            Time.now = 0;
            Time.frameCount = 0;
            Application.targetFrameRate = -1;
            Input.axes.Clear();
        }

        public static void Run(float seconds)
        {
            double end = Time.now + seconds - 1e-6;
            while (Time.now < end) Step();
        }

        public static void Step()
        {
            Time.frameCount++;
            // deltaTime is fixed at 1/targetFrameRate, or 1/30 s when no rate is set, unlike
            // Unity, where it is the measured time of the frame.
            Time.deltaTime = Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30;
            Time.now += Time.deltaTime;
            GameObject[] objects = scene.ToArray();
            foreach (MonoBehaviour mb in Behaviours(objects).Where(mb => !mb.started))
            {
                mb.started = true;
                mb.Send("Start");
            }
            foreach (MonoBehaviour mb in Behaviours(objects)) mb.Send("Update");

            foreach (Call c in calls.ToArray())
            {
                if (c.at > Time.now + 1e-6 || !calls.Contains(c)) continue;
                if (c.repeat > 0) c.at += c.repeat;
                else calls.Remove(c);
                c.owner.Send(c.method);
            }
            foreach (Call r in routines.ToArray())
                if (r.frame < Time.frameCount && r.at <= Time.now + 1e-6 && routines.Contains(r)) Resume(r);

            objects = scene.Where(o => o.activeSelf).ToArray();
            foreach (GameObject o in objects) o.GetComponent<Rigidbody2D>()?.Step(Time.deltaTime);
            Collider2D[] colliders = objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c.enabled).ToArray();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    // Each newly overlapping pair of enabled colliders gets OnTriggerEnter2D both
                    // ways, after Update, with no Rigidbody2D or trigger flag needed and no stay
                    // or exit messages. Unity runs physics before Update and requires a
                    // Rigidbody2D on one side.
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Trigger(a.gameObject, b);
                    Trigger(b.gameObject, a);
                }
            touching = now;

            foreach (var d in doomed.Where(d => d.at <= Time.now + 1e-6).ToArray())
            {
                doomed.Remove(d);
                scene.Remove(d.obj);
                calls.RemoveAll(c => c.owner.gameObject == d.obj);
                routines.RemoveAll(c => c.owner.gameObject == d.obj);
            }
        }

        /// <summary>Sends OnApplicationQuit to every script, as the engine does when the game quits.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour mb in scene.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()))
                mb.Send("OnApplicationQuit");
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject[] objects) =>
            objects.SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray()).Where(mb => mb.enabled && mb.gameObject.activeSelf);

        static void Trigger(GameObject target, Collider2D other)
        {
            if (!target.activeSelf) return;
            foreach (MonoBehaviour mb in target.components.OfType<MonoBehaviour>().ToArray())
                if (mb.enabled) mb.Send("OnTriggerEnter2D", other);
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat) =>
            calls.Add(new Call { owner = owner, method = method, at = Time.now + time, repeat = repeat });

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Call { owner = owner, routine = routine };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Call r)
        {
            if (!r.routine.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.frame = Time.frameCount;
            // WaitForEndOfFrame is treated like any other yield and resumes on the next frame,
            // whereas Unity resumes it at the end of the same frame.
            r.at = Time.now + (r.routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        internal static void Destroy(GameObject obj, float t) => doomed.Add((obj, Time.now + t));
    }

    public static class Time
    {
        internal static double now;

        public static float time => (float)now;

        public static float deltaTime { get; internal set; }

        public static int frameCount { get; internal set; }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static int targetFrameRate = -1;

        /// <summary>The game is built for Android.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>PERSISTENT_DATA_PATH when it is set, else a folder under the user's local data.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "game");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        /// <summary>The host's side: what the player holds.</summary>
        public static void SetAxisRaw(string axisName, float value) => axes[axisName] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class ScreenCapture
    {
        /// <summary>Writes a blank 1x1 PNG under persistentDataPath: nothing is drawn here.</summary>
        public static void CaptureScreenshot(string filename) =>
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename),
                Convert.FromHexString("89504E470D0A1A0A0000000D49484452000000010000000108000000003A7E9B550000000A49444154789C63F80F0001010100B138F6140000000049454E44AE426082"));
    }

    /// <summary>Public fields, through System.Text.Json.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            // Public fields that are missing from the JSON take the type's defaults here, while
            // Unity's FromJsonOverwrite leaves them as they were.
            object read = JsonSerializer.Deserialize(json, objectToOverwrite.GetType(), options);
            foreach (FieldInfo f in objectToOverwrite.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                f.SetValue(objectToOverwrite, f.GetValue(read));
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class WaitForEndOfFrame { }
}
