// Stand-in for the Unity engine (not Unity's code): the components that the
// scripts use. Nothing is drawn and no sound is made: the host reads their state.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    // A box of this size, centred on its object's position.
    public class Collider : Component
    {
        public Vector3 size;
    }

    // An orthographic camera, one world unit a pixel: the screen's lower left
    // corner lies at the camera's position, and it looks along +z.
    public class Camera : Behaviour
    {
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 p = transform.localPosition;
            return new Ray(new Vector3(p.x + position.x, p.y + position.y, p.z), new Vector3(0f, 0f, 1f));
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        // The clips played since the host last emptied it: what a player hears.
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public class AnimationState
    {
        public string name;
        public float length;
        public float speed = 1f;
        public float time;
        public bool enabled; // playing
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();

        public void AddClip(string name, float length)
        {
            states.Add(new AnimationState { name = name, length = length });
        }

        public AnimationState this[string name]
        {
            get { return states.Find(s => s.name == name); }
        }

        // Plays the clip from its state's time at its state's speed.
        public void Play(string name)
        {
            this[name].enabled = true;
        }

        public void Stop(string name)
        {
            this[name].enabled = false;
            this[name].time = 0f;
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return state != null && state.enabled;
        }

        public IEnumerator GetEnumerator()
        {
            return states.GetEnumerator();
        }

        // A playing clip's time moves by speed × deltaTime; once it leaves
        // 0..length the clip stops and its time goes back to 0.
        internal void advance(float deltaTime)
        {
            foreach (AnimationState state in states)
            {
                if (!state.enabled) continue;
                state.time += state.speed * deltaTime;
                if (state.time < 0f || state.time > state.length) Stop(state.name);
            }
        }
    }
}
