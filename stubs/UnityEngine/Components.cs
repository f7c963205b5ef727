// Stand-in for Unity's engine (UnityEngine): the state holders the scripts drive (Animation, AudioSource,
// Renderer, Material, ParticleEmitter, TextMesh). No animation data, sound or drawing: each keeps what it
// was told so a test can read it. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip
	{
		public float length;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip = new AnimationClip();
		HashSet<string> playing = new HashSet<string>();
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public bool Play(string animation) { playing.Clear(); playing.Add(animation); return true; }
		/// <summary>
		/// Switches at once and ignores fadeLength. In Unity the old animation keeps playing while
		/// it fades out.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		/// <summary>
		/// Never starts the animation, unlike Unity, which plays it once the current one ends.
		/// </summary>
		public AnimationState PlayQueued(string animation) { return this[animation]; }
		public void Stop() { playing.Clear(); }
		public void Stop(string name) { playing.Remove(name); }
		public bool IsPlaying(string name) { return playing.Contains(name); }

		internal override void Copied()
		{
			playing = new HashSet<string>(playing);
			states = new Dictionary<string, AnimationState>();
			clip = new AnimationClip { length = clip.length };
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Material
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { if (propertyName == "_MainTex") mainTextureScale = scale; }
		internal Material Clone() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		internal override void Copied() { material = material.Clone(); }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
