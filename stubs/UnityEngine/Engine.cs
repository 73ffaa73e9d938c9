// Stand-in for the Unity engine: the host's side. It holds the loaded scene and runs one frame at a
// time as the engine's player loop does; the host builds the objects of each scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly string[] BuildList = { "Main menu", "Lvl 1", "Completed" };

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(IEnumerator routine, int frame)> coroutines = new List<(IEnumerator, int)>();
        internal static readonly HashSet<Object> destroyed = new HashSet<Object>();
        static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static Action<int> build;
        internal static int? requested;

        public static int Frames { get; private set; }
        public static int Scene { get; private set; }
        public static string SceneName => BuildList[Scene];
        public static bool Quitting { get; internal set; }
        public static IReadOnlyList<GameObject> Objects => objects;
        public static IReadOnlyList<MonoBehaviour> Behaviours => behaviours;

        // Time, volume, keys and quitting as at launch, then the scene built by buildScene.
        public static void Launch(Action<int> buildScene, int scene = 0)
        {
            build = buildScene;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Quitting = false;
            Input.held.Clear();
            Input.before.Clear();
            Load(scene);
        }

        // render shows the frame, as the engine draws it, before a scene asked for is loaded.
        public static void Frame(IEnumerable<KeyCode> held, Action render = null)
        {
            Frames++;
            (Input.before, Input.held) = (Input.held, new HashSet<KeyCode>(held));
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.gameObject.activeSelf && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.gameObject.activeSelf && b.started)
                    Call(b, "Update");
            foreach (var c in coroutines.ToArray())
                if (c.frame < Frames && !c.routine.MoveNext())
                    coroutines.Remove(c);
            Triggers();
            objects.RemoveAll(destroyed.Contains);
            behaviours.RemoveAll(b => destroyed.Contains(b.gameObject));
            destroyed.Clear();
            render?.Invoke();
            if (requested is int scene)
                Load(scene);
        }

        static void Load(int scene)
        {
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            touching.Clear();
            destroyed.Clear();
            requested = null;
            Scene = scene;
            build(scene);
        }

        // Colliders are unit boxes at their objects' positions; touching faces do not overlap.
        static void Triggers()
        {
            List<GameObject> bodies = objects.FindAll(o => o.activeSelf && o.GetComponent<Collider>() != null);
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    GameObject a = bodies[i], b = bodies[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    if (Math.Abs(d.x) >= 1 - 1e-5 || Math.Abs(d.y) >= 1 - 1e-5 || Math.Abs(d.z) >= 1 - 1e-5)
                        touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        Send(a, b);
                        Send(b, a);
                    }
                }
        }

        static void Send(GameObject to, GameObject other)
        {
            foreach (Component c in to.components)
                if (c is MonoBehaviour b)
                    Call(b, "OnTriggerEnter", other.GetComponent<Collider>());
        }

        // The scripts' messages are private: they are called by name.
        static void Call(MonoBehaviour b, string message, params object[] args) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
