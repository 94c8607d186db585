// Stand-in for Unity's built-in components (UnityEngine.dll): plain state that the game's scripts
// set and read; no physics, sound or animation is played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class LODGroup : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Component
    {
        public float volume = 1f;

        /// <summary>
        /// Plays nothing here, while Unity's AudioSource.Play starts the clip.
        /// </summary>
        public void Play()
        {
        }
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.ContainsKey(name) && bools[name];
        }
    }

    public class Animation : Component
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationState this[string name]
        {
            get
            {
                // Any name gets a new state here, while Unity returns null for a clip the
                // component lacks.
                if (!states.ContainsKey(name))
                {
                    states[name] = new AnimationState();
                }
                return states[name];
            }
        }

        public void Play(string name)
        {
            playing = name;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class AnimationState
    {
        public float speed = 1f;
        public float length;
    }

    public class Sprite
    {
    }
}
