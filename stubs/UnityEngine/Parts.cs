// Plain stand-in for the Unity engine, not the engine: only the members that src/ and the start call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        Dictionary<string, float> lengths = new Dictionary<string, float>();
        Dictionary<string, float> playing = new Dictionary<string, float>();

        // A clip of this length ends by itself; a clip without one plays until it is stopped.
        public void AddClip(string name, float length)
        {
            lengths[name] = length;
        }

        // Starts the clip; one that is already playing goes on from where it is.
        public void Play(string name)
        {
            if (!playing.ContainsKey(name))
            {
                playing[name] = 0;
            }
        }

        public void Stop(string name)
        {
            playing.Remove(name);
        }

        public bool IsPlaying(string name)
        {
            return playing.ContainsKey(name);
        }

        internal void Advance(float time)
        {
            foreach (string name in new List<string>(playing.Keys))
            {
                float length;
                playing[name] += time;
                if (lengths.TryGetValue(name, out length) && playing[name] >= length)
                {
                    playing.Remove(name);
                }
            }
        }
    }

    // Sound is not played.
    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }

    public class GUIText : Behaviour
    {
        public string text = string.Empty;
    }

    public class GUITexture : Behaviour
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Material : Object
    {
    }

    public class GUIStyle
    {
    }

    public class Font : Object
    {
    }
}
