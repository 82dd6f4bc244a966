// A plain stand-in for the Unity engine (not Unity's code): renderers, text, colliders, animators,
// particles, camera and audio hold their values and draw or play nothing.
namespace UnityEngine
{
    public class Sprite : Object { }
    public class Font : Object { }

    public class AudioClip : Object
    {
        // Placeholder clips last one second.
        public float length = 1;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        internal override void OnCopied() => material = new Material { color = material.color };
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 offset;
        public Vector2 size = new Vector2(1, 1);
    }

    public class Animator : Behaviour
    {
        public void SetFloat(string name, float value) { }
    }

    public class ParticleSystem : Component
    {
        public float gravityModifier, startSize;
        public Color startColor = Color.white;
        public void Play() { }
        public void Pause() { }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float panStereo;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
        {
            var life = clip.length;
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            go.AddComponent<AudioSource>().clip = clip;
            go.AddComponent<OneShot>().life = life;
            Engine.Sounds.Add(clip.name);
        }
    }

    // Removes a "One shot audio" object once its clip has played.
    internal class OneShot : MonoBehaviour
    {
        internal float life;
        void Update()
        {
            life -= Time.deltaTime;
            if (life <= 0) Destroy(gameObject);
        }
    }
}
