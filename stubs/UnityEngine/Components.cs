// Stand-in for the Unity engine: the built-in components and assets that the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // A box of the given size around its object's position; a trigger to every other one.
    public class Collider2D : Component
    {
        public Vector2 size = Vector2.one;
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Touch()
        {
            Collider2D[] colliders = PlayerLoop.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>()).ToArray();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int first = 0; first < colliders.Length; first++)
            {
                for (int second = first + 1; second < colliders.Length; second++)
                {
                    (Collider2D, Collider2D) pair = (colliders[first], colliders[second]);
                    if (pair.Item1.Overlaps(pair.Item2) && now.Add(pair) && !touching.Contains(pair))
                    {
                        pair.Item1.Enter(pair.Item2);
                        pair.Item2.Enter(pair.Item1);
                    }
                }
            }
            // A collider that was switched off meets anew when it is back.
            now.RemoveWhere(pair => !pair.Item1.gameObject.activeInHierarchy || !pair.Item2.gameObject.activeInHierarchy);
            touching = now;
        }

        private bool Overlaps(Collider2D other)
        {
            Vector3 distance = transform.position - other.transform.position;
            return Math.Abs(distance.x) < (size.x + other.size.x) / 2 && Math.Abs(distance.y) < (size.y + other.size.y) / 2;
        }

        private void Enter(Collider2D other)
        {
            foreach (MonoBehaviour behaviour in gameObject.behaviours)
            {
                if (gameObject.activeInHierarchy)
                {
                    behaviour.Send("OnTriggerEnter2D", other);
                }
            }
        }
    }

    // An orthographic camera centred on its object.
    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public static Camera main => PlayerLoop.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == "MainCamera")?.GetComponent<Camera>();

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float height = 2 * orthographicSize;
            float width = height * Screen.width / Screen.height;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - .5f) * width, centre.y + (position.y - .5f) * height, centre.z + position.z);
        }
    }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain field the host sets; in Unity bounds is computed from what the renderer draws.
        /// </summary>
        public Bounds bounds;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    // The stand-in speaker: a clip plays as its name on standard output.
    public class AudioSource : Component
    {
        /// <summary>
        /// Writes the clip's name to standard output where Unity would play the sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(clip.name);
        }
    }

    public class AudioClip : Object
    {
    }

    // Art is blank: a texture is only its name.
    public class Texture2D : Object
    {
    }
}
