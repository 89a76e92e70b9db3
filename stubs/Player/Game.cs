// Stand-in for the host program's side of the engine: launches the game, runs frames, taps, and reads the screen, for the Player and the tests.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	public static class Game
	{
		static bool registered;
		/// <summary>
		/// The scripts' statics as the app starts them.
		/// </summary>
		static readonly System.Collections.Generic.List<Tuple<FieldInfo, object>> statics = new System.Collections.Generic.List<Tuple<FieldInfo, object>> ();

		/// <summary>
		/// Starts the app as a fresh process would: engine state, the scripts' statics and the
		/// PlayerPrefs file read again, then the first scene.
		/// </summary>
		public static void Launch ()
		{
			if (!registered) {
				registered = true;
				Content.Register ();
				foreach (Type type in typeof (GlobalGameData).Assembly.GetTypes ())
					foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!field.IsLiteral && !field.IsInitOnly)
							statics.Add (Tuple.Create (field, field.GetValue (null)));
			}
			foreach (Tuple<FieldInfo, object> field in statics)
				field.Item1.SetValue (null, field.Item2);
			EngineHost.Reset ();
			EngineHost.LoadScene (GlobalGameData.gameManagerSceneName);
		}

		/// <summary>
		/// Runs that many seconds of game time, in frames of 1/60 s.
		/// </summary>
		public static void Wait (float seconds)
		{
			for (int i = (int)Math.Round (seconds * 60); i > 0; i--)
				EngineHost.Frame ();
		}

		/// <summary>
		/// Presses and releases on the live object with that tag; an enabled Button there is
		/// clicked on release, as the event system does.
		/// </summary>
		public static bool Tap (string tag)
		{
			GameObject target = Find (tag);
			if (target == null)
				return false;
			Press (Camera.main.WorldToScreenPoint (target.transform.position), target.GetComponent<Button> ());
			return true;
		}

		/// <summary>
		/// A tap on empty space near the top of the screen.
		/// </summary>
		public static void Tap ()
		{
			Press (new Vector3 (Screen.width / 2f, Screen.height * 0.9f, 0), null);
		}

		static void Press (Vector3 screen, Button button)
		{
			Input.SetPointer (screen, true);
			EngineHost.Frame ();
			Input.SetPointer (screen, false);
			if (button != null && button.enabled && button.gameObject.activeInHierarchy)
				button.onClick.Invoke ();
			EngineHost.Frame ();
		}

		/// <summary>
		/// The level the next run starts with.
		/// </summary>
		public static bool Level (string name)
		{
			if (Resources.Load ("Levels/" + name) == null)
				return false;
			GlobalGameData.startLevel = name;
			return true;
		}

		public static GameObject Find (string tag)
		{
			return GameObject.FindGameObjectWithTag (tag);
		}

		public static string Text (string tag)
		{
			return Find (tag).GetComponent<TextMesh> ().text;
		}

		/// <summary>
		/// Each visible object with its tag, name, position and what it shows, then the sounds and
		/// links since the last call.
		/// </summary>
		public static string Show ()
		{
			StringBuilder screen = new StringBuilder ();
			foreach (GameObject go in EngineHost.Objects) {
				string what = Describe (go);
				if (what != null)
					screen.AppendLine (string.Format ("{0} {1} ({2:0.##}, {3:0.##}, {4:0.##}){5}", go.tag, go.name,
						go.transform.position.x, go.transform.position.y, go.transform.position.z, what));
			}
			foreach (string sound in EngineHost.Sounds)
				screen.AppendLine ("sound " + sound);
			foreach (string url in EngineHost.Urls)
				screen.AppendLine ("url " + url);
			EngineHost.Sounds.Clear ();
			EngineHost.Urls.Clear ();
			return screen.ToString ();
		}

		static string Describe (GameObject go)
		{
			TextMesh text = go.GetComponent<TextMesh> ();
			Image image = go.GetComponent<Image> ();
			SpriteRenderer sprite = go.GetComponent<SpriteRenderer> ();
			if (!go.activeInHierarchy || (text == null || text.text == "") && (image == null || !image.enabled) && (sprite == null || !sprite.enabled))
				return null;
			string what = "";
			if (text != null && text.text != "")
				what += " text=\"" + text.text.Replace ("\n", "\\n") + "\"";
			if (image != null && image.enabled)
				what += " sprite=" + (image.sprite == null ? "-" : image.sprite.path);
			if (image != null && image.crossFadeTarget != null)
				what += " fade=" + image.crossFadeTarget.Value.a;
			if (sprite != null && sprite.enabled)
				what += " sprite=" + (sprite.sprite == null ? "-" : sprite.sprite.path);
			Animation animation = go.GetComponent<Animation> ();
			if (animation != null && animation.lastPlayed != null)
				what += " anim=" + animation.lastPlayed;
			return what;
		}

		public static string Prefs ()
		{
			return string.Concat (EngineHost.Prefs.OrderBy (pref => pref.Key, StringComparer.Ordinal).Select (pref => pref.Key + "=" + pref.Value + "\n"));
		}

		public static void Quit ()
		{
			EngineHost.Shutdown ();
		}
	}
}
