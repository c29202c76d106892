// Stand-in for the Unity engine, host side: runs the scripts' messages a frame at a time and loads the levels
// that the host builds in place of Unity's scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        public static readonly List<string> gui = new List<string>();
        internal static double time;
        internal static int? levelToLoad;

        public static void Frame(float deltaTime, params KeyCode[] keys)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            Input.Hold(keys);
            Each(b => !b.awoken, b => b.Wake());
            Each(b => !b.started, b =>
            {
                b.started = true;
                b.Send("Start");
            });
            Each(b => b.started, b => b.Send("Update"));
            Each(b => true, b => b.RunInvokes());
            Collider2D.Touch();
            gui.Clear();
            // OnGUI runs once a frame here; Unity calls it once per GUI event, several times a
            // frame.
            Each(b => b.started, b => b.Send("OnGUI"));
            if (levelToLoad != null)
            {
                Load(levelToLoad.Value);
            }
        }

        private static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> action)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (MonoBehaviour behaviour in gameObject.behaviours)
                {
                    if (gameObject.activeInHierarchy && when(behaviour))
                    {
                        action(behaviour);
                    }
                }
            }
        }

        private static void Load(int level)
        {
            levelToLoad = null;
            objects.FindAll(o => !o.kept).ForEach(Object.Destroy);
            Application.loadedLevel = level;
            if (levels.TryGetValue(level, out Action build))
            {
                build();
            }
        }

        // Destroys everything, kept objects too, and forgets the levels.
        public static void Reset()
        {
            new List<GameObject>(objects).ForEach(Object.Destroy);
            levels.Clear();
            gui.Clear();
            levelToLoad = null;
            Application.loadedLevel = 0;
            // Twice, so that no key is held now or in the frame before.
            Input.Hold(new KeyCode[0]);
            Input.Hold(new KeyCode[0]);
        }
    }
}
