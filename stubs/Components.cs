// Stand-in for the Unity engine's built-in components. There is no physics, rendering or sound:
// each keeps the state the game's scripts set, for the host to read (marked HOST).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        /// <summary>HOST: the sum of the forces added, each times one 0.02 s step (mass 1).</summary>
        public Vector2 velocity;

        public void AddForce(Vector2 force) => velocity = velocity + force * Engine.FrameTime;
    }

    public class Collider2D : Behaviour { }

    public class CircleCollider2D : Collider2D { }

    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;

        /// <summary>HOST: the value last set, 0 when never set.</summary>
        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>HOST: every clip played, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
    }

    public class ParticleEmitter : Component { }
}
