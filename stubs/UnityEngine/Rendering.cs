// Stand-in for the Unity engine (not Unity's code): shaders, materials, renderers, sprites and sound, with no
// drawing and no audio output: they keep what the scripts set, for the host to show.
namespace UnityEngine
{
    public enum PrimitiveType
    {
        Cube
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object, IInstanceCopy
    {
        public Color color = Color.white;
        public Shader shader;

        object IInstanceCopy.Copy(System.Func<object, object> map)
        {
            return new Material { name = name, color = color, shader = shader };
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
