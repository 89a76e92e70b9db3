// Stand-in for the Unity engine's art, UI, text, animation and audio components (Texture2D, Sprite, Image, Button, Canvas, TextMesh, SpriteRenderer, Animation, AudioSource): they record, nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	/// <summary>A blank placeholder that knows the art path it was loaded from.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
		internal Texture2D(string path) { name = path; }
		public string path => name;
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		/// <summary>The art path of the sprite's texture ("" for a sprite made without one).</summary>
		public string path => texture?.path ?? "";
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			if (ReferenceEquals(texture, null)) throw new ArgumentNullException(nameof(texture));
			return new Sprite { texture = texture, name = texture.name };
		}
	}

	public sealed class Canvas : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
		public float characterSize = 1f;
		public float offsetZ;
	}

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public sealed class Animation : Behaviour
	{
		/// <summary>The clip last asked for.</summary>
		public string lastPlayed { get; private set; }
		public bool Play(string animation, PlayMode mode) { lastPlayed = animation; return true; }
	}

	/// <summary>A named placeholder clip.</summary>
	public sealed class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void PlayOneShot(AudioClip clip)
		{
			if (clip == null) EngineHost.Error("PlayOneShot was called with a null AudioClip.");
			else EngineHost.Sounds.Add(clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => listeners.Add(call);
		public void Invoke() { foreach (var l in listeners.ToList()) l(); }

		/// <summary>For Instantiate: a listener on a component of the copied hierarchy follows to the copy's counterpart.</summary>
		internal void CopyFrom(UnityEvent src, Dictionary<Object, Object> map)
		{
			foreach (var l in src.listeners)
				listeners.Add(l.Target is Object t && map.TryGetValue(t, out var n)
					? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), n, l.Method) : l);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		/// <summary>The colour the last CrossFadeColor asked for (null before any).</summary>
		public Color? crossFadeTarget;
		public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) => crossFadeTarget = targetColor;
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
	}
}

namespace UnityEngine.EventSystems
{
	class Placeholder { }
}
