// Stand-in for Unity's Material, Texture and the components that the game's scripts look up
// (Renderer, Rigidbody, Animator, Camera, AudioSource, Collider): only the members they use, and
// GetTextureOffset for the host to read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture
    {
        public string name;
    }

    public class Material
    {
        public string name;
        public Texture mainTexture;
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }

        public Vector2 GetTextureOffset(string name)
        {
            Vector2 value;
            offsets.TryGetValue(name, out value);
            return value;
        }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
    }

    public class Animator : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float far = 1000;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
    }

    public class Collider : Component
    {
    }
}
