// Stand-in for the Unity components that the scripts touch: Animator (a current state, changed by
// Play or by the host), Rigidbody, renderers and materials, Light, audio, Sprite and Texture2D, and
// the attributes. Nothing is drawn or heard; a sound that plays is printed and counted.
using System;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state) { this.state = state; }

        public bool IsName(string name) { return state == name; }
    }

    public class Animator : Behaviour
    {
        string state = "";

        public void Play(string stateName) { state = stateName; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public bool useGravity = true;
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class Light : Behaviour
    {
        public Color color;
    }

    public class AudioListener : Behaviour { }

    public class AudioSource : Behaviour
    {
        public int plays;

        public void Play()
        {
            plays++;
            Engine.Print("sound: " + name);
        }
    }

    public class Texture2D : Object
    {
        internal readonly byte[] data;

        internal Texture2D(byte[] data) { this.data = data; }
    }

    /// <summary>Blank art: a sprite holds at most the texture it was made from.</summary>
    public class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
