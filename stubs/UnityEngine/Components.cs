// Stand-in for the Unity engine (not Unity's code): the components that the scripts use. Nothing is drawn or played.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material;
        public bool enabled = true;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    /// <summary>A box of size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() { Engine.Print("sound: " + (clip ? clip.name : "")); }
    }

    public class Material : Object { }
    public class Texture : Object { }
    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }
}
