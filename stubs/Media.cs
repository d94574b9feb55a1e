// Stand-in for the Unity engine's audio, animation, navigation and physics types (no audio device,
// no path finding, no physics): sounds write the clip's name, the rest keep what they are given.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Play " + clip?.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            isPlaying = true;
            Console.WriteLine("PlayOneShot " + clip?.name);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("PlayClipAtPoint " + clip?.name + " " + position);
        }
    }

    public class Animation : Component
    {
        string playing;

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class NavMeshAgent : Component
    {
        public Vector3 destination;
    }

    public class Collider : Component
    {
    }

    /// <summary>What the host's part hands to OnCollisionEnter.</summary>
    public class Collision
    {
        public GameObject gameObject;
    }

    /// <summary>What the host's part hands to OnControllerColliderHit.</summary>
    public class ControllerColliderHit
    {
        public GameObject gameObject;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x}, {y}, {z})");
        }
    }

    public struct Quaternion
    {
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }
}
