// Stand-in for the ex2D plug-in's exSpriteAnimation and exSpriteAnimClip: named clips with a speed
// and events, played as Unity's Animation plays them.
using System.Collections.Generic;
using UnityEngine;

public class exSpriteAnimClip : AnimationClip
{
    public float speed = 1f;

    public exSpriteAnimClip(string name, float length, params AnimationEvent[] events) : base(name, length, events) { }
}

public class exSpriteAnimation : MonoBehaviour
{
    public List<exSpriteAnimClip> animations = new List<exSpriteAnimClip>();
    public exSpriteAnimClip defaultAnimation;
    readonly ClipPlayer player = new ClipPlayer();

    public bool isPlaying { get { return player.isPlaying; } }

    public string lastPlayed { get { return player.last == null ? null : player.last.name; } }

    public void Play(string name)
    {
        exSpriteAnimClip clip = animations.Find(a => a.name == name);
        if (clip == null) print("exSpriteAnimation: no clip " + name + " on " + gameObject.name);
        else player.Play(clip);
    }

    public void Stop() { player.Stop(); }

    protected override void Advance(float deltaTime)
    {
        var clip = player.last as exSpriteAnimClip;
        if (clip != null) player.Advance(deltaTime * clip.speed, gameObject);
    }
}
