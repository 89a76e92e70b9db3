using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class CollisionDetectionTonneau : MonoBehaviour
{
	public UnityScript.Lang.Array wayPoints6 = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public GlobalGameData globalGameData;

	public Sprite spriteTonneau;

	public Sprite spriteTonneauDescendant;

	public GameObject PF_Tonneau_Descendant;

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

	public UnityScript.Lang.Array wayPointsPinkBumpersToTheTop = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsPinkBumpersToTheLeft = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsPinkBumpersToTheRight = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsPinkBumpersToTheTop2 = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsBumpers45ToTheLeft = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	public UnityScript.Lang.Array wayPointsBumpers45ToTheRight = new UnityScript.Lang.Array(new object[1] { new Vector3(0f, 0f, 0f) });

	/// <summary>
	/// The Top and Left wobble lists are filled here, while the rest are filled in Main. Each list
	/// holds the placeholder at index 0, then alternating offsets that shrink and sum to zero, then
	/// a zero terminator that stops MoveObject3.
	/// </summary>
	public virtual void Awake()
	{
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.008f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.008f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.004f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, -0.001f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0.001f, 0f));
		wayPointsPinkBumpersToTheTop.Add(new Vector3(0f, 0f, 0f));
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
		// The descending child sprite is kept upright every frame, even while its rolling parent
		// rotates.
		if (transform.GetComponent<Collider2D>().tag == "Tonneau_Descendant")
		{
			transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// The collider's own tag or layer picks the role: Hero, a rolling barrel on the Tonneau layer,
	/// or a barrel's centre collider that detects the top of a ladder.
	/// </summary>
	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		GameObject gameObject2 = null;
		int index;
		float y;
		if (transform.GetComponent<Collider2D>().tag == "Hero")
		{
			if (hit.gameObject.tag == "Next_Level")
			{
				UnityEngine.Object.Destroy(hit.gameObject);
				GlobalGameData.triggerSpawnNextLevel = 1;
			}
			else if (hit.gameObject.tag == "Next_Level_Reached")
			{
				UnityEngine.Object.Destroy(hit.gameObject);
				GlobalGameData.triggerNextLevelReached = 1;
			}
			else
			{
				if (hit.gameObject.tag == "Pic")
				{
					if (!GlobalGameData.playerHasTheStarPower)
					{
						GetComponent<AudioSource>().PlayOneShot(soundDiying);
						Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					}
					else
					{
						GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
						UnityEngine.Object.Destroy(hit.gameObject);
						// With the star power, the hazard is replaced by four short-lived shards
						// fanning out left and right at two launch angles. Each shard is destroyed
						// after 0.33 s. z = -4 draws them in front of the scene.
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						gameObject2.tag = "Cassage_Pic_Vers_Gauche";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-19.2f, 102f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						gameObject2.tag = "Cassage_Pic_Vers_Droite";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(19.2f, 102f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						gameObject2.tag = "Cassage_Pic_Vers_Gauche";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-22.4f, 85f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						gameObject2.tag = "Cassage_Pic_Vers_Droite";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(22.4f, 85f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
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
						UnityEngine.Object.Destroy(hit.gameObject);
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						((SpriteRenderer)gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageScie;
						gameObject2.tag = "Cassage_Pic_Vers_Gauche";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-19.2f, 102f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						((SpriteRenderer)gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageScie;
						gameObject2.tag = "Cassage_Pic_Vers_Droite";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(19.2f, 102f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						((SpriteRenderer)gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageScie;
						gameObject2.tag = "Cassage_Pic_Vers_Gauche";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-22.4f, 85f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
						gameObject2 = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
						((SpriteRenderer)gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageScie;
						gameObject2.tag = "Cassage_Pic_Vers_Droite";
						gameObject2.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(22.4f, 85f, 0f);
						UnityEngine.Object.Destroy(gameObject2, 0.33f);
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
					GetComponent<AudioSource>().PlayOneShot(soundCatchStar);
					UnityEngine.Object.Destroy(hit.gameObject);
					Camera.main.BroadcastMessage("ReceiverFunctionHeroDidCatchAStar", "Hero did catch a star !");
				}
				else if (hit.gameObject.tag == "Piece")
				{
					// The coin total is saved under "nb_coins" on every pickup, so it persists
					// even if the level is not completed.
					GlobalGameData.scoreNbCoins++;
					PlayerPrefs.SetInt("nb_coins", GlobalGameData.scoreNbCoins);
					// Range(0, 3) with int arguments excludes the upper bound, so it returns 0, 1
					// or 2 and exactly one coin sound plays.
					index = UnityEngine.Random.Range(0, 3);
					switch (index)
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
					UnityEngine.Object.Destroy(hit.gameObject);
				}
				else if (hit.gameObject.tag == "Bumper_To_The_Top")
				{
					// A bumper only launches a hero who is falling or near zero vertical speed.
					// This stops one hit from retriggering during the upward launch.
					if (!(transform.GetComponent<Rigidbody2D>().velocity.y >= 0.002f))
					{
						// The simple bumper sound is rate-limited through a shared timestamp, so
						// touching several bumpers in quick succession plays it once.
						if (!(Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered <= GlobalGameData.maxDurationBeforeSpawningBumperSound))
						{
							GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
							GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
						}
						// Vertical speed is zeroed before jumpForce is added, so the launch height
						// does not depend on how fast the hero was falling.
						transform.GetComponent<Rigidbody2D>().velocity = new Vector3(transform.GetComponent<Rigidbody2D>().velocity.x, 0f, 0f);
						transform.GetComponent<Rigidbody2D>().velocity = transform.GetComponent<Rigidbody2D>().velocity + (Vector2)new Vector3(0f, GlobalGameData.jumpForce, 0f);
						// Layers 8 and 9 stop colliding after every bumper launch. Their
						// collisions are not re-enabled in this file.
						Physics2D.IgnoreLayerCollision(8, 9, true);
						for (int i = 0; i < GameObject.FindGameObjectsWithTag("Pink_Bumper").Length; i++)
						{
							// The Pink_Bumper whose position exactly equals the trigger's is the
							// one that wobbles. Exact float equality requires the trigger and the
							// visual to sit at identical coordinates.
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
						GlobalGameData.nbDelayedJumps = 0;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
						transform.GetComponent<Rigidbody2D>().velocity = new Vector3(transform.GetComponent<Rigidbody2D>().velocity.x, 0f, 0f);
						transform.GetComponent<Rigidbody2D>().velocity = transform.GetComponent<Rigidbody2D>().velocity + (Vector2)new Vector3(0f, GlobalGameData.jumpForce * 1.95f, 0f);
						Physics2D.IgnoreLayerCollision(8, 9, true);
						for (int j = 0; j < GameObject.FindGameObjectsWithTag("Bumper_X_2").Length; j++)
						{
							// The trigger for Bumper_X_2 sits 0.24 units above its visual, so the
							// match uses that offset.
							y = GameObject.FindGameObjectsWithTag("Bumper_X_2")[j].transform.position.y + 0.24f;
							if (hit.transform.position.x == GameObject.FindGameObjectsWithTag("Bumper_X_2")[j].transform.position.x && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[j].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[j].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[j].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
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
						int num = 0;
						for (int k = 0; k < GameObject.FindGameObjectsWithTag("Bumper_X_2").Length; k++)
						{
							// A _3 trigger may sit at +3.31, -0.05 or -3.4 units in x from a
							// Bumper_X_2 visual, always 0.24 above it. At most three matches start
							// a wobble, after which the loop stops.
							float x = GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position.x + 3.31f;
							y = GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position.y + 0.24f;
							if (Mathf.Abs(hit.transform.position.x - x) < 0.01f && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
								num++;
								if (num == 3)
								{
									break;
								}
							}
							x = GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position.x - 0.05f;
							if (Mathf.Abs(hit.transform.position.x - x) < 0.01f && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
								num++;
								if (num == 3)
								{
									break;
								}
							}
							x = GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position.x - 3.4f;
							if (Mathf.Abs(hit.transform.position.x - x) < 0.01f && Mathf.Abs(hit.transform.position.y - y) < 0.01f)
							{
								StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform, GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position, GameObject.FindGameObjectsWithTag("Bumper_X_2")[k].transform.position, 18f, wayPointsPinkBumpersToTheTop2));
								num++;
								if (num == 3)
								{
									break;
								}
							}
						}
					}
				}
				else if (hit.gameObject.tag == "Bumper_45_From_The_Left")
				{
					GlobalGameData.nbDelayedJumps = 0;
					GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
					GlobalGameData.playerDirection = 2;
					// The launch velocity is set outright, not added. For example, with jumpForce
					// 10 the result is (1.6, 17). playerDirection 2 goes with rightward motion and
					// 1 with leftward, which matches the wall handling further down.
					transform.GetComponent<Rigidbody2D>().velocity = new Vector3(GlobalGameData.jumpForce * 0.16f, GlobalGameData.jumpForce * 1.7f, 0f);
					Physics2D.IgnoreLayerCollision(8, 9, true);
					// Every bumper with this tag wobbles, not only the one that was hit.
					for (int l = 0; l < GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left").Length; l++)
					{
						StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left")[l].transform, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left")[l].transform.position, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Left")[l].transform.position, 18f, wayPointsBumpers45ToTheRight));
					}
				}
				else if (hit.gameObject.tag == "Bumper_45_From_The_Right")
				{
					GlobalGameData.nbDelayedJumps = 0;
					GetComponent<AudioSource>().PlayOneShot(soundBumpersOranges);
					GlobalGameData.playerDirection = 1;
					transform.GetComponent<Rigidbody2D>().velocity = new Vector3(0f, 0f, 0f);
					transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-GlobalGameData.jumpForce * 0.16f, GlobalGameData.jumpForce * 1.7f, 0f);
					Physics2D.IgnoreLayerCollision(8, 9, true);
					for (int m = 0; m < GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right").Length; m++)
					{
						StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right")[m].transform, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right")[m].transform.position, GameObject.FindGameObjectsWithTag("Bumper_45_From_The_Right")[m].transform.position, 16f, wayPointsBumpers45ToTheLeft));
					}
				}
				else if (hit.gameObject.tag == "Bumper_To_The_Right")
				{
					GlobalGameData.playerDirection = 2;
					if (!(Time.time - GlobalGameData.lastTimeBumperSoundWasTriggered <= GlobalGameData.maxDurationBeforeSpawningBumperSound))
					{
						GlobalGameData.lastTimeBumperSoundWasTriggered = Time.time;
						GetComponent<AudioSource>().PlayOneShot(soundBumpersSimples);
					}
					Camera.main.BroadcastMessage("ReceiverFunctionHeroDidHitVerticalBumper", "Hero did hit a vertical bumper !");
					for (int n = 0; n < GameObject.FindGameObjectsWithTag("Pink_Bumper").Length; n++)
					{
						if (GameObject.FindGameObjectsWithTag("Pink_Bumper")[n].transform.position.x == hit.transform.position.x && GameObject.FindGameObjectsWithTag("Pink_Bumper")[n].transform.position.y == hit.transform.position.y)
						{
							StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Pink_Bumper")[n].transform, GameObject.FindGameObjectsWithTag("Pink_Bumper")[n].transform.position, GameObject.FindGameObjectsWithTag("Pink_Bumper")[n].transform.position, 18f, wayPointsPinkBumpersToTheRight));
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
					for (int num2 = 0; num2 < GameObject.FindGameObjectsWithTag("Pink_Bumper").Length; num2++)
					{
						if (GameObject.FindGameObjectsWithTag("Pink_Bumper")[num2].transform.position.x == hit.transform.position.x && GameObject.FindGameObjectsWithTag("Pink_Bumper")[num2].transform.position.y == hit.transform.position.y)
						{
							StartCoroutine(MoveObject3(GameObject.FindGameObjectsWithTag("Pink_Bumper")[num2].transform, GameObject.FindGameObjectsWithTag("Pink_Bumper")[num2].transform.position, GameObject.FindGameObjectsWithTag("Pink_Bumper")[num2].transform.position, 18f, wayPointsPinkBumpersToTheLeft));
							break;
						}
					}
				}
				else if (hit.gameObject.tag == "Teleportation")
				{
					// Crossing an edge collider moves the hero to the opposite side. A hero on the
					// right, with x > 0, is placed at -14.873, and one at x <= 0 is placed at
					// 14.893. Only x changes.
					if (!(transform.position.x <= 0f))
					{
						float num3 = -14.873f;
						Vector3 position = transform.position;
						position.x = num3;
						transform.position = position;
					}
					else
					{
						float num4 = 14.893f;
						Vector3 position2 = transform.position;
						position2.x = num4;
						transform.position = position2;
					}
					Camera.main.BroadcastMessage("ReceiverFunctionHeroDidHitTeleportationCollider", "Hero did hit a teleportation collider !");
				}
			}
		}
		else if (((Component)transform.GetComponent<Collider2D>()).gameObject.layer == LayerMask.NameToLayer("Tonneau"))
		{
			// A barrel that meets a side bumper is retagged for its new direction. Its velocity is
			// cleared before a fixed sideways force is applied, so the bounce does not depend on
			// its incoming speed.
			if (((Component)hit).gameObject.tag == "Bumper_To_The_Right")
			{
				((Component)((Component)transform).GetComponent<Collider2D>()).tag = "Tonneau_Roulant_Vers_Droite";
				((Component)transform).GetComponent<Rigidbody2D>().velocity = Vector3.zero;
				((Component)transform).GetComponent<Rigidbody2D>().AddForce(new Vector3(1600f, 0f, 0f));
			}
			else if (((Component)hit).gameObject.tag == "Bumper_To_The_Left")
			{
				((Component)((Component)transform).GetComponent<Collider2D>()).tag = "Tonneau_Roulant_Vers_Gauche";
				((Component)transform).GetComponent<Rigidbody2D>().velocity = Vector3.zero;
				((Component)transform).GetComponent<Rigidbody2D>().AddForce(new Vector3(-1600f, 0f, 0f));
			}
			else if (((Component)hit).gameObject.tag == "Teleportation")
			{
				// A barrel that reaches a screen edge is removed 0.2 s later instead of wrapping
				// around.
				GameObject gameObject4 = ((Component)((Component)transform).GetComponent<Collider2D>()).gameObject;
				UnityEngine.Object.Destroy(gameObject4, 0.2f);
			}
			else
			{
				// Ground contact is ignored here. Landing is handled in OnCollisionEnter2D.
				if (((Component)hit).gameObject.layer == LayerMask.NameToLayer("Ground"))
				{
					return;
				}
				// At the bottom of a ladder, a descending barrel rolls off in the opposite
				// direction. Its new tag also ends the descent coroutine.
				if (((Component)hit).gameObject.layer == LayerMask.NameToLayer("Collider_Bas_Echelle"))
				{
					if (((Component)((Component)transform).GetComponent<Collider2D>()).tag == "Tonneau_Roulant_Vers_Droite_Descendant")
					{
						((Component)((Component)transform).GetComponent<Collider2D>()).tag = "Tonneau_Roulant_Vers_Gauche";
						((Component)transform).GetComponent<Rigidbody2D>().velocity = Vector3.zero;
						((Component)transform).GetComponent<Rigidbody2D>().AddForce(new Vector3(-1600f, 0f, 0f));
					}
					else if (((Component)((Component)transform).GetComponent<Collider2D>()).tag == "Tonneau_Roulant_Vers_Gauche_Descendant")
					{
						((Component)((Component)transform).GetComponent<Collider2D>()).tag = "Tonneau_Roulant_Vers_Droite";
						((Component)transform).GetComponent<Rigidbody2D>().velocity = Vector3.zero;
						((Component)transform).GetComponent<Rigidbody2D>().AddForce(new Vector3(1600f, 0f, 0f));
					}
				}
			}
		}
		else
		{
			// Only a barrel's centre child meeting a ladder top starts the descent. Tags are
			// changed on the parent, which is the body that moves.
			if (!(((Component)((Component)transform).GetComponent<Collider2D>()).tag == "Centre_Tonneau") || !(((Component)hit).gameObject.layer == LayerMask.NameToLayer("Collider_Haut_Echelle")))
			{
				return;
			}
			GameObject gameObject5 = null;
			if (((Component)((Component)transform.parent).gameObject).tag == "Tonneau_Roulant_Vers_Droite")
			{
				((Component)((Component)transform.parent).gameObject).tag = "Tonneau_Roulant_Vers_Droite_Descendant";
				gameObject5 = (GameObject)UnityEngine.Object.Instantiate(PF_Tonneau_Descendant, new Vector3(((Component)((Component)transform.parent).gameObject).transform.position.x, ((Component)((Component)transform.parent).gameObject).transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				// The descending sprite is parented under this centre collider, not the barrel
				// root, but it is still found by FindChildWithTag on the parent.
				gameObject5.transform.parent = transform;
				gameObject5.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}
			else if (((Component)((Component)transform.parent).gameObject).tag == "Tonneau_Roulant_Vers_Gauche")
			{
				((Component)((Component)transform.parent).gameObject).tag = "Tonneau_Roulant_Vers_Gauche_Descendant";
				gameObject5 = (GameObject)UnityEngine.Object.Instantiate(PF_Tonneau_Descendant, new Vector3(((Component)((Component)transform.parent).gameObject).transform.position.x, ((Component)((Component)transform.parent).gameObject).transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				gameObject5.transform.parent = transform;
			}
			else
			{
				return;
			}
			((Component)((Component)transform.parent).gameObject.transform).GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			StartCoroutine(MoveObjectDescenteTonneau(((Component)transform.parent).gameObject.transform, ((Component)transform.parent).gameObject.transform.position, ((Component)transform.parent).gameObject.transform.position, 1f, wayPoints6));
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D hit)
	{
		if (((Component)((Component)transform).GetComponent<Collider2D>()).tag == "Tonneau_Roulant_Vers_Gauche_Tombant" || ((Component)((Component)transform).GetComponent<Collider2D>()).tag == "Tonneau_Roulant_Vers_Droite_Tombant")
		{
			// A falling barrel only lands on ground that is below its own position. It then takes
			// the matching rolling tag and a sideways push of 1300.
			if (hit.gameObject.layer == LayerMask.NameToLayer("Ground") && !(hit.transform.position.y >= transform.position.y))
			{
				if (((Component)((Component)transform).GetComponent<Collider2D>()).tag == "Tonneau_Roulant_Vers_Droite_Tombant")
				{
					((Component)((Component)transform).GetComponent<Collider2D>()).tag = "Tonneau_Roulant_Vers_Droite";
					((Component)transform).GetComponent<Rigidbody2D>().AddForce(new Vector3(1300f, 0f, 0f));
				}
				else
				{
					((Component)((Component)transform).GetComponent<Collider2D>()).tag = "Tonneau_Roulant_Vers_Gauche";
					((Component)transform).GetComponent<Rigidbody2D>().AddForce(new Vector3(-1300f, 0f, 0f));
				}
			}
		}
		else
		{
			if (!(((Component)((Component)transform).GetComponent<Collider2D>()).tag == "Hero"))
			{
				return;
			}
			GameObject gameObject;
			// A hero touched by a barrel dies unless the star power is active. With the star
			// power, the barrel shatters like the other hazards.
			if (hit.gameObject.layer == LayerMask.NameToLayer("Tonneau"))
			{
				if (!GlobalGameData.playerHasTheStarPower)
				{
					GetComponent<AudioSource>().PlayOneShot(soundDiying);
					Camera.main.BroadcastMessage("ReceiverFunction", "Hero died !");
					return;
				}
				gameObject = null;
				GetComponent<AudioSource>().PlayOneShot(soundDestroyWhilePowerUp);
				UnityEngine.Object.Destroy(hit.gameObject);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageTonneau;
				gameObject.tag = "Cassage_Pic_Vers_Gauche";
				gameObject.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-19.2f, 102f, 0f);
				UnityEngine.Object.Destroy(gameObject, 0.33f);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageTonneau;
				gameObject.tag = "Cassage_Pic_Vers_Droite";
				gameObject.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(19.2f, 102f, 0f);
				UnityEngine.Object.Destroy(gameObject, 0.33f);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageTonneau;
				gameObject.tag = "Cassage_Pic_Vers_Gauche";
				gameObject.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(-22.4f, 85f, 0f);
				UnityEngine.Object.Destroy(gameObject, 0.33f);
				gameObject = (GameObject)UnityEngine.Object.Instantiate(PF_Cassage_Pic, new Vector3(transform.gameObject.transform.position.x, transform.gameObject.transform.position.y, -4f), Quaternion.Euler(0f, 0f, 0f));
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = spriteCassageTonneau;
				gameObject.tag = "Cassage_Pic_Vers_Droite";
				gameObject.transform.GetComponent<Rigidbody2D>().velocity = new Vector3(22.4f, 85f, 0f);
				UnityEngine.Object.Destroy(gameObject, 0.33f);
			}
			else if (hit.gameObject.tag == "Wall")
			{
				// The sign of the direction to the wall picks the bounce. A wall on the left (x <
				// 0) sets direction 2, and a wall on the right sets 1. A wall at exactly the same
				// x changes nothing.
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
	/// Moves a barrel down a ladder by repeating the single offset in wayP[1] (0, -0.15), scaled by
	/// 40, so each leg is 6 units down and lasts about 1/1.1 s. The time argument is ignored. The
	/// loop ends only when a ladder-bottom trigger retags the barrel as rolling left or right. The
	/// barrel's own sprite stays hidden meanwhile, and the descending child is shown instead.
	/// </summary>
	public virtual IEnumerator MoveObjectDescenteTonneau(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time, UnityScript.Lang.Array wayP)
	{
		int targetwaypoint = 0;
		startPos = thisTransform.position;
		Vector3 offset3 = (Vector3)wayP[targetwaypoint];
		endPos = new Vector3(startPos.x + offset3.x * 40f, startPos.y + offset3.y * 40f, startPos.z);
		((Renderer)(SpriteRenderer)((Component)thisTransform).GetComponent(typeof(SpriteRenderer))).enabled = false;
		while (true)
		{
			// The child is created before this coroutine starts. If it has gone missing, this
			// returns null and the next line throws.
			GameObject childObject = FindChildWithTag("Tonneau_Descendant", ((Component)thisTransform).gameObject);
			childObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			if (((Component)((Component)thisTransform).GetComponent<Collider2D>()).tag == "Tonneau_Roulant_Vers_Gauche")
			{
				((Renderer)(SpriteRenderer)((Component)thisTransform).GetComponent(typeof(SpriteRenderer))).enabled = true;
				UnityEngine.Object.Destroy(childObject);
				break;
			}
			if (((Component)((Component)thisTransform).GetComponent<Collider2D>()).tag == "Tonneau_Roulant_Vers_Droite")
			{
				childObject = FindChildWithTag("Tonneau_Descendant", ((Component)thisTransform).gameObject);
				((Renderer)(SpriteRenderer)((Component)thisTransform).GetComponent(typeof(SpriteRenderer))).enabled = true;
				UnityEngine.Object.Destroy(childObject);
				break;
			}
			float i = 0f;
			// The first pass is skipped because index 0 is the placeholder. Descent starts once
			// targetwaypoint becomes 1.
			while (i < 1f && targetwaypoint != 0)
			{
				i += Time.deltaTime * 1.1f;
				thisTransform.position = Vector3.Lerp(startPos, endPos, i);
				yield return null;
			}
			targetwaypoint++;
			// wayPoints6 holds exactly two entries, so after wrapping the target is always index
			// 1, giving a constant descent step.
			targetwaypoint %= wayP.length;
			if (targetwaypoint == 0)
			{
				targetwaypoint = 1;
			}
			startPos = endPos;
			endPos = (Vector3)wayP[targetwaypoint];
			offset3 = (Vector3)wayP[targetwaypoint];
			endPos = new Vector3(startPos.x + offset3.x * 40f, startPos.y + offset3.y * 40f, startPos.z);
		}
	}

	public virtual GameObject FindChildWithTag(string tagToFind)
	{
		return FindChildWithTag(tagToFind, ((Component)this).gameObject);
	}

	/// <summary>
	/// Searches depth-first, including startingObject itself, and returns the first match or null.
	/// </summary>
	public virtual GameObject FindChildWithTag(string tagToFind, GameObject startingObject)
	{
		Component[] componentsInChildren = startingObject.GetComponentsInChildren(typeof(Transform));
		Component[] array = componentsInChildren;
		foreach (Component component in array)
		{
			Transform transform = component as Transform;
			if (((Component)transform).gameObject.tag == tagToFind)
			{
				return ((Component)transform).gameObject as GameObject;
			}
		}
		return null;
	}

	public virtual GameObject[] FindGameObjectsWithLayer(int layer)
	{
		GameObject[] array = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i].layer == layer)
			{
				list.Add(array[i]);
			}
		}
		// Returns null rather than an empty array when no object is on the layer.
		return (list.Count != 0) ? list.ToArray() : null;
	}

	public virtual void OnSelect(Button b)
	{
	}

	/// <summary>
	/// Runs a bumper wobble as offsets relative to the start position, each scaled by 40. Example:
	/// offset (0, 0.008) moves the target 0.32 units up from the previous target. Each leg lerps
	/// over about 1/time seconds, so 18 gives roughly 0.056 s per leg. It stops when the transform
	/// has been destroyed or when it reaches an all-zero offset.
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
				if (thisTransform == null)
				{
					break;
				}
				// Index 0 is the placeholder entry added at field initialisation, so the first
				// pass skips lerping. Only the targets from index 1 onward are animated.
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
			targetwaypoint %= wayP.length;
			// The placeholder at index 0 is never used as a target after wrapping, so the cycle
			// always resumes at index 1.
			if (targetwaypoint == 0)
			{
				targetwaypoint = 1;
			}
			startPos = endPos;
			endPos = (Vector3)wayP[targetwaypoint];
			offset3 = (Vector3)wayP[targetwaypoint];
			// An all-zero offset marks the end of the list and ends the coroutine. Because the
			// offsets in each list sum to zero, the bumper finishes where it started.
			if (!(offset3.x == 0f && offset3.y == 0f))
			{
				endPos = new Vector3(startPos.x + offset3.x * 40f, startPos.y + offset3.y * 40f, startPos.z);
				continue;
			}
			break;
		}
	}

	/// <summary>
	/// Fills the remaining wobble lists. Each list uses the same layout as in Awake: the
	/// placeholder at index 0, offsets that sum to zero, then a zero terminator. wayPoints6 gets
	/// only its single descent step.
	/// </summary>
	public virtual void Main()
	{
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.008f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.008f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.004f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(-0.001f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0.001f, 0f, 0f));
		wayPointsPinkBumpersToTheRight.Add(new Vector3(0f, 0f, 0f));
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
		wayPointsBumpers45ToTheRight.Add(new Vector3(0.014f, 0.014f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(-0.002f, -0.002f, 0f));
		wayPointsBumpers45ToTheRight.Add(new Vector3(0f, 0f, 0f));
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
