// Stand-in for the Unity engine's built-in components and assets, placeholders with only the
// members the game's scripts call. What a player would hear or see played (a sound, an animation,
// an effect) is printed to standard output.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;
        float playingUntil = -1f;

        // A sound counts as playing for one second.
        public bool isPlaying => Time.time < playingUntil;

        public void Play()
        {
            playingUntil = Time.time + 1f;
            Console.WriteLine("sound " + (clip ? clip.name : name));
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Animation : Behaviour
    {
        public void Play() => Console.WriteLine("animation " + name);
    }

    public class ParticleSystem : Component
    {
        public bool playOnAwake;
        public void Play() => Console.WriteLine("effect " + name);
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class WheelCollider : Collider
    {
        public float suspensionDistance;
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[1];

        // Get gives a copy, as in the engine; set takes one.
        public Material[] materials { get => (Material[])shared.Clone(); set => shared = (Material[])value.Clone(); }
    }

    public class Canvas : Behaviour
    {
    }
}
