// Stand-in for the Unity engine's built-in components: no physics world, rendering, animation
// or sound, only the state the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;

        /// <summary>No physics world: the body is put there at once.</summary>
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public class Animator : Component
    {
        public string state = "";
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void Play(string stateName) => state = stateName;

        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; } = true;

        public void Stop(bool withChildren) => isPlaying = false;
    }

    public class AudioSource : Component
    {
        public float volume = 1;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }
}
