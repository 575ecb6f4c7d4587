// Stand-in for the Unity engine: GUI elements, art, animation, particles and sound. Nothing is drawn
// or heard; the state the game reads and writes is kept.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
	}

	public class Material : Object
	{
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string property, float value) { floats[property] = value; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Vector3 min { get { return center - size / 2; } }
		public Vector3 max { get { return center + size / 2; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public virtual Bounds bounds { get { return new Bounds { center = transform.position }; } }
		internal override void CopyState() { material = new Material(); }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.localScale;
				float w = sprite == null ? 0 : sprite.texture.width / 100f, h = sprite == null ? 0 : sprite.texture.height / 100f;
				return new Bounds { center = transform.position, size = new Vector3(w * Mathf.Abs(s.x), h * Mathf.Abs(s.y), 0) };
			}
		}
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture2D texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>The screen rectangle: the position and scale in screen parts, plus the inset in pixels.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return enabled && gameObject.activeInHierarchy && GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	/// <summary>A clip is a length and, optionally, the local position it moves its object to.</summary>
	public class AnimationClip : Object
	{
		public float length = 1;
		public Vector3? to;
	}

	public class AnimationState
	{
		public float time, length, speed = 1;
		public string name;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public string lastPlayed;
		public readonly List<string> played = new List<string>();
		string playing;
		AnimationState state;
		Vector3 from;

		internal override void CopyState() { clips = new Dictionary<string, AnimationClip>(clips); }

		public void AddClip(AnimationClip clip, string name) { clips[name] = clip; if (clip.name == null) clip.name = name; }
		public AnimationState this[string name] { get { return name == playing ? state : null; } }

		public bool Play() { foreach (string n in clips.Keys) return Play(n); return false; }
		public bool Play(string name)
		{
			lastPlayed = name;
			played.Add(name);
			AnimationClip clip;
			if (!clips.TryGetValue(name, out clip)) return false;
			playing = name;
			from = transform.localPosition;
			state = new AnimationState { name = name, length = clip.length };
			if (clip.length <= 0) Sample();
			return true;
		}

		public void Stop() { playing = null; }
		public bool IsPlaying(string name) { return playing == name; }
		public bool isPlaying { get { return playing != null; } }

		internal void Advance()
		{
			if (playing == null) return;
			state.time += Time.deltaTime * state.speed;
			Sample();
		}

		/// <summary>Puts the object where the playing clip is at its state's time; the clip ends at its length.</summary>
		public void Sample()
		{
			if (playing == null) return;
			AnimationClip clip = clips[playing];
			float t = clip.length <= 0 ? 1 : Mathf.Clamp01(state.time / clip.length);
			if (clip.to.HasValue) transform.localPosition = Vector3.Lerp(from, clip.to.Value, t);
			if (t >= 1) playing = null;
		}
	}

	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		public float speed = 1;
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
		public Vector3 worldVelocity;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, loop;
		public float volume = 1;
		public bool isPlaying;
		public int plays;

		public void Play() { isPlaying = true; plays++; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip sound) { plays++; }
		public static void PlayClipAtPoint(AudioClip sound, Vector3 position) { }
	}
}
