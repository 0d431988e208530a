// A plain stand-in for the Unity engine (not the engine itself): the built-in components that the
// scripts use, navigation, physics queries and UI, each with only the members that are called.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        string state = "";
        float stateLength = 1f;

        public void SetTrigger(string name) => parameters[name] = true;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
        // Builder: makes the named state current; its clip lasts the given seconds.
        public void Play(string stateName, float length = 1f) { state = stateName; stateLength = length; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, stateLength);

        internal override Component Clone(GameObject owner)
        {
            var clone = (Animator)base.Clone(owner);
            clone.parameters = new Dictionary<string, bool>(parameters);
            return clone;
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        public float length { get; }
        internal AnimatorStateInfo(string state, float length) { this.state = state; this.length = length; }
        public bool IsName(string name) => state == name;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class CapsuleCollider : Collider { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            var found = new List<Collider>();
            foreach (var o in Engine.Active())
                if ((layerMask & (1 << o.layer)) != 0 && Vector3.Distance(o.transform.position, position) <= radius)
                    foreach (var c in o.components)
                        if (c is Collider collider) found.Add(collider);
            return found.ToArray();
        }
    }

    public class Terrain : Component
    {
        // Builder: the terrain's height at (x, z); flat 0 unless set.
        public Func<float, float, float> height = (x, z) => 0f;
        public float SampleHeight(Vector3 worldPosition) => height(worldPosition.x, worldPosition.z);
    }

    public class Light : Behaviour { }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        Material instance;
        public Material sharedMaterial;
        public Material material => instance ??= new Material(sharedMaterial.name + " (Instance)");
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        Vector3? target;
        public float speed = 3.5f;
        public bool isStopped;

        public Vector3 destination { get => target ?? transform.position; set => target = value; }
        public bool SetDestination(Vector3 point) { target = point; return true; }

        // One frame of motion: straight toward the destination at speed.
        internal void Move(float deltaTime)
        {
            if (!enabled || isStopped || target == null) return;
            var way = target.Value - transform.position;
            float step = speed * deltaTime;
            transform.position = way.magnitude <= step ? target.Value : transform.position + way.normalized * step;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
