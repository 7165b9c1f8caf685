// Stand-in of the Unity engine for running the scripts here: the built-in components, keeping
// what was set on them so that the host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
    // Moved by its velocity in each frame step; no gravity, no collision detection.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
        public bool enabled = true;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public string lastTrigger { get; private set; }

        public void SetTrigger(string name)
        {
            lastTrigger = name;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class ParticleSystem : Component
    {
        public int plays { get; private set; }

        public void Play()
        {
            plays++;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool mute;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
