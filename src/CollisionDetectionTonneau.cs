/*
 * Reacts to 2D trigger and collision contacts for several kinds of object that carry this same
 * component, told apart by the object's own collider tag or layer: the Hero, objects on the
 * Tonneau layer, a child tagged Centre_Tonneau and an object tagged Tonneau_Descendant. Hero
 * contacts can kill the Hero, or under star power break the hazard into debris; they also collect
 * coins and stars, launch the Hero off bumpers, set the shared direction value and wrap the Hero
 * across the screen. Results are reported through static GlobalGameData fields and through
 * BroadcastMessage calls on the main camera. For Tonneau objects the tag itself is the movement
 * state, switched between rolling, descending and falling by bumpers, Collider_Haut_Echelle and
 * Collider_Bas_Echelle triggers and ground landings. Bumper shakes and the stepwise descent run as
 * coroutines over lists of relative offsets that Awake and then Main fill, so those lists must be
 * complete before any contact.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class CollisionDetectionTonneau : MonoBehaviour
{
	/// <summary>
	/// Offsets for the stepwise descent. Index 0 stays a zero vector that the coroutine skips, and
	/// Main appends one step of (0, -0.15). That step is scaled by 40 to a 6-unit drop per segment
	/// and repeats until the descent ends.
	/// </summary>
	public UnityScript.Lang.Array wayPoints6 = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public GlobalGameData globalGameData;

	public Sprite spriteTonneau;

	public Sprite spriteTonneauDescendant;

	/// <summary>
	/// Prefab spawned under the Centre_Tonneau child when a rolling Tonneau enters a
	/// Collider_Haut_Echelle trigger. It is shown while the parent's sprite is hidden and is
	/// destroyed when rolling resumes.
	/// </summary>
	public GameObject PF_Tonneau_Descendant;

	/// <summary>
	/// Debris prefab that needs a Rigidbody2D and a SpriteRenderer, since every spawn sets its
	/// velocity and the saw and Tonneau cases swap its sprite.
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
	/// Every bumper list uses the layout MoveObject3 reads: a leading zero vector that is skipped,
	/// offsets scaled by 40 per segment, and a trailing zero vector that ends the animation. Until
	/// Awake has run, each list holds only the leading zero.
	/// </summary>
	public UnityScript.Lang.Array wayPointsPinkBumpersToTheTop = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsPinkBumpersToTheLeft = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsPinkBumpersToTheRight = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsPinkBumpersToTheTop2 = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsBumpers45ToTheLeft = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsBumpers45ToTheRight = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	/// <summary>
	/// Fills the top and left lists, then calls Main for the rest. Awake runs before any physics
	/// callback, so the lists are complete when the first coroutine reads them.
	/// </summary>
	public virtual void Awake()
	{
		// Scaled by 40 the vertical steps are -0.16, +0.32, -0.32, +0.16, -0.16, +0.16, -0.04 and
		// +0.04. They sum to zero, so the bumper shakes and ends exactly where it started.
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.008f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.008f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.001f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.001f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0f, 0f));
		// Mirror of the top list on the x axis, with the same zero-sum sequence.
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.008f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.008f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0.001f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(-0.001f, 0f, 0f));
		wayPointsPinkBumpersToTheLeft.Add(new Vector3(0f, 0f, 0f));
		Main();
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// On an object whose collider is tagged Tonneau_Descendant, the world rotation is reset
		// every frame, so it stays upright whatever rotation its parent has.
		if (transform.GetComponent<Collider2D>().tag == "Tonneau_Descendant")
		{
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Branches first on what this object is (Hero tag, Tonneau layer or Centre_Tonneau tag), then
	/// on the tag or layer of the other collider. An object matching none of these, or a contact
	/// matching no case, does nothing.
	/// </summary>
	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		GameObject tonneauCasse = null;
		int coinSound;
		float y;
		if (transform.GetComponent<Collider2D>().tag == "Hero")
		{
			// Destroying the trigger object means each such object sets its static level flag only
			// once.
			if (hit.gameObject.tag == "Next_Level")
			{
				Destroy(hit.gameObject);
				GlobalGameData.triggerSpawnNextLevel = 1;
			}
			else if (hit.gameObject.tag == "Next_Level_Reached")
			{
				Destroy(hit.gameObject);
				GlobalGameData.triggerNextLevelReached = 1;
			}
			else
			{
				// Hazards share one rule: without star power the death sound plays and
				// ReceiverFunction is broadcast to the main camera and its children. Only Pic and
				// the saw tags are destroyed under star power; Croco_Police, Eclair_On and
				// Laser_On are simply ignored then.
				if (hit.gameObject.tag == "Pic")
				{
					if (!GlobalGameData.playerHasTheStarPower)
					{
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					}
					else
					{
						// Four debris pieces spawn at the Hero's position on z -4, two tagged
						// toward each side, with velocities (±19.2, 102) and (±22.4, 85). Each
						// piece is destroyed 0.33 s later.
						GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
						Destroy(hit.gameObject);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(-19.2f, 102f, 0f);
						Destroy(tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(19.2f, 102f, 0f);
						Destroy(tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(-22.4f, 85f, 0f);
						Destroy(tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(22.4f, 85f, 0f);
						Destroy(tonneauCasse, 0.33f);
					}
				}
				else if (hit.gameObject.tag == "Croco_Police")
				{
					if (!GlobalGameData.playerHasTheStarPower)
					{
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					}
				}
				else if (hit.gameObject.tag == "Scie_Croco" || hit.gameObject.tag == "Scie_Croco_Vers_Gauche" || hit.gameObject.tag == "Scie_Croco_Vers_Droite")
				{
					if (!GlobalGameData.playerHasTheStarPower)
					{
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					}
					else
					{
						GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
						Destroy(hit.gameObject);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						// Same burst as for Pic, with the saw debris sprite set on each piece
						// before launch.
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(-19.2f, 102f, 0f);
						Destroy(tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(19.2f, 102f, 0f);
						Destroy(tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(-22.4f, 85f, 0f);
						Destroy(tonneauCasse, 0.33f);
						tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageScie;
						tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
						tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(22.4f, 85f, 0f);
						Destroy(tonneauCasse, 0.33f);
					}
				}
				else if (hit.gameObject.tag == "Eclair_On")
				{
					if (!GlobalGameData.playerHasTheStarPower)
					{
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					}
				}
				else if (hit.gameObject.tag == "Laser_On")
				{
					if (!GlobalGameData.playerHasTheStarPower)
					{
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					}
				}
				else if (hit.gameObject.tag == "Star_Moving_To_The_Left" || hit.gameObject.tag == "Star_Moving_To_The_Right")
				{
					// A star is collected whether or not star power is already active.
					GetComponent<AudioSource>().PlayOneShot(soundCatchStar);
					Destroy(hit.gameObject);
					Camera.main.BroadcastMessage("ReceiverFunctionHeroDidCatchAStar", "Hero did catch a star !");
				}
				else if (hit.gameObject.tag == "Piece")
				{
					// The running total is written to PlayerPrefs under nb_coins on every coin.
					GlobalGameData.scoreNbCoins++;
					PlayerPrefs.SetInt("nb_coins", GlobalGameData.scoreNbCoins);
					// Integer Random.Range excludes its upper bound, so this yields 0, 1 or 2, one
					// value per coin sound.
					coinSound = UnityEngine.Random.Range(0, 3);
					switch (coinSound)
					{
					case 0:
						GetComponent<AudioSource>().PlayOneShot(soundCoin1);
						break;
					case 1:
						GetComponent<AudioSource>().PlayOneShot(soundCoin2);
						break;
					case 2:
						GetComponent<AudioSource>().PlayOneShot(soundCoin3);
						break;
					}
					Destroy(hit.gameObject);
				}
				else if (hit.gameObject.tag == "Bumper_To_The_Top")
				{
					// Acts only while the Hero is not rising (vertical velocity below 0.002). A
					// bumper touched on the way up after a launch therefore does not relaunch it.
					if (!(transform.GetComponent<Rigidbody2D>().velocity.y >= 0.002f))
					{
						// Throttle shared with the side bumpers: the simple bumper sound plays
						// only if more than maxDurationBeforeSpawningBumperSound seconds have
						// passed since it last played.
						if (!(Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered <= GlobalGameData.maxDurationBeforeSpawningBumperSound))
						{
							GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
							GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
						}
						// Zeroing the vertical speed before adding jumpForce makes the launch
						// speed exactly jumpForce, however fast the Hero was falling. Horizontal
						// speed is kept.
						transform.GetComponent<Rigidbody2D>().velocity = new Vector3(transform.GetComponent<Rigidbody2D>().velocity.x, 0f, 0f);
						transform.GetComponent<Rigidbody2D>().velocity = transform.GetComponent<Rigidbody2D>().velocity + (Vector2)new Vector3(0f, GlobalGameData.jumpForce, 0f);
						// Turns off collisions between layers 8 and 9; nothing in this component
						// turns them back on.
						Physics2D.IgnoreLayerCollision(8, 9, true);
						// The Pink_Bumper to animate is the one whose position exactly equals the
						// hit collider's. The first match gets the shake and the search stops.
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("Pink_Bumper").Length; i++)
						{
							if (GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position.x == hit.transform.position.x && GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position.y == hit.transform.position.y)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform, GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position, GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position, 18f, wayPointsPinkBumpersToTheTop));
								break;
							}
						}
					}
				}
				else if (hit.gameObject.tag == "Bumper_To_The_Top_2")
				{
					if (!(transform.GetComponent<Rigidbody2D>().velocity.y >= 0.002f))
					{
						// Resets GlobalGameData.nbDelayedJumps, as every orange bumper branch here
						// does.
						GlobalGameData.nbDelayedJumps = 0;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
						transform.GetComponent<Rigidbody2D>().velocity = new Vector3(transform.GetComponent<Rigidbody2D>().velocity.x, 0f, 0f);
						// The orange launch is 1.95 times jumpForce; for example, jumpForce 10
						// gives an upward speed of 19.5.
						transform.GetComponent<Rigidbody2D>().velocity = transform.GetComponent<Rigidbody2D>().velocity + (Vector2)new Vector3(0f, GlobalGameData.jumpForce * 1.95f, 0f);
						Physics2D.IgnoreLayerCollision(8, 9, true);
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("Bumper_X_2").Length; i++)
						{
							// The hit trigger sits 0.24 above its Bumper_X_2 visual at the same x,
							// so the visual is found by that offset with a 0.01 tolerance on y.
							y = GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position.y + 0.24f;
							if (hit.transform.position.x == GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position.x && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
								break;
							}
						}
					}
				}
				else if (hit.gameObject.tag == "Bumper_To_The_Top_3")
				{
					if (!(transform.GetComponent<Rigidbody2D>().velocity.y >= 0.002f))
					{
						GlobalGameData.nbDelayedJumps = 0;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
						transform.GetComponent<Rigidbody2D>().velocity = new Vector3(transform.GetComponent<Rigidbody2D>().velocity.x, 0f, 0f);
						transform.GetComponent<Rigidbody2D>().velocity = transform.GetComponent<Rigidbody2D>().velocity + (Vector2)new Vector3(0f, GlobalGameData.jumpForce * 1.95f, 0f);
						Physics2D.IgnoreLayerCollision(8, 9, true);
						// One trigger spans three Bumper_X_2 visuals: a visual matches if the
						// hit's x lies 3.31 right of it, 0.05 left of it or 3.4 left of it, at the
						// same 0.24 height offset. For a hit at (0, 1.24), the visuals at x -3.31,
						// 0.05 and 3.4 with y 1 are animated, and the break after the third leaves
						// the whole loop.
						int nbAnimatedBumpers = 0;
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("Bumper_X_2").Length; i++)
						{
							float x = GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position.x + 3.31f;
							y = GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position.y + 0.24f;
							if (Mathf.Abs(hit.transform.position.x - x) < 0.01f && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
								nbAnimatedBumpers++;
								if (nbAnimatedBumpers == 3)
								{
									break;
								}
							}
							x = GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position.x - 0.05f;
							if (Mathf.Abs(hit.transform.position.x - x) < 0.01f && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
								nbAnimatedBumpers++;
								if (nbAnimatedBumpers == 3)
								{
									break;
								}
							}
							x = GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position.x - 3.4f;
							if (Mathf.Abs(hit.transform.position.x - x) < 0.01f && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[i].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
								nbAnimatedBumpers++;
								if (nbAnimatedBumpers == 3)
								{
									break;
								}
							}
						}
					}
				}
				else if (hit.gameObject.tag == "Bumper_45_From_The_Left")
				{
					// The launch replaces the current velocity outright: (0.16, 1.7) times
					// jumpForce, for example (1.6, 17) for jumpForce 10.
					GlobalGameData.nbDelayedJumps = 0;
					GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
					GlobalGameData.playerDirection = 2;
					transform.GetComponent<Rigidbody2D>().velocity = new Vector3(GlobalGameData.jumpForce * 0.16f, GlobalGameData.jumpForce * 1.7f, 0f);
					Physics2D.IgnoreLayerCollision(8, 9, true);
					// Every object tagged Bumper_45_From_The_Left in the scene is animated, not
					// only the one touched, using the up-right list at speed 18.
					for (int i = 0; i < GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left").Length; i++)
					{
						StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left")[i].transform, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left")[i].transform.position, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left")[i].transform.position, 18f, wayPointsBumpers45ToTheRight));
					}
				}
				else if (hit.gameObject.tag == "Bumper_45_From_The_Right")
				{
					GlobalGameData.nbDelayedJumps = 0;
					GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
					// Mirror of the left case, with direction 1 and a negative x launch. These
					// bumpers animate at speed 16 rather than 18.
					GlobalGameData.playerDirection = 1;
					transform.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 0f, 0f);
					transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-GlobalGameData.jumpForce * 0.16f, GlobalGameData.jumpForce * 1.7f, 0f);
					Physics2D.IgnoreLayerCollision(8, 9, true);
					for (int i = 0; i < GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right").Length; i++)
					{
						StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right")[i].transform, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right")[i].transform.position, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right")[i].transform.position, 16f, wayPointsBumpers45ToTheLeft));
					}
				}
				else if (hit.gameObject.tag == "Bumper_To_The_Right")
				{
					// Side bumpers only set the direction value and notify the camera; the Hero's
					// velocity is left untouched. Throughout this component, 2 goes with motion
					// toward +x and 1 toward -x.
					GlobalGameData.playerDirection = 2;
					if (!(Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered <= GlobalGameData.maxDurationBeforeSpawningBumperSound))
					{
						GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
					}
					Camera.main.BroadcastMessage("ReceiverFunctionHeroDidHitVerticalBumper", "Hero did hit a vertical bumper !");
					for (int i = 0; i < GameObject.FindGameObjectsWithTag("Pink_Bumper").Length; i++)
					{
						if (GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position.x == hit.transform.position.x && GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position.y == hit.transform.position.y)
						{
							StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform, GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position, GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position, 18f, wayPointsPinkBumpersToTheRight));
							break;
						}
					}
				}
				else if (hit.gameObject.tag == "Bumper_To_The_Left")
				{
					GlobalGameData.playerDirection = 1;
					if (!(Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered <= GlobalGameData.maxDurationBeforeSpawningBumperSound))
					{
						GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
					}
					Camera.main.BroadcastMessage("ReceiverFunctionHeroDidHitVerticalBumper", "Hero did hit a vertical bumper !");
					for (int i = 0; i < GameObject.FindGameObjectsWithTag("Pink_Bumper").Length; i++)
					{
						if (GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position.x == hit.transform.position.x && GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position.y == hit.transform.position.y)
						{
							StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform, GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position, GameObject.FindGameObjectsWithTag("Pink_Bumper")[i].transform.position, 18f, wayPointsPinkBumpersToTheLeft));
							break;
						}
					}
				}
				else if (hit.gameObject.tag == "Teleportation")
				{
					// Wrap-around: any x above 0 jumps to -14.873, and an x of 0 or less jumps to
					// 14.893. y and z are kept.
					if (!(transform.position.x <= 0f))
					{
						Vector3 position = transform.position;
						position.x = -14.873f;
						transform.position = position;
					}
					else
					{
						Vector3 position2 = transform.position;
						position2.x = 14.893f;
						transform.position = position2;
					}
					Camera.main.BroadcastMessage("ReceiverFunctionHeroDidHitTeleportationCollider", "Hero did hit a teleportation collider !");
				}
			}
		}
		else if (transform.GetComponent<Collider2D>().gameObject.layer == LayerMask.NameToLayer("Tonneau"))
		{
			// For Tonneau objects the tag is the rolling state. Side bumpers set the direction
			// tag, stop the body and push it with a force of 1600 along x.
			if (hit.gameObject.tag == "Bumper_To_The_Right")
			{
				transform.GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Droite";
				transform.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
				transform.GetComponent<Rigidbody2D>().AddForce(new Vector3(1600f, 0f, 0f));
			}
			else if (hit.gameObject.tag == "Bumper_To_The_Left")
			{
				transform.GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Gauche";
				transform.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
				transform.GetComponent<Rigidbody2D>().AddForce(new Vector3(-1600f, 0f, 0f));
			}
			else if (hit.gameObject.tag == "Teleportation")
			{
				// A Tonneau reaching a teleport trigger is removed after 0.2 s instead of
				// wrapping.
				Destroy(transform.GetComponent<Collider2D>().gameObject, 0.2f);
			}
			else
			{
				if (hit.gameObject.layer == LayerMask.NameToLayer("Ground"))
				{
					// Ground triggers are ignored here; landings are handled in
					// OnCollisionEnter2D.
					return;
				}
				// At a Collider_Bas_Echelle trigger a descending Tonneau turns around: the
				// right-descending tag becomes left-rolling with a -1600 force, and the reverse.
				// The new rolling tag is also what ends the loop in MoveObjectDescenteTonneau.
				if (hit.gameObject.layer == LayerMask.NameToLayer("Collider_Bas_Echelle"))
				{
					if (transform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite_Descendant")
					{
						transform.GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Gauche";
						transform.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
						transform.GetComponent<Rigidbody2D>().AddForce(new Vector3(-1600f, 0f, 0f));
					}
					else if (transform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche_Descendant")
					{
						transform.GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Droite";
						transform.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
						transform.GetComponent<Rigidbody2D>().AddForce(new Vector3(1600f, 0f, 0f));
					}
				}
			}
		}
		else
		{
			// Remaining case: the Centre_Tonneau child entering a Collider_Haut_Echelle trigger
			// starts a descent. Any other pairing is ignored.
			if (!(transform.GetComponent<Collider2D>().tag == "Centre_Tonneau") || !(hit.gameObject.layer == LayerMask.NameToLayer("Collider_Haut_Echelle")))
			{
				return;
			}
			GameObject tonneauDescendant = null;
			// The parent's rolling tag picks its descending tag. A parent already descending, or
			// with any other tag, is left alone, so a second contact does not restart the descent.
			if (transform.parent.gameObject.tag == "Tonneau_Roulant_Vers_Droite")
			{
				transform.parent.gameObject.tag = "Tonneau_Roulant_Vers_Droite_Descendant";
				// The prefab is spawned at the parent's position on z -4 and parented to this
				// child, so a search from the parent with FindChildWithTag can reach it.
				tonneauDescendant = (GameObject)Instantiate(PF_Tonneau_Descendant, new Vector3(transform.parent.position.x, transform.parent.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				tonneauDescendant.transform.parent = transform;
				tonneauDescendant.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}
			else if (transform.parent.gameObject.tag == "Tonneau_Roulant_Vers_Gauche")
			{
				transform.parent.gameObject.tag = "Tonneau_Roulant_Vers_Gauche_Descendant";
				tonneauDescendant = (GameObject)Instantiate(PF_Tonneau_Descendant, new Vector3(transform.parent.position.x, transform.parent.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				tonneauDescendant.transform.parent = transform;
			}
			else
			{
				return;
			}
			// The parent is stopped so the coroutine alone moves it. The coroutine runs on this
			// child's component but moves the parent.
			transform.parent.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			StartCoroutine(MoveObjectDescenteTonneau(transform.parent, transform.parent.position, transform.parent.position, 1f, wayPoints6));
		}
	}

	/// <summary>
	/// Handles solid contacts: landings of falling Tonneau objects, and the Hero's contacts with
	/// Tonneau objects and walls.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D hit)
	{
		if (transform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche_Tombant" || transform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite_Tombant")
		{
			// A falling Tonneau lands only on Ground whose transform lies lower than its own. It
			// then takes the matching rolling tag and a 1300 push along x, keeping its current
			// velocity.
			if (hit.gameObject.layer == LayerMask.NameToLayer("Ground") && !(hit.transform.position.y >= transform.position.y))
			{
				if (transform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite_Tombant")
				{
					transform.GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Droite";
					transform.GetComponent<Rigidbody2D>().AddForce(new Vector3(1300f, 0f, 0f));
				}
				else
				{
					transform.GetComponent<Collider2D>().tag = "Tonneau_Roulant_Vers_Gauche";
					transform.GetComponent<Rigidbody2D>().AddForce(new Vector3(-1300f, 0f, 0f));
				}
			}
		}
		else
		{
			if (!(transform.GetComponent<Collider2D>().tag == "Hero"))
			{
				return;
			}
			GameObject tonneauCasse;
			if (hit.gameObject.layer == LayerMask.NameToLayer("Tonneau"))
			{
				// Without star power a Tonneau contact kills the Hero. With it, the Tonneau is
				// destroyed and the four-piece debris burst uses the Tonneau debris sprite.
				if (!GlobalGameData.playerHasTheStarPower)
				{
					GetComponent<AudioSource>().PlayOneShot(soundDiying);
					Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					return;
				}
				tonneauCasse = null;
				GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
				Destroy(hit.gameObject);
				tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
				tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
				tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(-19.2f, 102f, 0f);
				Destroy(tonneauCasse, 0.33f);
				tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
				tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
				tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(19.2f, 102f, 0f);
				Destroy(tonneauCasse, 0.33f);
				tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
				tonneauCasse.tag = "Cassage_Pic_Vers_Gauche";
				tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(-22.4f, 85f, 0f);
				Destroy(tonneauCasse, 0.33f);
				tonneauCasse = (GameObject)Instantiate(PF_Cassage_Pic, new Vector3(transform.position.x, transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				tonneauCasse.GetComponent<SpriteRenderer>().sprite = spriteCassageTonneau;
				tonneauCasse.tag = "Cassage_Pic_Vers_Droite";
				tonneauCasse.GetComponent<Rigidbody2D>().velocity = new Vector3(22.4f, 85f, 0f);
				Destroy(tonneauCasse, 0.33f);
			}
			else if (hit.gameObject.tag == "Wall")
			{
				// Normalised direction from the Hero to the wall: a wall to the left sets
				// direction 2, to the right sets 1, and straight above or below changes nothing.
				// If the positions coincide the division gives NaN, both tests fail and the
				// direction stays.
				Vector3 vector = hit.transform.position - transform.position;
				float magnitude = vector.magnitude;
				Vector3 vector2 = vector / magnitude;
				if (vector2.x < 0f)
				{
					GlobalGameData.playerDirection = 2;
				}
				else if (vector2.x > 0f)
				{
					GlobalGameData.playerDirection = 1;
				}
			}
		}
	}

	/// <summary>
	/// Moves a Tonneau down in repeated 6-unit steps until another handler gives it a rolling tag.
	/// Its sprite stays hidden while the child tagged Tonneau_Descendant shows and is set upright.
	/// The tag is checked only between segments, each about 0.91 s long (Time.deltaTime * 1.1 per
	/// frame), so a change mid-segment is noticed once that segment finishes.
	/// </summary>
	public virtual IEnumerator MoveObjectDescenteTonneau(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time, UnityScript.Lang.Array wayP)
	{
		int targetwaypoint = 0;
		startPos = thisTransform.position;
		Vector3 offset3 = (Vector3)wayP[targetwaypoint];
		endPos = new Vector3(startPos.x + offset3.x * 40f, startPos.y + offset3.y * 40f, startPos.z);
		thisTransform.GetComponent<SpriteRenderer>().enabled = false;
		while (true)
		{
			GameObject childObject = FindChildWithTag("Tonneau_Descendant", thisTransform.gameObject);
			childObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Gauche")
			{
				thisTransform.GetComponent<SpriteRenderer>().enabled = true;
				Destroy(childObject);
				break;
			}
			if (thisTransform.GetComponent<Collider2D>().tag == "Tonneau_Roulant_Vers_Droite")
			{
				childObject = FindChildWithTag("Tonneau_Descendant", thisTransform.gameObject);
				thisTransform.GetComponent<SpriteRenderer>().enabled = true;
				Destroy(childObject);
				break;
			}
			float i = 0f;
			// On the first pass targetwaypoint is 0, so nothing moves and the loop advances
			// straight to the -0.15 offset.
			while (i < 1f && targetwaypoint != 0)
			{
				i += Time.deltaTime * 1.1f;
				thisTransform.position = Vector3.Lerp(startPos, endPos, i);
				yield return null;
			}
			targetwaypoint++;
			// With two entries, index 1 wraps to 0 and is bumped back to 1, so the same step
			// repeats with no end of its own.
			targetwaypoint %= wayP.length;
			if (targetwaypoint == 0)
			{
				targetwaypoint = 1;
			}
			// Segments chain from the computed target. Lerp clamps t at 1, so the last frame of
			// each segment lands exactly on that target.
			startPos = endPos;
			endPos = (Vector3)wayP[targetwaypoint];
			offset3 = (Vector3)wayP[targetwaypoint];
			endPos = new Vector3(startPos.x + offset3.x * 40f, startPos.y + offset3.y * 40f, startPos.z);
		}
	}

	public virtual GameObject FindChildWithTag(string tagToFind)
	{
		// Searches from this component's own object.
		return FindChildWithTag(tagToFind, gameObject);
	}

	/// <summary>
	/// Walks the Transform components GetComponentsInChildren returns, starting with the object
	/// itself and skipping inactive children. Returns the first object with the tag, or null when
	/// none has it.
	/// </summary>
	public virtual GameObject FindChildWithTag(string tagToFind, GameObject startingObject)
	{
		foreach (Component component in startingObject.GetComponentsInChildren(typeof(Transform)))
		{
			Transform child = component as Transform;
			if (child.gameObject.tag == tagToFind)
			{
				return child.gameObject;
			}
		}
		return null;
	}

	public virtual GameObject[] FindGameObjectsWithLayer(int layer)
	{
		// Scans every active GameObject found by FindObjectsOfType and keeps those on the given
		// layer. It returns null rather than an empty array when none match, so a caller must
		// check for null.
		GameObject[] array = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i].layer == layer)
			{
				list.Add(array[i]);
			}
		}
		return (list.Count != 0) ? list.ToArray() : null;
	}

	public virtual void OnSelect(Button b)
	{
	}

	/// <summary>
	/// Plays a bumper animation as chained relative moves. Index 0 is skipped, and each later
	/// offset times 40 is one segment lerped at Time.deltaTime * time, so time 18 gives about 1/18
	/// s per segment. A zero offset, or destruction of the transform, ends the coroutine.
	/// </summary>
	public virtual IEnumerator MoveObject3(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time, UnityScript.Lang.Array wayP)
	{
		int targetwaypoint = 0;
		startPos = thisTransform.position;
		Vector3 offset3 = (Vector3)wayP[targetwaypoint];
		endPos = new Vector3(startPos.x + offset3.x * 40f, startPos.y + offset3.y * 40f, startPos.z);
		while (true)
		{
			float i = 0f;
			while (i < 1f)
			{
				// Unity's overloaded == makes a destroyed Transform compare equal to null, so the
				// animation stops if the bumper is removed mid-shake rather than touching a dead
				// object.
				if (thisTransform == null)
				{
					break;
				}
				if (targetwaypoint == 0)
				{
					break;
				}
				i += Time.deltaTime * time;
				thisTransform.position = Vector3.Lerp(startPos, endPos, i);
				yield return null;
			}
			if (thisTransform == null)
			{
				break;
			}
			targetwaypoint++;
			// Wrapping to 0 and bumping to 1 would matter only for a list without a zero
			// terminator; every list passed here ends with one.
			targetwaypoint %= wayP.length;
			if (targetwaypoint == 0)
			{
				targetwaypoint = 1;
			}
			startPos = endPos;
			endPos = (Vector3)wayP[targetwaypoint];
			offset3 = (Vector3)wayP[targetwaypoint];
			// A zero offset is the end marker. For the top2 list the steps are +1.08, then nine of
			// -0.12, returning the bumper to its start before the final zero stops the loop.
			if (!(offset3.x == 0f && offset3.y == 0f))
			{
				endPos = new Vector3(startPos.x + offset3.x * 40f, startPos.y + offset3.y * 40f, startPos.z);
				continue;
			}
			break;
		}
	}

	/// <summary>
	/// Called from Awake after the top and left lists are filled. It appends the entries for the
	/// right, top2, Bumpers45 and descent lists.
	/// </summary>
	public virtual void Main()
	{
		// Same zero-sum shake as the left list with every sign flipped.
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.008f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.008f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.001f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.001f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0f, 0f, 0f));
		// Scaled by 40: one rise of 1.08, then nine drops of 0.12 that bring the bumper back to
		// its start.
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, 0.027f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, -0.003f, 0f));
		wayPointsPinkBumpersToTheTop2.Add(new Vector3(0f, 0f, 0f));
		// Scaled by 40: one diagonal step of (0.56, 0.56), then seven of (-0.08, -0.08), which
		// bring the bumper back to its start.
		wayPointsBumpers45ToTheRight.Add(new Vector3(0.014f, 0.014f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(0f, 0f, 0f));
		// Mirror image with x negated: up-left first, then back down-right by the same total.
		wayPointsBumpers45ToTheLeft.Add(new Vector3(-0.014f, 0.014f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheLeft.Add(new Vector3(0f, 0f, 0f));
		wayPoints6.Add(new Vector3(0f, -0.15f, 0f));
	}
}
