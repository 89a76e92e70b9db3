/*
 * Handles 2D trigger and collision events for whichever object carries it: the hero (tag Hero), an
 * object on the Tonneau layer, or a Centre_Tonneau child collider. Each event branches first on
 * this object's own tag or layer and then on the tag or layer of what was hit. Results are written
 * to static GlobalGameData fields, broadcast by message name to the main camera, or played out as
 * coroutines. Awake fills the waypoint offset arrays, part of them through Main, before any event
 * passes them on. MoveObject3 plays a bumper's bounce from those offsets, and
 * MoveObjectDescenteTonneau moves a Tonneau object down until a Collider_Bas_Echelle trigger
 * retags it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[System.Serializable]
public class CollisionDetection : MonoBehaviour {

	public GlobalGameData globalGameData;

	/// <summary>
	/// Offsets for MoveObjectDescenteTonneau. Index 0 is a zero placeholder, and Main appends a
	/// single (0, -0.08) step that the coroutine repeats, so each segment moves the object 0.08 ×
	/// 40 = 3.2 units down.
	/// </summary>
	public UnityScript.Lang.Array wayPoints6 = new UnityScript.Lang.Array(new object[] {new Vector3(0, 0, 0)}) ;

	public Sprite spriteTonneau;
	public Sprite spriteTonneauDescendant;

	/// <summary>
	/// Spawned under a Centre_Tonneau collider when its parent starts descending.
	/// MoveObjectDescenteTonneau later looks for a child tagged Tonneau_Descendant under that
	/// parent and destroys it.
	/// </summary>
	public GameObject PF_Tonneau_Descendant;
	/// <summary>
	/// Debris prefab: each break spawns four copies, some re-skinned with spriteCassageTonneau or
	/// spriteCassageScie. The code reads a Rigidbody2D from every copy and a SpriteRenderer from
	/// the re-skinned ones.
	/// </summary>
	public GameObject PF_Cassage_Pic;
	public Sprite spriteCassageTonneau;
	public Sprite spriteCassageScie;

	public AudioClip soundBumpersOranges;
	public AudioClip soundBumpersSimples;
	public AudioClip soundDiying;
	public AudioClip soundCoin1;
	public AudioClip soundCoin2;
	public AudioClip soundCoin3;
    public AudioClip soundCatchStar;
	public AudioClip soundDestroyWhilePowerUp;
	/// <summary>
	/// Each bounce array starts with a zero offset that MoveObject3 skips and ends with a zero
	/// offset that stops it. The steps in between are scaled by 40 and sum to zero, so the bumper
	/// returns to where it started.
	/// </summary>
	public UnityScript.Lang.Array wayPointsPinkBumpersToTheTop = new UnityScript.Lang.Array(new object[] {new Vector3(0, 0, 0)});
	public UnityScript.Lang.Array wayPointsPinkBumpersToTheLeft = new UnityScript.Lang.Array(new object[] {new Vector3(0, 0, 0)});
	public UnityScript.Lang.Array wayPointsPinkBumpersToTheRight = new UnityScript.Lang.Array(new object[] {new Vector3(0, 0, 0)});
	public UnityScript.Lang.Array wayPointsPinkBumpersToTheTop2 = new UnityScript.Lang.Array(new object[] {new Vector3(0, 0, 0)});
	public UnityScript.Lang.Array wayPointsBumpers45ToTheLeft = new UnityScript.Lang.Array(new object[] {new Vector3(0, 0, 0)});
	public UnityScript.Lang.Array wayPointsBumpers45ToTheRight = new UnityScript.Lang.Array(new object[] {new Vector3(0, 0, 0)});
	/// <summary>
	/// Fills the top and left bounce arrays, then lets Main fill the rest, before any trigger hands
	/// them to MoveObject3. Example: the top array becomes 0, -0.004, 0.008, …, 0, which at scale
	/// 40 is a 0.16 dip followed by a 0.32 rise.
	/// </summary>
	public void  Awake (){
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, -0.004f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, 0.008f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, -0.008f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, 0.004f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, -0.004f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, 0.004f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, -0.001f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, 0.001f, 0));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0.0f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.008f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.008f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.001f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.001f, 0.0f, 0));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.0f, 0.0f, 0));
		// Main appends the right, second top and both 45 degree arrays plus wayPoints6.
		Main ();
	}
	public void  Start (){
        
	}




	public void  Update (){

	}


	/// <summary>
	/// Dispatches on what this component's own object is: the hero, a Tonneau-layer object, or a
	/// Centre_Tonneau collider touching a Collider_Haut_Echelle trigger. Any other pairing does
	/// nothing, and within a branch only the first matching tag of the hit object is handled.
	/// </summary>
	public void  OnTriggerEnter2D ( Collider2D hit  ){
		GameObject tonneauCasse = null;
		if (GetComponent<Collider2D>().tag == "Hero") {
			// Level-transition triggers are destroyed so they act once. They only set a static
			// flag to 1 for other code to pick up.
			if (hit.gameObject.tag == "Next_Level") {
				Destroy (hit.gameObject);
				GlobalGameData.triggerSpawnNextLevel = 1;
			} else if (hit.gameObject.tag == "Next_Level_Reached") {
				Destroy (hit.gameObject);
				GlobalGameData.triggerNextLevelReached = 1;
			} else {
				// Without star power the hero dies: a sound plays and ReceiverFunction is
				// broadcast to the main camera, and the Pic stays. With star power the Pic is
				// destroyed and replaced by four debris pieces.
				if (hit.gameObject.tag == "Pic") {
                    if (GlobalGameData.playerHasTheStarPower != true) {
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage ("ReceiverFunction", "Hero died !");
					} else {
						GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
						Destroy (hit.gameObject);
						// The four pieces start at the hero's x and y on z = -4 and fan out as a
						// left/right pair at (±19.2, 102) and a pair at (±22.4, 85). Each is
						// destroyed 0.33 s later; its tag records the side it flies toward.
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (-19.2f, 102, 0);
						Destroy (tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (19.2f, 102, 0);
						Destroy (tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (-22.4f, 85, 0);
						Destroy (tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (22.4f, 85, 0);
						Destroy (tonneauCasse, 0.33f);
					}
				} else if (hit.gameObject.tag == "Croco_Police") {
                    if (GlobalGameData.playerHasTheStarPower != true) {
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage ("ReceiverFunction", "Hero died !");
					}
				} else if (hit.gameObject.tag == "Scie_Croco" || hit.gameObject.tag == "Scie_Croco_Vers_Gauche" || hit.gameObject.tag == "Scie_Croco_Vers_Droite") {
                    if (GlobalGameData.playerHasTheStarPower != true) {
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage ("ReceiverFunction", "Hero died !");
					} else {
						GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
						Destroy (hit.gameObject);
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (-19.2f, 102, 0);
						Destroy (tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (19.2f, 102, 0);
						Destroy (tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (-22.4f, 85, 0);
						Destroy (tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (22.4f, 85, 0);
						Destroy (tonneauCasse, 0.33f);
					}
				} else if (hit.gameObject.tag == "Eclair_On") {
                    if (GlobalGameData.playerHasTheStarPower != true) {
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage ("ReceiverFunction", "Hero died !");
					}
				} else if (hit.gameObject.tag == "Laser_On") {
                    if (GlobalGameData.playerHasTheStarPower != true) {
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage ("ReceiverFunction", "Hero died !");
					}
				} else if (hit.gameObject.tag == "Star_Moving_To_The_Left" || hit.gameObject.tag == "Star_Moving_To_The_Right") {
					GetComponent<AudioSource>().PlayOneShot(soundCatchStar);
					Destroy (hit.gameObject);
					Camera.main.BroadcastMessage ("ReceiverFunctionHeroDidCatchAStar", "Hero did catch a star !");
				} else if (hit.gameObject.tag == "Piece") {
					GlobalGameData.scoreNbCoins++;
					PlayerPrefs.SetInt("nb_coins", GlobalGameData.scoreNbCoins);
					// Integer Random.Range excludes its upper bound, so coinSound is 0, 1 or 2 and
					// one of the three coin sounds always plays.
					var coinSound = UnityEngine.Random.Range (0, 3);
					if (coinSound == 0) {
						GetComponent<AudioSource>().PlayOneShot(soundCoin1);
					} else if (coinSound == 1) {
						GetComponent<AudioSource>().PlayOneShot(soundCoin2);
					} else if (coinSound == 2) {
						GetComponent<AudioSource>().PlayOneShot(soundCoin3);
					}
					Destroy (hit.gameObject);
				}  else if (hit.gameObject.tag == "Bumper_To_The_Top") {
					if (GetComponent<Rigidbody2D>().velocity.y < 0.002f) {
						// The simple bumper sound shares one static timestamp across all bumpers.
						// It plays only when more than maxDurationBeforeSpawningBumperSound
						// seconds have passed since any of them last played it.
						if ((Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered > GlobalGameData.maxDurationBeforeSpawningBumperSound)) {
							GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
							GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
						}
						// Vertical speed is zeroed before jumpForce is added, so the launch does
						// not depend on how fast the hero was falling; horizontal speed is kept.
						GetComponent<Rigidbody2D>().velocity = new Vector3 (GetComponent<Rigidbody2D>().velocity.x, 0, 0);
						GetComponent<Rigidbody2D>().velocity = GetComponent<Rigidbody2D>().velocity + (Vector2) new Vector3 (0, GlobalGameData.jumpForce, 0);
						// Turns off collisions between layers 8 and 9 for every object on them;
						// this class never turns them back on.
						Physics2D.IgnoreLayerCollision(8, 9, true);

						// The bumper that bounces is the Pink_Bumper whose position exactly equals
						// the trigger's, compared as exact floats. Only the first match is
						// animated.
						var pinkBumpers = GameObject.FindGameObjectsWithTag("Pink_Bumper");
						int i = 0; for (var count = pinkBumpers.Length; i < count; i++) {
							if (pinkBumpers[i].transform.position.x == hit.transform.position.x) {
								if (pinkBumpers[i].transform.position.y == hit.transform.position.y) {
									StartCoroutine (MoveObject3(pinkBumpers[i].transform, pinkBumpers[i].transform.position, pinkBumpers[i].transform.position, 18, wayPointsPinkBumpersToTheTop));
									break;
								}
							}
						}
					}
				} else if (hit.gameObject.tag == "Bumper_To_The_Top_2") {
					// Orange bumper: the launch speed is jumpForce × 1.95 (10 gives 19.5) and
					// nbDelayedJumps is reset to 0. Its sound is not throttled.
					if (GetComponent<Rigidbody2D>().velocity.y < 0.002f) {
						GlobalGameData.nbDelayedJumps = 0;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
						GetComponent<Rigidbody2D>().velocity = new Vector3 (GetComponent<Rigidbody2D>().velocity.x, 0, 0);
						GetComponent<Rigidbody2D>().velocity = GetComponent<Rigidbody2D>().velocity + (Vector2) new Vector3 (0, GlobalGameData.jumpForce * 1.95f, 0);
						Physics2D.IgnoreLayerCollision(8, 9, true);

						// The Bumper_X_2 that bounces has the same x as the trigger and sits 0.24
						// below it, within 0.01.
						var bumpersX2 = GameObject.FindGameObjectsWithTag("Bumper_X_2");
						for (int i = 0, count = bumpersX2.Length; i < count; i++) {
							var yPoint = bumpersX2[i].transform.position.y + 0.24f;
							if (hit.transform.position.x == bumpersX2[i].transform.position.x) {
								if (Mathf.Abs(hit.transform.position.y - yPoint) < 0.01f) {
									StartCoroutine (MoveObject3(bumpersX2[i].transform, bumpersX2[i].transform.position, bumpersX2[i].transform.position, 18, wayPointsPinkBumpersToTheTop2));
									break;
								}
							}
						}
					}
				} else if (hit.gameObject.tag == "Bumper_To_The_Top_3") {
					// Same launch as Bumper_To_The_Top_2, but up to three Bumper_X_2 objects may
					// bounce.
					if (GetComponent<Rigidbody2D>().velocity.y < 0.002f) {
						GlobalGameData.nbDelayedJumps = 0;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
						GetComponent<Rigidbody2D>().velocity = new Vector3 (GetComponent<Rigidbody2D>().velocity.x, 0, 0);
						GetComponent<Rigidbody2D>().velocity = GetComponent<Rigidbody2D>().velocity + (Vector2) new Vector3 (0, GlobalGameData.jumpForce * 1.95f, 0);
						Physics2D.IgnoreLayerCollision(8, 9, true);
						var nbAnimatedBumpers = 0;
						var xPoint1 = 0.0f;
						var bumpersX2 = GameObject.FindGameObjectsWithTag("Bumper_X_2");
						// A Bumper_X_2 matches when it lies 0.24 below the trigger and 3.31 to its
						// left, 0.05 to its right or 3.40 to its right, each within 0.01. Example:
						// a trigger at x = 0 matches bumpers at -3.31, 0.05 and 3.40. The loop
						// stops once three bounces have started.
						for (int i = 0, count = bumpersX2.Length; i < count; i++) {
							xPoint1 = bumpersX2[i].transform.position.x + 3.31f;
							var yPoint2 = bumpersX2[i].transform.position.y + 0.24f;
							if (Mathf.Abs(hit.transform.position.x - xPoint1) < 0.01f) {
								if (Mathf.Abs(hit.transform.position.y - yPoint2) < 0.01f) {
									StartCoroutine (MoveObject3(bumpersX2[i].transform, bumpersX2[i].transform.position, bumpersX2[i].transform.position, 18, wayPointsPinkBumpersToTheTop2));
									nbAnimatedBumpers++;
									if (nbAnimatedBumpers == 3) break;
								}
							}
							xPoint1 = bumpersX2[i].transform.position.x - 0.05f;
							if (Mathf.Abs(hit.transform.position.x - xPoint1) < 0.01f) {
								if (Mathf.Abs(hit.transform.position.y - yPoint2) < 0.01f) {
									StartCoroutine (MoveObject3(bumpersX2[i].transform, bumpersX2[i].transform.position, bumpersX2[i].transform.position, 18, wayPointsPinkBumpersToTheTop2));
									nbAnimatedBumpers++;
									if (nbAnimatedBumpers == 3) break;
								}
							}
							xPoint1 = bumpersX2[i].transform.position.x - 3.40f;
							if (Mathf.Abs(hit.transform.position.x - xPoint1) < 0.01f) {
								if (Mathf.Abs(hit.transform.position.y - yPoint2) < 0.01f) {
									StartCoroutine (MoveObject3(bumpersX2[i].transform, bumpersX2[i].transform.position, bumpersX2[i].transform.position, 18, wayPointsPinkBumpersToTheTop2));
									nbAnimatedBumpers++;
									if (nbAnimatedBumpers == 3) break;
								}
							}
						}
					}
				} else if (hit.gameObject.tag == "Bumper_45_From_The_Left") {
					// The velocity is set outright rather than added: (0.16, 1.65) × jumpForce, so
					// (1.6, 16.5) for a jumpForce of 10, with playerDirection 2.
					GlobalGameData.nbDelayedJumps = 0;
					GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
                    GlobalGameData.playerDirection = 2;
					GetComponent<Rigidbody2D>().velocity = new Vector3 ((GlobalGameData.jumpForce * 0.16f), (GlobalGameData.jumpForce * 1.65f), 0);
					Physics2D.IgnoreLayerCollision(8, 9, true);
					// Every object with this tag bounces, not only the one that was hit, each
					// along the up-right diagonal array at speed 18.
					var bumpers45 = GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left");
					for (int i = 0, count = bumpers45.Length; i < count; i++) {
						StartCoroutine (MoveObject3(bumpers45[i].transform, bumpers45[i].transform.position, bumpers45[i].transform.position, 18, wayPointsBumpers45ToTheRight));
					}
				} else if (hit.gameObject.tag == "Bumper_45_From_The_Right") {
					// Mirror of the left case: x is negated and playerDirection is 1. Its bounce
					// uses speed 16, so each step lasts 1/16 s instead of 1/18 s.
					GlobalGameData.nbDelayedJumps = 0;
					GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
                    GlobalGameData.playerDirection = 1;
					GetComponent<Rigidbody2D>().velocity = new Vector3 (0, 0, 0);
					GetComponent<Rigidbody2D>().velocity = new Vector3 (-(GlobalGameData.jumpForce * 0.16f), GlobalGameData.jumpForce * 1.65f, 0);
					Physics2D.IgnoreLayerCollision(8, 9, true);
					var bumpers45 = GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right");
					for (int i = 0, count = bumpers45.Length; i < count; i++) {
						StartCoroutine (MoveObject3(bumpers45[i].transform, bumpers45[i].transform.position, bumpers45[i].transform.position, 16, wayPointsBumpers45ToTheLeft));
					}
				} else if (hit.gameObject.tag == "Bumper_To_The_Right") {
					// Vertical bumpers set playerDirection (2 here, 1 for Bumper_To_The_Left)
					// without touching velocity. They share the throttled sound, notify the camera
					// and bounce the Pink_Bumper at exactly the trigger's position.
					GlobalGameData.playerDirection = 2;
					if ((Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered > GlobalGameData.maxDurationBeforeSpawningBumperSound)) {
						GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
					}
					Camera.main.BroadcastMessage ("ReceiverFunctionHeroDidHitVerticalBumper", "Hero did hit a vertical bumper !");
					var pinkBumpers = GameObject.FindGameObjectsWithTag("Pink_Bumper");
					int i = 0; for (var count = pinkBumpers.Length; i < count; i++) {
						if (pinkBumpers[i].transform.position.x == hit.transform.position.x) {
							if (pinkBumpers[i].transform.position.y == hit.transform.position.y) {
								StartCoroutine (MoveObject3(pinkBumpers[i].transform, pinkBumpers[i].transform.position, pinkBumpers[i].transform.position, 18, wayPointsPinkBumpersToTheRight));
								break;
							}
						}
					}
				} else if (hit.gameObject.tag == "Bumper_To_The_Left") {
					GlobalGameData.playerDirection = 1;
					if ((Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered > GlobalGameData.maxDurationBeforeSpawningBumperSound)) {
						GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
					}
					Camera.main.BroadcastMessage ("ReceiverFunctionHeroDidHitVerticalBumper", "Hero did hit a vertical bumper !");
					var pinkBumpers = GameObject.FindGameObjectsWithTag("Pink_Bumper");
					int i = 0; for (var count = pinkBumpers.Length; i < count; i++) {
						if (pinkBumpers[i].transform.position.x == hit.transform.position.x) {
							if (pinkBumpers[i].transform.position.y == hit.transform.position.y) {
								StartCoroutine (MoveObject3(pinkBumpers[i].transform, pinkBumpers[i].transform.position, pinkBumpers[i].transform.position, 18, wayPointsPinkBumpersToTheLeft));
								break;
							}
						}
					}
				} else if (hit.gameObject.tag == "Teleportation") {
					// Wraps the hero horizontally: at x ≤ 0 (0 included) it moves to 14.893,
					// otherwise to -14.873, keeping y and z. Example: x = -14.9 becomes 14.893.
					if (transform.position.x <= 0) {
						transform.position = new Vector3 (14.893f, transform.position.y, transform.position.z);
					} else {
						transform.position = new Vector3 (-14.873f, transform.position.y, transform.position.z);
					}
					Camera.main.BroadcastMessage ("ReceiverFunctionHeroDidHitTeleportationCollider", "Hero did hit a teleportation collider !");
				}
			}
		} else if (GetComponent<Collider2D>().gameObject.layer == LayerMask.NameToLayer("Tonneau")) {
			// Bumpers retag the object to the matching rolling direction, clear its velocity and
			// push it with a force of 1600 along x.
			if (hit.gameObject.tag == "Bumper_To_The_Right") {
				GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Droite";
				GetComponent<Rigidbody2D>().velocity = Vector3.zero;
				GetComponent<Rigidbody2D>().AddForce(new Vector3 (1600, 0, 0));
			} else if (hit.gameObject.tag == "Bumper_To_The_Left") {
				GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Gauche";
				GetComponent<Rigidbody2D>().velocity = Vector3.zero;
				GetComponent<Rigidbody2D>().AddForce(new Vector3 (-1600, 0, 0));
			} else if (hit.gameObject.tag == "Teleportation") {
				// A Tonneau object reaching a Teleportation trigger is destroyed after 0.2 s
				// instead of wrapping.
				Destroy (GetComponent<Collider2D>().gameObject, 0.2f);
			} else if (hit.gameObject.layer == LayerMask.NameToLayer("Collider_Bas_Echelle")) {
				if (GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite_Descendant") {
					GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Gauche";
					GetComponent<Rigidbody2D>().velocity = Vector3.zero;
					GetComponent<Rigidbody2D>().AddForce(new Vector3 (-1600, 0, 0));
				} else if (GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche_Descendant") {
					GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Droite";
					GetComponent<Rigidbody2D>().velocity = Vector3.zero;
					GetComponent<Rigidbody2D>().AddForce(new Vector3 (1600, 0, 0));
				}
			}
		} else if (GetComponent<Collider2D>().tag == "Centre_Tonneau" && hit.gameObject.layer == LayerMask.NameToLayer("Collider_Haut_Echelle")) {
			GameObject tonneauDescendant = null;
			// Only a rolling parent, not one already descending, starts a descent, so a second top
			// trigger during the descent returns early.
			if (transform.parent.gameObject.tag == "Tonneau_Roulant_Vers_Droite") {
				transform.parent.gameObject.tag = "Tonneau_Roulant_Vers_Droite_Descendant";
				tonneauDescendant = (GameObject)Instantiate (PF_Tonneau_Descendant, new Vector3 (transform.parent.position.x, transform.parent.position.y, -4), Quaternion.Euler (0, 0, 0));
				// The spawned object is placed under this collider, inside the parent's hierarchy,
				// where MoveObjectDescenteTonneau searches for a Tonneau_Descendant child.
				tonneauDescendant.transform.parent = transform;
			} else if (transform.parent.gameObject.tag == "Tonneau_Roulant_Vers_Gauche") {
				transform.parent.gameObject.tag = "Tonneau_Roulant_Vers_Gauche_Descendant";
				tonneauDescendant = (GameObject)Instantiate (PF_Tonneau_Descendant, new Vector3 (transform.parent.position.x, transform.parent.position.y, -4), Quaternion.Euler (0, 0, 0));
				tonneauDescendant.transform.parent = transform;
			} else {
				return;
			}
			// Velocity is cleared because the coroutine moves the parent by setting its position
			// directly.
			transform.parent.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			// The time argument 1 is ignored by MoveObjectDescenteTonneau, which advances at its
			// own fixed rate of 1.8.
			StartCoroutine (MoveObjectDescenteTonneau(transform.parent, transform.parent.position, transform.parent.position, 1, wayPoints6));
		}
	}

	/// <summary>
	/// Handles solid contacts: a falling Tonneau object landing, and the hero meeting Tonneau-layer
	/// objects or walls.
	/// </summary>
	public void  OnCollisionEnter2D ( Collision2D hit  ){
		Vector3 difference;
		float length;
		Vector3 direction;

		// COLLISION TONNEAU DESCENDANT DES HAUTS DE CARRES
		if (GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche_Tombant" || GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite_Tombant") {
			// A Tombant object rolls again only when the Ground it hits lies below its centre, so
			// side contacts leave it falling. It then gets a push of 1300 in its tag's direction,
			// with its current velocity kept.
			if (hit.gameObject.layer == LayerMask.NameToLayer("Ground")) {
				if (hit.transform.position.y < transform.position.y) {
					if (GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite_Tombant") {
						GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Droite";
						GetComponent<Rigidbody2D>().AddForce(new Vector3 (1300, 0, 0));
					} else {
						GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Gauche";
						GetComponent<Rigidbody2D>().AddForce(new Vector3 (-1300, 0, 0));
					}
				}
			}
		}

		if (GetComponent<Collider2D>().tag == "Hero") {
			// Same outcome as the Pic trigger, but the debris is re-skinned with
			// spriteCassageTonneau.
			if (hit.gameObject.layer == LayerMask.NameToLayer("Tonneau")) {
				if (GlobalGameData.playerHasTheStarPower != true) {
					GetComponent<AudioSource>().PlayOneShot(soundDiying);
					Camera.main.BroadcastMessage ("ReceiverFunction", "Hero died !");
				} else {
					GameObject tonneauCasse = null;
					GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
					Destroy(hit.gameObject);
					tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
					tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
					tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
					tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (-19.2f, 102, 0);
					Destroy (tonneauCasse, 0.33f);
					tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
					tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
					tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
					tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (19.2f, 102, 0);
					Destroy (tonneauCasse, 0.33f);
					tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
					tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
					tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
					tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (-22.4f, 85, 0);
					Destroy (tonneauCasse, 0.33f);
					tonneauCasse = (GameObject)Instantiate (PF_Cassage_Pic, new Vector3 (transform.position.x, transform.position.y, -4), Quaternion.Euler (0, 0, 0));
					tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
					tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
					tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3 (22.4f, 85, 0);
					Destroy (tonneauCasse, 0.33f);
				}
			} else if (hit.gameObject.tag == "Wall") {
				// Only the sign of the x direction matters: a wall to the left gives
				// playerDirection 2 and a wall to the right gives 1. If both x values are equal,
				// or the centres coincide (the division then yields NaN), neither test passes and
				// the direction is unchanged.
				difference = hit.transform.position - transform.position;
				length = difference.magnitude;
				direction = difference / length;
				if (direction.x < 0) {
                    GlobalGameData.playerDirection = 2;
				} else if (direction.x > 0) {
                    GlobalGameData.playerDirection = 1;
				}
			}
		}
	}
	/// <summary>
	/// Moves thisTransform down in repeated steps of wayP[1] × 40 (3.2 units with wayPoints6) until
	/// OnTriggerEnter2D retags it as plain rolling. The startPos and endPos arguments are
	/// overwritten and time is unused.
	/// </summary>
	public IEnumerator  MoveObjectDescenteTonneau ( Transform thisTransform  ,  Vector3 startPos  ,  Vector3 endPos  ,  float  time  ,  UnityScript.Lang.Array wayP  ){
		var targetwaypoint = 0;
		startPos = thisTransform.position;
		// Index 0 is the zero placeholder, so the first pass only sets things up; the inner loop
		// exits at once while targetwaypoint is 0.
		Vector3 offset3 = (Vector3) wayP[targetwaypoint];
		endPos = new Vector3(startPos.x + (offset3.x * 40), startPos.y + (offset3.y * 40), startPos.z);
		// The parent's own sprite stays hidden during the descent while the spawned child is
		// shown.
		thisTransform.GetComponent<SpriteRenderer>().enabled = false;
		while (true) {
		var childObject = FindChildWithTag ("Tonneau_Descendant", thisTransform.gameObject);
			// The end tags are checked only between steps, so after a retag the current step
			// finishes first. The sprite then returns after 0.2 s and the child is destroyed.
			if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche") {
				yield return new WaitForSeconds(0.2f);
				thisTransform.GetComponent<SpriteRenderer>().enabled = true;
				Destroy (childObject);
				break;
			}
			if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite") {
				childObject = FindChildWithTag ("Tonneau_Descendant", thisTransform.gameObject);
				yield return new WaitForSeconds(0.2f);
				thisTransform.GetComponent<SpriteRenderer>().enabled = true;
				Destroy (childObject);
				break;
			}
			var i = 0.0f;
			while (i < 1.0f) {
				if (targetwaypoint == 0) {
					break;
				}
				// At 1.8 per second a step takes about 0.56 s. Lerp clamps i above 1, so the last
				// frame lands exactly on endPos.
				i += Time.deltaTime * 1.8f;
				thisTransform.position = Vector3.Lerp(startPos, endPos, i);
				// The angle follows the tag: -25 while descending left, -7 while descending right.
				// After the bottom trigger flips the tag, Gauche gets -7 and Droite gets -25, so
				// the angle stays the same for the rest of the step.
				if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche_Descendant") {
					thisTransform.rotation = Quaternion.Euler (0, 0, -25);
				} else if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite_Descendant") {
					thisTransform.rotation = Quaternion.Euler (0, 0, -7);
				}

				if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche") {
					thisTransform.rotation = Quaternion.Euler (0, 0, -7);
				} else if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite") {
					thisTransform.rotation = Quaternion.Euler (0, 0, -25);
				}
				yield return null;
			}
			// With a two-entry array, (1 + 1) % 2 gives 0, which is bumped back to 1, so the same
			// offset repeats without end.
			targetwaypoint++;
			targetwaypoint %= wayP.length;
			if (targetwaypoint == 0)
				targetwaypoint = 1;
			// Each step starts from the previous target rather than the current position, so after
			// n steps the object is exactly n × 3.2 units below its start.
			startPos = endPos;
			endPos = (Vector3) wayP[targetwaypoint];
			offset3 = (Vector3) wayP[targetwaypoint];
			endPos = new Vector3(startPos.x + (offset3.x * 40), startPos.y + (offset3.y * 40), startPos.z);
		}
	}
	/// <summary>
	/// Searches this component's own object and its children.
	/// </summary>
	public GameObject FindChildWithTag ( string tagToFind  ){
		return FindChildWithTag (tagToFind, gameObject);
	}
	/// <summary>
	/// GetComponentsInChildren returns startingObject itself and its active descendants at any
	/// depth. The first one with the tag is returned, or null if none match.
	/// </summary>
	public GameObject FindChildWithTag ( string tagToFind  ,  GameObject startingObject  ){
		var children = startingObject.GetComponentsInChildren (typeof(Transform));
		for (int i = 0, count = children.Length; i < count; i++) {
			var child = children[i] as Transform;
			if (child.gameObject.tag == tagToFind) {
				return child.gameObject;
			}
		}
		return null;
	}
	/// <summary>
	/// Scans every active GameObject and returns null rather than an empty array when none is on
	/// the layer, so callers must check for null.
	/// </summary>
	public GameObject[] FindGameObjectsWithLayer ( int layer  ){
		var goArray = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		System.Collections.Generic.List<GameObject> goList = new System.Collections.Generic.List<GameObject>();
		for (int i = 0; i < goArray.Length; i++) {
			if (goArray[i].layer == layer) {
				goList.Add(goArray[i]);
			}
		}
		if (goList.Count == 0) {
			return null;
		}
		return goList.ToArray();
	}
	public void  OnSelect ( Button b  ){

	}

	/// <summary>
	/// Plays a bounce starting from the current position: it steps through wayP[1], wayP[2] and so
	/// on, each offset × 40 added to the previous target, with each step lasting 1 / time seconds.
	/// It stops at the first zero offset or when the transform is destroyed. Example with the top
	/// array and time 18: y moves -0.16, +0.32, -0.32 and so on, about 0.056 s per step.
	/// </summary>
	public IEnumerator  MoveObject3 ( Transform thisTransform  ,  Vector3 startPos  ,  Vector3 endPos  ,  float  time  ,  UnityScript.Lang.Array wayP  ){
		var targetwaypoint = 0;
		startPos = thisTransform.position;
		Vector3 offset3 = (Vector3) wayP[targetwaypoint];
		endPos = new Vector3(startPos.x + (offset3.x * 40), startPos.y + (offset3.y * 40), startPos.z);
		while (true) {
			var i = 0.0f;
			while (i < 1.0f) {
				// A destroyed transform compares equal to null in Unity, so the coroutine ends
				// instead of touching a dead object.
				if (thisTransform == null) {
					break;
				}
				if (targetwaypoint == 0) {
					break;
				}
				i += Time.deltaTime * time;
				thisTransform.position = Vector3.Lerp(startPos, endPos, i);
				yield return null;
			}
			if (thisTransform == null) {
				break;
			}
			// Index 0 is skipped on wrap-around, though the zero check below ends each array's run
			// before any wrap.
			targetwaypoint++;
			targetwaypoint %= wayP.length;
			if (targetwaypoint == 0)
				targetwaypoint = 1;
			startPos = endPos;
			endPos = (Vector3) wayP[targetwaypoint];
			offset3 = (Vector3) wayP[targetwaypoint];
			// A zero offset ends the bounce, which is why each array closes with one. Because the
			// offsets sum to zero, the object ends at its start position, up to float rounding.
			if (offset3.x == 0 && offset3.y == 0) {
				break;
			}
			endPos = new Vector3(startPos.x + (offset3.x * 40), startPos.y + (offset3.y * 40), startPos.z);
		}
	}


	/// <summary>
	/// Appends the right, second top and both 45 degree arrays plus wayPoints6; it is called from
	/// Awake. Each call appends another copy. Example: the second top array rises 0.027 × 40 =
	/// 1.08, then falls in nine steps of 0.12.
	/// </summary>
	public void  Main (){
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.008f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.008f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.004f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.001f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.001f, 0.0f, 0));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.0f, 0.0f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, 0.027f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, -0.003f, 0));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0.0f, 0.0f, 0));
		// Diagonal bounce: one 0.56 step up and right, then seven 0.08 steps back down and left,
		// for a net move of zero.
		wayPointsBumpers45ToTheRight.Add(new Vector3 (0.014f, 0.014f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheRight.Add(new Vector3(0.0f, 0.0f, 0));
		// Mirror of the array above: the first step goes up and left, and the seven return steps
		// go down and right.
		wayPointsBumpers45ToTheLeft.Add(new Vector3(-0.014f, 0.014f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.0f, 0.0f, 0));
		wayPoints6.Add(new Vector3(0.0f, -0.08f, 0));
	}

}
