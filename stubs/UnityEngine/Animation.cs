// Stand-in for Unity's Animation, AnimationClip, AnimationEvent, AudioSource, Texture2D and GUISkin.
// Nothing is drawn or heard: a clip only runs for its length and calls its events by name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationEvent
    {
        public float time;
        public string functionName;

        public AnimationEvent(float time, string functionName)
        {
            this.time = time;
            this.functionName = functionName;
        }
    }

    public class AnimationClip : Object
    {
        public float length;
        public AnimationEvent[] events;

        public AnimationClip(string name, float length, params AnimationEvent[] events)
        {
            this.name = name;
            this.length = length;
            this.events = events;
        }
    }

    /// <summary>Plays one clip at a time and calls each event's method on the object's scripts.</summary>
    public class ClipPlayer
    {
        AnimationClip current;
        float time;
        int next;

        public bool isPlaying { get; private set; }

        public AnimationClip last { get { return current; } }

        /// <summary>A clip that is already playing is not rewound.</summary>
        public void Play(AnimationClip clip)
        {
            if (isPlaying && current == clip) return;
            current = clip;
            time = 0f;
            next = 0;
            isPlaying = true;
        }

        public void Stop() { isPlaying = false; }

        public void Advance(float deltaTime, GameObject target)
        {
            if (!isPlaying) return;
            AnimationClip clip = current;
            time += deltaTime;
            while (isPlaying && current == clip && next < clip.events.Length && clip.events[next].time <= time)
                target.SendMessage(clip.events[next++].functionName);
            if (current == clip && time >= clip.length) isPlaying = false;
        }
    }

    public class Animation : Component
    {
        public List<AnimationClip> clips = new List<AnimationClip>();
        /// <summary>Played on enable when playAutomatically is set.</summary>
        public AnimationClip clip;
        public bool playAutomatically;
        readonly ClipPlayer player = new ClipPlayer();

        /// <summary>
        /// Unity's Animation has no lastPlayed; this one reports the ClipPlayer's current or last
        /// clip, even after it stopped.
        /// </summary>
        public string lastPlayed { get { return player.last == null ? null : player.last.name; } }

        public bool Play(string animation)
        {
            AnimationClip found = clips.Find(c => c.name == animation);
            if (found == null)
            {
                System.Console.Error.WriteLine("The animation " + animation + " of " + name + " could not be found");
                return false;
            }
            player.Play(found);
            return true;
        }

        internal override void Enabled()
        {
            if (playAutomatically && clip != null) player.Play(clip);
        }

        protected internal override void Advance(float deltaTime) { player.Advance(deltaTime, gameObject); }
    }

    public class AudioSource : Component
    {
        public bool mute;
        public bool playOnAwake;
        /// <summary>The clip's length in seconds.</summary>
        public float length = 1f;
        float left;

        public bool isPlaying { get { return left > 0f; } }

        /// <summary>
        /// Unity's AudioSource has no length field and takes its length from its AudioClip; here
        /// Play just counts this field down, one Advance per frame.
        /// </summary>
        public void Play() { left = length; }

        internal override void Enabled()
        {
            if (playOnAwake) Play();
        }

        protected internal override void Advance(float deltaTime) { left -= deltaTime; }
    }

    public class Texture2D : Object
    {
    }

    public class GUISkin : Object
    {
    }
}
