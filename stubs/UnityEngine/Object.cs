// Plain stand-in for the Unity engine, not the engine: only the members that src/ and the start call.
namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public GUIText guiText { get { return gameObject.guiText; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Animation animation { get { return gameObject.animation; } }
        public AudioSource audio { get { return gameObject.audio; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Set once the engine has called Start.
        internal bool started;

        // Runs the routine up to its first yield now; the engine steps it once a frame after that.
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.newRoutines.Add(routine);
            }
        }
    }
}
