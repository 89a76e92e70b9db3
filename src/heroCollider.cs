/*
 * Lets the hero land on trigger platforms tagged OneWayPlatform only while it is falling from
 * above; it then snaps on top and turns gravity off. A counter turns gravity back on once no
 * platform is touched.
 */
using UnityEngine;

[System.Serializable]
public class heroCollider : MonoBehaviour
{
	public float deadZone;
	int gravity;

	int touchingPlatforms;
	Rigidbody2D body;

	public heroCollider ()
	{
		deadZone = 0.1f;
	}

	void Start ()
	{
		gravity = (int)GetComponent<Rigidbody2D> ().gravityScale;
		body = GetComponent<Rigidbody2D> ();
	}

	void OnTriggerEnter2D (Collider2D c)
	{
		if (c.CompareTag ("OneWayPlatform")) {
			touchingPlatforms++;
			var yMax = (c.transform.localScale.y + transform.localScale.y) / 2;

			if (!(body.velocity.y < 0))
				return;
			// Subtracting velocity × step gives the offset one physics step ago. With both scales
			// at 1, yMax is 1; an earlier offset of 0.9 or less means the hero was already inside,
			// so it passes through.
			if ((transform.position.y - c.transform.position.y) - body.velocity.y * Time.fixedDeltaTime <= yMax - deadZone)
				return;

			body.gravityScale = 0;
			body.velocity = new Vector2 (body.velocity.x, 0);

			transform.position = new Vector3 (transform.position.x,
				c.transform.position.y + yMax, transform.position.z);
		}
	}

	void OnTriggerExit2D (Collider2D c)
	{
		if (c.CompareTag ("OneWayPlatform")) {
			touchingPlatforms--;
			if (touchingPlatforms == 0)
				body.gravityScale = gravity;
		}
	}
}
