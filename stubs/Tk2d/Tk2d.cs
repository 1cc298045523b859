// Stand-in for 2D Toolkit (tk2d): sprites, the camera and the sprite animator, with a library of blank clips.
//
// Clip rule (by name alone; every clip has 5 frames at 10 fps, so one play lasts 0.5 s):
// - Loops: names ending in "_idle" or "_bg" (digits may follow, as "Pet_cat_idle3"), and the spinning pick-ups,
//   names ending in "_turn" (digits may follow) that do not start with "effect_" ("coin_turn2", "coin_b_turn",
//   "egg_<name>_turn", "goldpig_turn"): these never end, so a pick-up stays until it is taken.
// - Every other clip plays once, stops on its last frame and raises AnimationCompleted: steps ("_left", "_right"),
//   falls, transforms, "effect_..." clips (move/turn/speed effects, "effect_goldstairs"), "_get" clips, dust, kick
//   and the elevator, so the chains hung on AnimationCompleted go on.
// - Falls, names containing "_drop" ("<name>_drop", "<name>_drop_hp", "santa_drop2"), carry frame events: eventInt 1
//   on frame 1 (the fall sound) and eventInt 2 on frame 3 (the player starts to drop), as PlayerMove and
//   BattlePlayerMove.AniEventTrigger expect. No other clip carries events.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	public string spriteName;
	public int SortingOrder { get; set; }

	public void SetSprite(string spriteName) { this.spriteName = spriteName; }
	public Bounds GetBounds() { return new Bounds(Vector3.zero, Vector3.one); }
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dCamera : MonoBehaviour
{
}

public class tk2dSpriteAnimationFrame
{
	public int eventInt;
}

[Serializable]
public class tk2dSpriteAnimationClip
{
	public enum WrapMode { Loop, Once }

	public string name;
	public tk2dSpriteAnimationFrame[] frames;
	public float fps;
	public WrapMode wrapMode;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;

	static readonly Dictionary<string, tk2dSpriteAnimationClip> _library = new Dictionary<string, tk2dSpriteAnimationClip>();

	tk2dSpriteAnimationClip _clip;
	float _time;
	int _frame;
	bool _playing;

	static tk2dSpriteAnimationClip GetClip(string name)
	{
		name = name ?? "";
		tk2dSpriteAnimationClip clip;
		if (_library.TryGetValue(name, out clip))
			return clip;
		string stem = name.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
		bool loop = stem.EndsWith("_idle") || stem.EndsWith("_bg") || (stem.EndsWith("_turn") && !name.StartsWith("effect_"));
		clip = new tk2dSpriteAnimationClip { name = name, fps = 10f, wrapMode = loop ? tk2dSpriteAnimationClip.WrapMode.Loop : tk2dSpriteAnimationClip.WrapMode.Once, frames = new tk2dSpriteAnimationFrame[5] };
		for (int i = 0; i < clip.frames.Length; i++)
			clip.frames[i] = new tk2dSpriteAnimationFrame();
		if (name.Contains("_drop"))
		{
			clip.frames[1].eventInt = 1;
			clip.frames[3].eventInt = 2;
		}
		_library[name] = clip;
		return clip;
	}

	public void Play(string name) { PlayClip(GetClip(name), 0); }

	public void PlayFromFrame(int frame) { if (_clip != null) PlayClip(_clip, frame); }

	public void Stop() { _playing = false; }

	void PlayClip(tk2dSpriteAnimationClip clip, int frame)
	{
		_clip = clip;
		_frame = frame;
		_time = frame / clip.fps;
		_playing = true;
		tk2dSprite sprite = GetComponent<tk2dSprite>();
		if (sprite != null)
			sprite.SetSprite(clip.name);
		Trigger(frame);
	}

	void Trigger(int frame)
	{
		if (_clip.frames[frame].eventInt != 0 && AnimationEventTriggered != null)
			AnimationEventTriggered(this, _clip, frame);
	}

	void Update()
	{
		if (!_playing)
			return;
		tk2dSpriteAnimationClip clip = _clip;
		_time += Time.deltaTime;
		int frame = (int)(_time * clip.fps);
		if (frame >= clip.frames.Length && clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Loop)
		{
			_time -= clip.frames.Length / clip.fps;
			frame -= clip.frames.Length;
		}
		int last = Math.Min(frame, clip.frames.Length - 1);
		while (_frame < last && _playing && _clip == clip)
			Trigger(++_frame);
		if (clip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Loop)
			_frame = frame;
		else if (frame >= clip.frames.Length && _playing && _clip == clip)
		{
			_playing = false;
			if (AnimationCompleted != null)
				AnimationCompleted(this, clip);
		}
	}
}
