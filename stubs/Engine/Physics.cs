// Stand-in for the Unity engine's 2D physics (Rigidbody2D, Collider2D, BoxCollider2D, Collision2D, Physics2D, LayerMask): boxes, gravity, enter and exit messages, no collision response.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public float mass = 1f;
		public float gravityScale = 1f;
		public Vector2 velocity { get; set; }
		/// <summary>Force times the fixed step, over the mass, joins the velocity.</summary>
		public void AddForce(Vector2 force) => velocity += force / mass * Time.fixedDeltaTime;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector2 Size => Vector2.one;
		internal Rigidbody2D Body()
		{
			for (var t = transform; t != null; t = t.parentT)
			{
				var b = t.go.GetComponent<Rigidbody2D>();
				if (b != null) return b;
			}
			return null;
		}
		/// <summary>World box: position plus or minus size times |localScale| over 2.</summary>
		internal void Box(out float minX, out float minY, out float maxX, out float maxY)
		{
			var p = transform.position;
			var s = transform.localScale;
			float hx = Size.x * Math.Abs(s.x) / 2f, hy = Size.y * Math.Abs(s.y) / 2f;
			minX = p.x - hx; maxX = p.x + hx; minY = p.y - hy; maxY = p.y + hy;
		}
		internal bool Contains(Vector2 pt)
		{
			Box(out var x0, out var y0, out var x1, out var y1);
			return pt.x >= x0 && pt.x <= x1 && pt.y >= y0 && pt.y <= y1;
		}
		internal bool Overlaps(Collider2D o)
		{
			Box(out var ax0, out var ay0, out var ax1, out var ay1);
			o.Box(out var bx0, out var by0, out var bx1, out var by1);
			// Boxes within Unity's contact offset (0.01) still touch, so a body resting on a floor stays on it.
			const float skin = 0.01f;
			return ax0 < bx1 + skin && bx0 < ax1 + skin && ay0 < by1 + skin && by0 < ay1 + skin;
		}
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override Vector2 Size => size;
	}

	public sealed class Collision2D
	{
		internal Collision2D(Collider2D other) { collider = other; }
		public Collider2D collider { get; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public static class LayerMask
	{
		static readonly string[] names = new string[32];
		static LayerMask()
		{
			names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; names[5] = "UI";
			string[] game = { "Hero", "Ground", "OneWay", "Tonneau", "Collider_Bas_Echelle", "Collider_Haut_Echelle",
				"Player_HolderCur", "Player_HolderPrv", "Player_HolderNxt" };
			for (int i = 0; i < game.Length; i++) names[8 + i] = game[i];
		}
		/// <summary>The fixed layer table: the hero on 8, Ground on 9, one-way floors on 10; unknown names give -1.</summary>
		public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
	}

	public static class Physics2D
	{
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		public static Vector2 gravity { get; set; } = new Vector2(0f, -9.81f);

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			var key = (Math.Min(layer1, layer2), Math.Max(layer1, layer2));
			if (ignore) ignored.Add(key); else ignored.Remove(key);
		}
		public static bool GetIgnoreLayerCollision(int layer1, int layer2) => ignored.Contains((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));

		static IEnumerable<Collider2D> Colliders() => EngineHost.Live().Where(g => g.activeInHierarchy)
			.SelectMany(g => g.components).OfType<Collider2D>().Where(c => !c.destroyed && c.enabled);

		/// <summary>The collider whose box holds the point, the smallest z first; null when none.</summary>
		public static Collider2D OverlapPoint(Vector2 point) =>
			Colliders().Where(c => c.Contains(point)).OrderBy(c => c.transform.position.z).FirstOrDefault();

		/// <summary>One fixed step: bodies move, then new overlaps send enter messages and ended ones trigger exits.</summary>
		internal static void Step(float dt)
		{
			foreach (var b in EngineHost.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Rigidbody2D>().ToList())
			{
				b.velocity += gravity * b.gravityScale * dt;
				b.transform.position += (Vector3)(b.velocity * dt);
			}
			var cols = Colliders().Select(c => (c, body: c.Body())).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cols.Count; i++)
			{
				if (cols[i].body == null) continue;
				for (int j = 0; j < cols.Count; j++)
				{
					var (a, b) = (cols[i].c, cols[j].c);
					if (j == i || (cols[j].body != null && j < i) || cols[j].body == cols[i].body) continue;
					if (GetIgnoreLayerCollision(a.gameObject.layer, b.gameObject.layer)) continue;
					if (a.Overlaps(b)) now.Add(a.id < b.id ? (a, b) : (b, a));
				}
			}
			var begun = now.Where(p => !touching.Contains(p)).ToList();
			var ended = touching.Where(p => !now.Contains(p)).ToList();
			touching = now;
			foreach (var (a, b) in begun)
			{
				if (a.isTrigger || b.isTrigger) { Send(a, "OnTriggerEnter2D", b); Send(b, "OnTriggerEnter2D", a); }
				else { Send(a, "OnCollisionEnter2D", new Collision2D(b)); Send(b, "OnCollisionEnter2D", new Collision2D(a)); }
			}
			foreach (var (a, b) in ended)
				if (a.isTrigger || b.isTrigger) { Send(a, "OnTriggerExit2D", b); Send(b, "OnTriggerExit2D", a); }
		}

		static void Send(Collider2D to, string message, object arg)
		{
			if (to.destroyed || to.go.destroyed) return;
			foreach (var mb in to.go.components.OfType<MonoBehaviour>().ToList()) EngineHost.Call(mb, message, true, arg);
		}

		internal static void Reset()
		{
			gravity = new Vector2(0f, -9.81f);
			ignored.Clear();
			touching.Clear();
		}
	}
}
