/*
 * Runs a five-slot hero carousel on the title screen and the exit from it back to the title view.
 * PlayerSelect opens the menu on the hero stored under "Lst_Plyr_ID". PlayerSelectRight and
 * PlayerSelectLeft move that choice by one and redraw every slot, and ExitPlayerMenu rebuilds the
 * title view and removes the menu prefab. All of them use the static GlobalGameData.Heros_Count as
 * a shared cursor, walking it across the neighbours and back, and read unlock data from the
 * PlayerPrefs keys "perso<N>" and "highscore". PlayerSelect has to run before the arrow methods,
 * since they only adjust slot visibility at exact boundary values and rely on the state it set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

/// <summary>
/// Holds one inspector field and no other instance state. Every value these methods read or change
/// lives in static GlobalGameData fields, in PlayerPrefs or on tagged scene objects, so two
/// instances of this component would act on the same cursor and the same slots.
/// </summary>
[Serializable]
public class GameContentPlayerSelect : MonoBehaviour
{
    public GlobalGameData globalGameData;

    /// <summary>
    /// Opens the hero carousel only when GlobalGameData.interrupt is 1; any other value leaves the
    /// menu untouched. The strip has five slots, Prv2, Prv, Cur, Nxt and Nxt2, centred on the last
    /// hero picked, which is read from "Lst_Plyr_ID". Valid hero indices run from 1 to 35.
    /// </summary>
    public virtual void PlayerSelect()
    {
        // sprite is the working sprite, rebuilt for each slot in turn and handed to that slot's
        // Image. sprite2 keeps the current hero's sprite once it is first built. texture is
        // likewise overwritten by each Resources.Load.
        Sprite sprite = null;
        Texture texture = null;
        Sprite sprite2 = null;
        Sprite sprite3 = null;
        // num receives each neighbour's "perso<N>" value and is overwritten for every slot, so it
        // only reflects the slot being filled at that moment.
        int num;

        GameObject gameObject5;
        if (GlobalGameData.interrupt == 1)
        {
            // gameState and Menu change before any scene lookup. If one of the tag lookups below
            // throws, these two values are already set while the screen is only partly changed.
            GlobalGameData.gameState = 3;
            GlobalGameData.Menu = 2;
            // FindGameObjectWithTag returns the first active object carrying the tag, or null when
            // there is none, and throws a UnityException when the tag is not defined in the
            // project. A null canvas makes the GetComponent call on the next line throw, so the
            // rest of the method does not run.
            gameObject5 = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
            // The titleScreen calls run one after another on the same component: six hides
            // followed by displayMenuPlayer, with GetComponent repeated for each call.
            gameObject5.GetComponent<titleScreen>().hideMenuStart();
            gameObject5.GetComponent<titleScreen>().hideHeartsHUD();
            gameObject5.GetComponent<titleScreen>().hideBuyPlyrSlct();
            gameObject5.GetComponent<titleScreen>().hideStartControl();
            gameObject5.GetComponent<titleScreen>().hideFondTitre();
            gameObject5.GetComponent<titleScreen>().hideTitre();
            gameObject5.GetComponent<titleScreen>().displayMenuPlayer();
            // charcount only ever grows here. It is raised to countplayer when that is larger and
            // is never lowered.
            if (GlobalGameData.countplayer > PlayerPrefs.GetInt("charcount"))
                PlayerPrefs.SetInt("charcount", GlobalGameData.countplayer);
            // Fifteen tagged objects are fetched once, before the cursor moves. Each neighbour
            // slot is a group of three, a holder Image plus two wheel Images, and the branches
            // below enable or disable a group together: Prv is gameObject9, 10 and 11, Prv2 is 14,
            // 12 and 13, Nxt is 15, 17 and 18, and Nxt2 is 16, 19 and 20. gameObject6 is the Cur
            // holder.
            GameObject gameObject6 = null;
            gameObject6 = GameObject.FindGameObjectWithTag("Player_HolderCur");
            GameObject gameObject7 = null;
            gameObject7 = GameObject.FindGameObjectWithTag("wheel");
            GameObject gameObject8 = null;
            gameObject8 = GameObject.FindGameObjectWithTag("wheel2");
            GameObject gameObject9 = null;
            gameObject9 = GameObject.FindGameObjectWithTag("Player_HolderPrv");
            GameObject gameObject10 = null;
            gameObject10 = GameObject.FindGameObjectWithTag("wheel_prv");
            GameObject gameObject11 = null;
            gameObject11 = GameObject.FindGameObjectWithTag("wheel2_prv");
            GameObject gameObject12 = null;
            gameObject12 = GameObject.FindGameObjectWithTag("wheel_prv2");
            GameObject gameObject13 = null;
            gameObject13 = GameObject.FindGameObjectWithTag("wheel2_prv2");
            GameObject gameObject14 = null;
            gameObject14 = GameObject.FindGameObjectWithTag("Player_Holder_Prv2");
            GameObject gameObject15 = null;
            gameObject15 = GameObject.FindGameObjectWithTag("Player_HolderNxt");
            GameObject gameObject16 = null;
            gameObject16 = GameObject.FindGameObjectWithTag("Player_Holder_Nxt2");
            GameObject gameObject17 = null;
            gameObject17 = GameObject.FindGameObjectWithTag("wheel_nxt");
            GameObject gameObject18 = null;
            gameObject18 = GameObject.FindGameObjectWithTag("wheel2_nxt");
            GameObject gameObject19 = null;
            gameObject19 = GameObject.FindGameObjectWithTag("wheel_nxt2");
            GameObject gameObject20 = null;
            gameObject20 = GameObject.FindGameObjectWithTag("wheel2_nxt2");
            // Heros_Count is the shared cursor for the whole menu. This method moves it away to
            // fill the neighbour slots and brings it back by the end, so the net change must stay
            // zero.
            GlobalGameData.Heros_Count = PlayerPrefs.GetInt("Lst_Plyr_ID");
            sprite = new Sprite();
            // Unlocked art is loaded from "hero<N>" and locked art from "heron<N>". Both need a
            // texture of at least 473x512 px, or Sprite.Create rejects the rect.
            texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
            // The rect is measured in pixels from the texture's bottom-left corner. The pivot
            // (0.5, 0.5) is a fraction of the rect, which puts the sprite's origin at its centre,
            // 236.5 by 256 pixels in. Every hero sprite in this class is built with these same
            // arguments.
            sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512), new Vector2((float) 0.5, (float) 0.5));
            // Hero is a world-space SpriteRenderer, separate from the UI Image in the
            // Player_HolderCur slot. Both receive the current hero's sprite: the renderer here and
            // the holder further down.
            GameObject gameObject21 = GameObject.FindGameObjectWithTag("Hero");
            ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
            // sprite2 keeps this sprite while the variable sprite is reused for the four
            // neighbours.
            sprite2 = sprite;
            // Sets Plyr_Name from Heros_Count, so it must run before the cursor moves off the
            // current hero.
            onDisplayPlayerName();
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text =
                GlobalGameData.Plyr_Name;
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).characterSize = (float)0.2;
            // value and num2 are the target x and y, 0 and 10. They pass through the float locals
            // z and y before being written into the position copies.
            int value = 0;
            Vector3 vector = ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform
                .position;
            int num2;
            Vector3 vector2;
            float z;
            Vector3 vector3;
            // Pins the name label to x = 0 and y = 10 in world space. Only the axis being set is
            // written back; the other two are kept.
            z = value;
            // Transform.position hands back a copy of the Vector3, so the copy is edited and then
            // assigned back. Changing vector.x alone would leave the label where it was.
            vector.x =  z;
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform.position = vector;
            num2 = 10;
            // Position is read again after the x write, so this copy already holds x = 0 and only
            // y changes.
            vector2 = ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform
                .position;
            float y;
            y =  num2;
            vector2.y =  y;
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform.position = vector2;
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform.localScale =
                new Vector3((float) 0.4, (float) 0.4, (float) 1);
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).offsetZ = (float) 0.2;
            // Steps the label toward the camera 1 unit at a time until z is at most 2. For
            // example, z = 5.5 moves through 4.5, 3.5 and 2.5 and stops at 1.5. A label that
            // already starts at 2 or less is not moved.
            while (((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform.position
                .z > 2)
            {
                // z is read fresh on each pass. For a starting z above 2 the loop runs ceil(z - 2)
                // times. For example, z = 3 takes one step to 2, where the test z > 2 fails and
                // the loop ends.
                z = ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform
                          .position.z - 1;
                vector3 =
                    ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform.position;
                vector3.z =  z;
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).transform.position = vector3;
            }

            // The Cur slot gets the unlocked hero<N> art for the stored hero, because this sprite
            // was built before any "perso" check. In this method only the neighbours are tested
            // for their unlock state.
            gameObject6.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            // First neighbour is current - 1, shown in the Prv slot. Index 0 is not a hero, so at
            // the left edge the slot and its wheels are hidden along with the left arrow.
            GlobalGameData.Heros_Count--;
            if (GlobalGameData.Heros_Count > 0)
            {
                // PlayerPrefs.GetInt returns 0 for a key that was never stored. An index below 26
                // with no "perso" key therefore counts as unlocked as soon as "highscore" is above
                // 0, while an index of 26 or more with no key stays locked.
                num = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
                // Indices 1 to 25 unlock by floor record: they are shown as unlocked when their
                // "perso<N>" threshold is strictly below "highscore". Indices 26 and up unlock
                // only when "perso<N>" equals 1.
                if (GlobalGameData.Heros_Count < 26)
                {
                    // Example: with a threshold of 10 and a record of 11, 10 < 11 holds and the
                    // hero<N> art loads. With a record of 10 the heron<N> art loads instead.
                    if (num < PlayerPrefs.GetInt("highscore"))
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }
                else
                {
                    if (num == 1)
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }

                // Only the Prv holder's sprite is set in this branch. The enabled state of the
                // holder and its two wheels is left as it was and is settled by the show checks
                // after the walk.
                gameObject9.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            }
            else
            {
                ((Behaviour) gameObject9.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject10.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject11.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                // Reached when current - 1 is 0 or less, so for a stored hero of 1 the index is 0,
                // and for 0 it is -1. The left arrow hidden here is shown again below only when
                // the cursor is above 1.
                gameObject5.GetComponent<titleScreen>().hidePlyr_Slct_Lft();
            }

            // Second neighbour is current - 2, shown in Prv2. It is hidden when that index would
            // be 0 or below.
            GlobalGameData.Heros_Count--;
            // The cursor now sits at current - 2. For current 2 this is 0, so Prv2 is hidden while
            // Prv, at index 1, was filled above.
            if (GlobalGameData.Heros_Count > 0)
            {
                num = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
                if (GlobalGameData.Heros_Count < 26)
                {
                    if (num < PlayerPrefs.GetInt("highscore"))
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }
                else
                {
                    if (num == 1)
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }

                // Prv2 receives the sprite built for current - 2. The variable sprite is then
                // rebuilt for Nxt.
                gameObject14.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            }
            else
            {
                ((Behaviour) gameObject14.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject12.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject13.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            }

            // A step of +3 takes the cursor from current - 2 to current + 1, the Nxt slot. For
            // example, current 10 fills slots 9, 8, 11 and 12 and then returns to 10.
            GlobalGameData.Heros_Count += 3;
            // 35 is the last hero, so Nxt is hidden, along with the right arrow, once current + 1
            // passes it.
            if (GlobalGameData.Heros_Count < 36)
            {
                // Reads "perso<current + 1>". For current 35 the index is 36, so the range test
                // above fails and Nxt with its wheels is hidden instead of loaded.
                num = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
                if (GlobalGameData.Heros_Count < 26)
                {
                    if (num < PlayerPrefs.GetInt("highscore"))
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }
                else
                {
                    if (num == 1)
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }

                gameObject15.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            }
            else
            {
                ((Behaviour) gameObject15.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject17.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject18.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                // Fetches the canvas again before hiding the right arrow. It resolves the same tag
                // as at the top of the method.
                gameObject5 = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
                gameObject5.GetComponent<titleScreen>().hidePlyr_Slct_Rght();
            }

            // Last neighbour is current + 2, shown in Nxt2. It is hidden past 35.
            GlobalGameData.Heros_Count++;
            // For current 34, Nxt shows hero 35 while this index is 36 and Nxt2 is hidden. For
            // current 33, both Nxt (34) and Nxt2 (35) are filled.
            if (GlobalGameData.Heros_Count < 36)
            {
                num = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
                if (GlobalGameData.Heros_Count < 26)
                {
                    if (num < PlayerPrefs.GetInt("highscore"))
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }
                else
                {
                    if (num == 1)
                    {
                        sprite = new Sprite();
                        texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                    }
                    else
                    {
                        texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                        sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                            new Vector2((float) 0.5, (float) 0.5));
                        ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite3;
                    }
                }

                gameObject16.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            }
            else
            {
                ((Behaviour) gameObject16.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject19.GetComponent<UnityEngine.UI.Image>()).enabled = false;
                ((Behaviour) gameObject20.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            }

            // Returns the cursor to the current hero: -1 -1 +3 +1 -2 = 0. Every later check and
            // the final sprite load depend on this.
            GlobalGameData.Heros_Count -= 2;
            // Re-enables the slots that an earlier visit near an edge may have hidden. The bounds
            // here mirror the hide checks above: more than 1 shows Prv, more than 2 shows Prv2,
            // less than 35 shows Nxt and less than 34 shows Nxt2.
            if (GlobalGameData.Heros_Count > 1)
            {
                ((Behaviour) gameObject9.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject10.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject11.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                gameObject5.GetComponent<titleScreen>().displayPlyr_Slct_Lft();
            }

            // The show checks run after the hide branches, so a group stays hidden only when its
            // show bound also fails. For example, current 1 hides Prv and Prv2, and neither "more
            // than 1" nor "more than 2" holds, so both stay off. At current 3 both are shown.
            if (GlobalGameData.Heros_Count > 2)
            {
                ((Behaviour) gameObject14.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject12.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject13.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            }

            // Example: current 34 shows Nxt and the right arrow. Nxt2, hidden above, stays off
            // because 34 is not below 34.
            if (GlobalGameData.Heros_Count < 35)
            {
                ((Behaviour) gameObject15.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject17.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject18.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                gameObject5.GetComponent<titleScreen>().displayPlyr_Slct_Rght();
            }

            // At 35 neither Nxt check passes, so Nxt, Nxt2 and the right arrow all stay hidden.
            if (GlobalGameData.Heros_Count < 34)
            {
                ((Behaviour) gameObject16.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject19.GetComponent<UnityEngine.UI.Image>()).enabled = true;
                ((Behaviour) gameObject20.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            }

            // The start button is shown on every opening. The arrow methods instead choose between
            // start and buy through their buyitem flag.
            gameObject5.GetComponent<titleScreen>().displayStartPlyrSlct();
            sprite3 = sprite2;
            // gameState is written a second time, after every slot is drawn, with the same value
            // set at the top.
            GlobalGameData.gameState = 3;
            // Reloads the current hero's unlocked art last, so the Hero renderer ends on it
            // whatever the neighbour branches assigned earlier.
            texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
            // Built with the cursor back at the stored hero, so this is the same hero<N> art that
            // was loaded for the current slot at the start.
            sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                new Vector2((float) 0.5, (float) 0.5));
            ((SpriteRenderer) gameObject21.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
            sprite2 = sprite;
        }
    }

    /// <summary>
    /// Maps hero indices 0 to 35 to display names. Any value outside that range leaves Plyr_Name at
    /// its previous value.
    /// </summary>
    public virtual void onDisplayPlayerName()
    {
        // Each test is a separate if rather than an else-if, so all 36 comparisons run on every
        // call. Because the values are distinct, at most one assignment happens. The method reads
        // only Heros_Count, so callers have to place the cursor on the hero before calling it.
        if (GlobalGameData.Heros_Count == 0)
            GlobalGameData.Plyr_Name = "Personne";
        if (GlobalGameData.Heros_Count == 1)
            GlobalGameData.Plyr_Name = "Bob";
        if (GlobalGameData.Heros_Count == 2)
            GlobalGameData.Plyr_Name = "Nerthal";
        if (GlobalGameData.Heros_Count == 3)
            GlobalGameData.Plyr_Name = "O-Rocket";
        if (GlobalGameData.Heros_Count == 4)
            GlobalGameData.Plyr_Name = "Mac Cheese";
        if (GlobalGameData.Heros_Count == 5)
            GlobalGameData.Plyr_Name = "Princess Pinky";
        if (GlobalGameData.Heros_Count == 6)
            GlobalGameData.Plyr_Name = "Y-Rocket";
        if (GlobalGameData.Heros_Count == 7)
            GlobalGameData.Plyr_Name = "Mummy";
        if (GlobalGameData.Heros_Count == 8)
            GlobalGameData.Plyr_Name = "Black Pearl";
        if (GlobalGameData.Heros_Count == 9)
            GlobalGameData.Plyr_Name = "Leon";
        if (GlobalGameData.Heros_Count == 10)
            GlobalGameData.Plyr_Name = "Frank";
        if (GlobalGameData.Heros_Count == 11)
            GlobalGameData.Plyr_Name = "Karato";
        if (GlobalGameData.Heros_Count == 12)
            GlobalGameData.Plyr_Name = "Beez";
        if (GlobalGameData.Heros_Count == 13)
            GlobalGameData.Plyr_Name = "G-Rocket";
        if (GlobalGameData.Heros_Count == 14)
            GlobalGameData.Plyr_Name = "Queen Fairy";
        if (GlobalGameData.Heros_Count == 15)
            GlobalGameData.Plyr_Name = "DEN";
        if (GlobalGameData.Heros_Count == 16)
            GlobalGameData.Plyr_Name = "Liberty";
        if (GlobalGameData.Heros_Count == 17)
            GlobalGameData.Plyr_Name = "Bridy";
        if (GlobalGameData.Heros_Count == 18)
            GlobalGameData.Plyr_Name = "R-Rocket";
        if (GlobalGameData.Heros_Count == 19)
            GlobalGameData.Plyr_Name = "P-Rocket";
        if (GlobalGameData.Heros_Count == 20)
            GlobalGameData.Plyr_Name = "Super Brain";
        if (GlobalGameData.Heros_Count == 21)
            GlobalGameData.Plyr_Name = "B-Rocket";
        if (GlobalGameData.Heros_Count == 22)
            GlobalGameData.Plyr_Name = "Michael";
        if (GlobalGameData.Heros_Count == 23)
            GlobalGameData.Plyr_Name = "Astero";
        if (GlobalGameData.Heros_Count == 24)
            GlobalGameData.Plyr_Name = "Merlin";
        if (GlobalGameData.Heros_Count == 25)
            GlobalGameData.Plyr_Name = "Fulgutor";
        // 26 is the first index whose unlock the select methods decide by the "perso<N>" flag
        // being 1 rather than by floor record.
        if (GlobalGameData.Heros_Count == 26)
            GlobalGameData.Plyr_Name = "Robin";
        if (GlobalGameData.Heros_Count == 27)
            GlobalGameData.Plyr_Name = "Katamaru";
        if (GlobalGameData.Heros_Count == 28)
            GlobalGameData.Plyr_Name = "Midas";
        if (GlobalGameData.Heros_Count == 29)
            GlobalGameData.Plyr_Name = "Lex";
        if (GlobalGameData.Heros_Count == 30)
            GlobalGameData.Plyr_Name = "Soomin";
        if (GlobalGameData.Heros_Count == 31)
            GlobalGameData.Plyr_Name = "Kotokan";
        if (GlobalGameData.Heros_Count == 32)
            GlobalGameData.Plyr_Name = "Gummy";
        if (GlobalGameData.Heros_Count == 33)
            GlobalGameData.Plyr_Name = "Chuck";
        if (GlobalGameData.Heros_Count == 34)
            GlobalGameData.Plyr_Name = "MAD";
        // 35 is the highest named index, matching the < 36 bounds that hide Nxt and Nxt2 in
        // PlayerSelect.
        if (GlobalGameData.Heros_Count == 35)
            GlobalGameData.Plyr_Name = "Tuco";
    }

    /// <summary>
    /// Moves the cursor one hero to the right and redraws all five slots around it. Arrows and the
    /// start/buy buttons are hidden first and shown again only after the new state is known, so
    /// none stay visible for the wrong hero.
    /// </summary>
    public virtual void PlayerSelectRight()
    {
        // Hero is fetched first. Both the unlocked and the locked branches below put the new
        // current hero's art on its SpriteRenderer.
        GameObject hero = GameObject.FindGameObjectWithTag("Hero");
        Sprite sprite = null;
        Texture texture = null;
        Sprite sprite2 = null;
        GameObject gameObject2 = null;
        gameObject2 = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
        gameObject2.GetComponent<titleScreen>().hidePlyr_Slct_Lft();
        gameObject2.GetComponent<titleScreen>().hidePlyr_Slct_Rght();
        gameObject2.GetComponent<titleScreen>().hideStartPlyrSlct();
        gameObject2.GetComponent<titleScreen>().hideBuyPlyrSlct();
        GameObject gameObject3 = null;
        gameObject3 = GameObject.FindGameObjectWithTag("Player_HolderCur");
        GameObject gameObject4 = null;
        gameObject4 = GameObject.FindGameObjectWithTag("wheel");
        GameObject gameObject5 = null;
        // wheel2 is turned on the line after this lookup. Multiplying its rotation by
        // Quaternion.Euler on the right applies the turn in wheel2's own local frame. Eight
        // presses add up to 360 degrees and bring it back to its starting angle.
        gameObject5 = GameObject.FindGameObjectWithTag("wheel2");
        // Turns wheel2 a further 45 degrees about z.
        gameObject5.transform.rotation = gameObject5.transform.rotation * Quaternion.Euler(0, 0, 45);
        GameObject gameObject6 = null;
        gameObject6 = GameObject.FindGameObjectWithTag("Player_HolderPrv");
        GameObject gameObject7 = null;
        gameObject7 = GameObject.FindGameObjectWithTag("wheel_prv");
        GameObject gameObject8 = null;
        gameObject8 = GameObject.FindGameObjectWithTag("wheel2_prv");
        GameObject gameObject9 = null;
        gameObject9 = GameObject.FindGameObjectWithTag("wheel_prv2");
        GameObject gameObject10 = null;
        gameObject10 = GameObject.FindGameObjectWithTag("wheel2_prv2");
        GameObject gameObject11 = null;
        gameObject11 = GameObject.FindGameObjectWithTag("wheel_nxt");
        GameObject gameObject12 = null;
        gameObject12 = GameObject.FindGameObjectWithTag("wheel2_nxt");
        GameObject gameObject13 = null;
        gameObject13 = GameObject.FindGameObjectWithTag("wheel_nxt2");
        GameObject gameObject14 = null;
        gameObject14 = GameObject.FindGameObjectWithTag("wheel2_nxt2");
        GameObject gameObject15 = null;
        gameObject15 = GameObject.FindGameObjectWithTag("Player_Holder_Prv2");
        GameObject gameObject16 = null;
        gameObject16 = GameObject.FindGameObjectWithTag("Player_HolderNxt");
        GameObject gameObject17 = null;
        gameObject17 = GameObject.FindGameObjectWithTag("Player_Holder_Nxt2");
        // new int() is 0. buyitem is assigned in all four branches of the first unlock test, so
        // exactly one of the two button blocks at the end runs. num3 is reused for every
        // "perso<N>" read in this method.
        var buyitem = new int();
        var num3 = new int();
        // Moves to the new current hero. Unlike the opening view, a browsed hero counts as
        // unlocked when its threshold is at or below "highscore", so a record equal to the
        // threshold unlocks it.
        GlobalGameData.Heros_Count++;
        // In this method the right arrow is displayed only while the new cursor is below 35.
        // Stepping from 34 lands on 35, reads "perso35" and leaves the right arrow hidden.
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        sprite = new Sprite();
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) hero.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                // sprite2 keeps the unlocked sprite for the new current hero. It stays null when
                // the hero is locked.
                sprite2 = sprite;
                // The name is looked up only for an unlocked hero. A locked hero gets a hint in
                // the label instead, and Plyr_Name keeps whatever value it held before.
                onDisplayPlayerName();
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text = GlobalGameData.Plyr_Name;
                buyitem = 0;
            }
            else
            {
                // Locked floor-based hero: the Hero renderer gets heron<N> art and the label shows
                // the threshold. For example, a "perso<N>" value of 12 gives "Reach 12th floor".
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) hero.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text = (("Reach "
                                                                                                               + num3) + "th floor");
                // buyitem picks the button shown at the end: 0 shows Start and 1 shows Buy.
                buyitem = 1;
            }
        }
        else
        {
            // Heroes 26 and up do not unlock by floor. They show the elevator hint until their
            // "perso<N>" flag is 1.
            if (num3 == 1)
            {
                // An unlocked flag-based hero gets full art, its name and the start button, the
                // same as the unlocked floor-based case.
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) hero.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                sprite2 = sprite;
                onDisplayPlayerName();
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text =
                    GlobalGameData.Plyr_Name;
                buyitem = 0;
            }
            else
            {
                // A locked flag-based hero gets heron<N> art and a fixed hint with no threshold.
                // buyitem becomes 1, so the buy button appears at the end.
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) hero.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text =
                    "Unlock in Elevator";
                buyitem = 1;
            }
        }

        // The Cur holder mirrors the Hero renderer and takes the locked art when the hero is
        // locked.
        gameObject3.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        // The neighbours are filled in the same -1, -1, +3, +1 walk as the opening view, followed
        // by -2 to return to the new current hero.
        GlobalGameData.Heros_Count--;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);

        if (GlobalGameData.Heros_Count < 26)
        {
            // Neighbour branches only build art for a slot Image. The Hero renderer, the label and
            // buyitem stay as they were set for the new current hero.
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        // Prv receives the art for the new current - 1.
        gameObject6.GetComponent<UnityEngine.UI.Image>().sprite = sprite;

        GlobalGameData.Heros_Count--;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        // Prv2 receives the art for the new current - 2. At new current 2 that index is 0, and the
        // slot keeps the hidden state it had at 1 until the cursor reaches 3.
        gameObject15.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        // Near the right edge this reads "perso36" or "perso37" and loads art for indices past 35.
        // Those slots are hidden by the checks further down.
        GlobalGameData.Heros_Count += 3;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        // Nxt receives current + 1. The fill order across the whole walk is Cur, Prv, Prv2, Nxt,
        // Nxt2, the same as in PlayerSelect.
        gameObject16.GetComponent<UnityEngine.UI.Image>().sprite = sprite;

        GlobalGameData.Heros_Count++;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        // Nxt2 receives current + 2, the last read of the walk.
        gameObject17.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        // The net change for the call is +1 -1 -1 +3 +1 -2 = +1, so the cursor ends one hero to
        // the right. For example, from 10 the reads are 11, 10, 9, 12 and 13, and the cursor stops
        // at 11.
        GlobalGameData.Heros_Count -= 2;
        // After a step right there is always a hero to the left, so the left arrow is always
        // shown. The right arrow is shown only while the cursor is below 35.
        gameObject2.GetComponent<titleScreen>().displayPlyr_Slct_Lft();
        // At 35 the right arrow stays hidden from the hide call at the top of the method.
        if (GlobalGameData.Heros_Count < 35)
        {
            gameObject2.GetComponent<titleScreen>().displayPlyr_Slct_Rght();
        }

        // Crossing into 2 or 3 from the left edge re-enables Prv or Prv2. Arriving at 35 or 34
        // hides Nxt or Nxt2. Each case is an exact match, because one step can cross only one
        // boundary.
        if (GlobalGameData.Heros_Count == 2)
        {
            ((Behaviour) gameObject6.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject7.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject8.GetComponent<UnityEngine.UI.Image>()).enabled = true;
        }

        // Example: moving from 2 to 3 re-enables Prv2, now showing hero 1. At 2 it was hidden
        // because its index was 0.
        if (GlobalGameData.Heros_Count == 3)
        {
            ((Behaviour) gameObject15.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject9.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject10.GetComponent<UnityEngine.UI.Image>()).enabled = true;
        }

        // At 35, Nxt would show index 36, so its group is hidden. Together with the arrow check
        // above, nothing is offered to the right.
        if (GlobalGameData.Heros_Count == 35)
        {
            ((Behaviour) gameObject16.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject11.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject12.GetComponent<UnityEngine.UI.Image>()).enabled = false;
        }

        // At 34, Nxt2 points at 36 and is hidden, while Nxt keeps showing 35.
        if (GlobalGameData.Heros_Count == 34)
        {
            ((Behaviour) gameObject13.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject17.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject14.GetComponent<UnityEngine.UI.Image>()).enabled = false;
        }

        if (buyitem == 0)
        {
            gameObject2.GetComponent<titleScreen>().displayStartPlyrSlct();
            gameObject2.GetComponent<titleScreen>().hideBuyPlyrSlct();
        }

        // buyitem is 0 or 1 at this point, so exactly one block runs and start and buy are never
        // displayed together.
        if (buyitem == 1)
        {
            gameObject2.GetComponent<titleScreen>().hideStartPlyrSlct();
            gameObject2.GetComponent<titleScreen>().displayBuyPlyrSlct();
        }
    }

    /// <summary>
    /// Mirror of PlayerSelectRight: moves the cursor one hero left and redraws the five slots with
    /// the same unlock rules.
    /// </summary>
    public virtual void PlayerSelectLeft()
    {
        Sprite sprite = null;
        Texture texture = null;
        Sprite sprite2 = null;
        GameObject Canvas_UpperFloor = null;
        // The canvas comes first, so the arrows and both buttons are hidden before any slot is
        // redrawn.
        Canvas_UpperFloor = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
        Canvas_UpperFloor.GetComponent<titleScreen>().hidePlyr_Slct_Lft();
        Canvas_UpperFloor.GetComponent<titleScreen>().hidePlyr_Slct_Rght();
        Canvas_UpperFloor.GetComponent<titleScreen>().hideStartPlyrSlct();
        Canvas_UpperFloor.GetComponent<titleScreen>().hideBuyPlyrSlct();
        GameObject gameObject2 = GameObject.FindGameObjectWithTag("Hero");
        // Thirteen tagged objects are fetched: the five holder Images, then the two wheel Images
        // of Prv, Prv2, Nxt and Nxt2. The groups toggled together below are Prv (gameObject3, 8,
        // 9), Prv2 (4, 10, 11), Nxt (6, 12, 13) and Nxt2 (7, 14, 15).
        GameObject gameObject3 = null;
        gameObject3 = GameObject.FindGameObjectWithTag("Player_HolderPrv");
        GameObject gameObject4 = null;
        gameObject4 = GameObject.FindGameObjectWithTag("Player_Holder_Prv2");
        GameObject gameObject5 = null;
        gameObject5 = GameObject.FindGameObjectWithTag("Player_HolderCur");
        GameObject gameObject6 = null;
        gameObject6 = GameObject.FindGameObjectWithTag("Player_HolderNxt");
        GameObject gameObject7 = null;
        gameObject7 = GameObject.FindGameObjectWithTag("Player_Holder_Nxt2");
        GameObject gameObject8 = null;
        gameObject8 = GameObject.FindGameObjectWithTag("wheel_prv");
        GameObject gameObject9 = null;
        gameObject9 = GameObject.FindGameObjectWithTag("wheel2_prv");
        GameObject gameObject10 = null;
        gameObject10 = GameObject.FindGameObjectWithTag("wheel_prv2");
        GameObject gameObject11 = null;
        gameObject11 = GameObject.FindGameObjectWithTag("wheel2_prv2");
        GameObject gameObject12 = null;
        gameObject12 = GameObject.FindGameObjectWithTag("wheel_nxt");
        GameObject gameObject13 = null;
        gameObject13 = GameObject.FindGameObjectWithTag("wheel2_nxt");
        GameObject gameObject14 = null;
        gameObject14 = GameObject.FindGameObjectWithTag("wheel_nxt2");
        GameObject gameObject15 = null;
        gameObject15 = GameObject.FindGameObjectWithTag("wheel2_nxt2");
        // As in PlayerSelectRight, buyitem is set in every branch of the first unlock test, and
        // num3 is reused for each "perso<N>" read.
        var buyitem = new int();
        var num3 = new int();
        // Moves to the new current hero. Near the left edge the neighbour walk below reads
        // "perso0" and "perso-1" and loads art for those indices. Those slots are hidden
        // afterwards.
        GlobalGameData.Heros_Count--;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        sprite = new Sprite();
        if (GlobalGameData.Heros_Count < 26)
        {
            // Same inclusive rule as PlayerSelectRight: a "perso<N>" value equal to "highscore"
            // counts as unlocked.
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                sprite2 = sprite;
                // The name is set only for an unlocked hero. Otherwise Plyr_Name keeps its earlier
                // value and the label shows a hint.
                onDisplayPlayerName();
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text = GlobalGameData.Plyr_Name;
                buyitem = 0;
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text = (("Reach "
                                                                                                               + num3) + "th floor");
                buyitem = 1;
            }
        }
        else
        {
            if (num3 == 1)
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                sprite2 = sprite;
                onDisplayPlayerName();
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text =
                    GlobalGameData.Plyr_Name;
                buyitem = 0;
            }
            else
            {
                // A locked flag-based hero shows heron<N> art and the fixed hint, and buyitem 1
                // selects the buy button.
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
                ((SpriteRenderer) gameObject2.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
                ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text =
                    "Unlock in Elevator";
                buyitem = 1;
            }
        }

        // The Cur holder mirrors the Hero renderer, locked art included.
        gameObject5.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        // The neighbour walk runs in the same order as in PlayerSelectRight and fills Prv
        // (gameObject3), Prv2 (gameObject4), Nxt (gameObject6) and Nxt2 (gameObject7).
        GlobalGameData.Heros_Count--;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        gameObject3.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        GlobalGameData.Heros_Count--;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        gameObject4.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        // A step of +3 moves from current - 2 to current + 1. For example, after stepping from 11
        // to 10, the reads are 10, 9, 8, then 11 and 12.
        GlobalGameData.Heros_Count += 3;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        gameObject6.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        GlobalGameData.Heros_Count++;
        num3 = PlayerPrefs.GetInt("perso" + GlobalGameData.Heros_Count);
        if (GlobalGameData.Heros_Count < 26)
        {
            if (num3 <= PlayerPrefs.GetInt("highscore"))
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }
        else
        {
            if (num3 == 1)
            {
                sprite = new Sprite();
                texture = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
            else
            {
                texture = ((Texture) Resources.Load("GFX/Personnages/heron" + GlobalGameData.Heros_Count));
                sprite = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 473, (float) 512),
                    new Vector2((float) 0.5, (float) 0.5));
            }
        }

        gameObject7.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
        // The net change is -1 -1 -1 +3 +1 -2 = -1, so the cursor ends one hero to the left.
        GlobalGameData.Heros_Count -= 2;
        // After a step left there is always a hero to the right, so the right arrow is always
        // shown. The left arrow is shown only while the cursor is above 1.
        Canvas_UpperFloor.GetComponent<titleScreen>().displayPlyr_Slct_Rght();
        // At 1 the left arrow stays hidden from the hide call at the top of the method.
        if (GlobalGameData.Heros_Count > 1)
        {
            Canvas_UpperFloor.GetComponent<titleScreen>().displayPlyr_Slct_Lft();
        }
        
        // Arriving at 1 or 2 hides Prv or Prv2. Coming back in to 34 or 33 from the right edge
        // re-enables Nxt or Nxt2.
        if (GlobalGameData.Heros_Count == 1)
        {
            ((Behaviour) gameObject3.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject8.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject9.GetComponent<UnityEngine.UI.Image>()).enabled = false;
        }

        // Moving to 2 hides Prv2, whose index would be 0. Prv keeps showing hero 1.
        if (GlobalGameData.Heros_Count == 2)
        {
            ((Behaviour) gameObject4.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject10.GetComponent<UnityEngine.UI.Image>()).enabled = false;
            ((Behaviour) gameObject11.GetComponent<UnityEngine.UI.Image>()).enabled = false;
        }

        // Moving from 35 to 34 re-enables Nxt, which now shows hero 35.
        if (GlobalGameData.Heros_Count == 34)
        {
            ((Behaviour) gameObject6.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject12.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject13.GetComponent<UnityEngine.UI.Image>()).enabled = true;
        }

        // Moving from 34 to 33 re-enables Nxt2, which now shows hero 35.
        if (GlobalGameData.Heros_Count == 33)
        {
            ((Behaviour) gameObject7.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject14.GetComponent<UnityEngine.UI.Image>()).enabled = true;
            ((Behaviour) gameObject15.GetComponent<UnityEngine.UI.Image>()).enabled = true;
        }

        if (buyitem == 0)
        {
            Canvas_UpperFloor.GetComponent<titleScreen>().displayStartPlyrSlct();
            Canvas_UpperFloor.GetComponent<titleScreen>().hideBuyPlyrSlct();
        }

        // As in PlayerSelectRight, buyitem is 0 or 1 here, so exactly one of the two button blocks
        // runs.
        if (buyitem == 1)
        {
            Canvas_UpperFloor.GetComponent<titleScreen>().hideStartPlyrSlct();
            Canvas_UpperFloor.GetComponent<titleScreen>().displayBuyPlyrSlct();
        }
    }

    /// <summary>
    /// Leaves the hero menu for the title screen, again only when interrupt is 1. It restores the
    /// heart counters and the hero sprite from stored prefs, then removes the menu prefab.
    /// </summary>
    public virtual void ExitPlayerMenu()
    {
        // Locals are declared up front and assigned only inside the guard. When interrupt is not
        // 1, the method returns without touching any state.
        Sprite sprite;
        GameObject Canvas_UpperFloor;
        Sprite sprite2;
        Texture texture;
        int num;
        GameObject gameObject2;
        int num2;
        GameObject gameObject3;
        if (GlobalGameData.interrupt == 1)
        {
            // gameState, Menu and main2_flag all change before any scene lookup, so a missing tag
            // further down leaves them already set.
            GlobalGameData.gameState = -1;
            GlobalGameData.Menu = 1;
            sprite = null;
            Canvas_UpperFloor = null;
            // The MoveHand broadcast follows right after this. With the default options, Unity
            // logs an error when no component on the camera or its children has a MoveHand method.
            // Camera.main is found by the MainCamera tag, and with no such camera it is null and
            // the call throws.
            GlobalGameData.main2_flag = 0;
            // BroadcastMessage sends "MoveHand" to the main camera and all of its children.
            Camera.main.BroadcastMessage("MoveHand");
            Canvas_UpperFloor = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
            // These display calls go to the same titleScreen component whose hide methods
            // PlayerSelect calls. They run before the menu's own elements are hidden further down.
            Canvas_UpperFloor.GetComponent<titleScreen>().displayMenuStart();
            Canvas_UpperFloor.GetComponent<titleScreen>().displayHeartsHUD();
            Canvas_UpperFloor.GetComponent<titleScreen>().displayStartControl();
            Canvas_UpperFloor.GetComponent<titleScreen>().displayTitre();
            sprite2 = null;
            texture = null;
            num = new int();
            sprite2 = new Sprite();
            // A "hearts" key that was never stored reads as 0, so the path becomes
            // "GFX/Coeurs/recep0".
            num = PlayerPrefs.GetInt("hearts");
            // The counter art is loaded by value as "recep<N>" and "coeur<N>", at 512x111 px. A
            // stored count that has no matching asset has no image to load.
            texture = ((Texture) Resources.Load("GFX/Coeurs/recep" + num));
            // Both counters use the same 512x111 rect from the texture's bottom-left corner and a
            // centred pivot.
            sprite2 = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 512, (float) 111), new Vector2((float) 0.5, (float) 0.5));
            GameObject gameObject4 = null;
            gameObject4 = GameObject.FindGameObjectWithTag("Recep_Counter");
            // Recep_Counter shows the "hearts" value and Heart_Counter shows the "coeurs" value.
            // The two keys are read separately and can differ.
            gameObject4.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
            sprite2 = new Sprite();
            num2 = new int();
            // "coeurs" also reads as 0 when never stored, which selects "coeur0".
            num2 = PlayerPrefs.GetInt("coeurs");
            texture = ((Texture) Resources.Load("GFX/Coeurs/coeur" + num2));
            sprite2 = Sprite.Create((Texture2D) texture, new Rect((float) 0, (float) 0, (float) 512, (float) 111), new Vector2((float) 0.5, (float) 0.5));
            GameObject gameObject5 = null;
            gameObject5 = GameObject.FindGameObjectWithTag("Heart_Counter");
            gameObject5.GetComponent<UnityEngine.UI.Image>().sprite = sprite2;
            // All four player-select buttons are hidden here, whichever one was showing, after the
            // title elements above are displayed again.
            Canvas_UpperFloor.GetComponent<titleScreen>().hideMenuPlayer();
            Canvas_UpperFloor.GetComponent<titleScreen>().hidePlyr_Slct_Rght();
            Canvas_UpperFloor.GetComponent<titleScreen>().hidePlyr_Slct_Lft();
            Canvas_UpperFloor.GetComponent<titleScreen>().hideStartPlyrSlct();
            Canvas_UpperFloor.GetComponent<titleScreen>().hideBuyPlyrSlct();
            // hideFondTitre is called in both directions: PlayerSelect calls it on entry and this
            // method calls it again on exit.
            Canvas_UpperFloor.GetComponent<titleScreen>().hideFondTitre();
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt1").GetComponent(typeof(TextMesh))).text = string.Empty;
            ((TextMesh) GameObject.FindGameObjectWithTag("Txt2").GetComponent(typeof(TextMesh))).text = string.Empty;
            GameObject gameObject6 = null;
            GameObject gameObject7 = null;
            // Both tags must be present, because a null from either lookup makes the reparenting
            // line throw. Assigning transform.parent keeps the overlay's world position and
            // adjusts its local position, rotation and scale to the new parent.
            gameObject6 = GameObject.FindGameObjectWithTag("Overlay_Title");
            gameObject7 = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
            // Moves the title overlay under the CanvasUpperfloor canvas.
            gameObject6.transform.parent = gameObject7.transform;
            GameObject gameObject8 = null;
            Texture texture2;
            // The helper returns null rather than an empty array when nothing is on the layer, so
            // the null check is needed before reading Length. The layers share their names with
            // the slot tags.
            if ((FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderNxt")) != null))
            {
                var num3 = 0;
                // The helper is called again here, so this layer is scanned twice: once for the
                // null test and once for the array.
                GameObject[] array = FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderNxt"));
                int length = array.Length;
                while ((num3 < length))
                {
                    array[num3].GetComponent<Renderer>().enabled = false;
                    break;
                }
            }

            // LayerMask.NameToLayer returns -1 for a layer name that is not defined. No GameObject
            // is on layer -1, so the helper then returns null and the block is skipped.
            if ((FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderCur")) != null))
            {
                var num4 = 0;
                GameObject[] array2 = FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderCur"));
                int length2 = array2.Length;
                while ((num4 < length2))
                {
                    array2[num4].GetComponent<Renderer>().enabled = false;
                    break;
                }
            }

            // Same pattern for the Prv layer: one scan for the null test, a second scan for the
            // array.
            if ((FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderPrv")) != null))
            {
                var num5 = 0;
                GameObject[] array3 = FindGameObjectsWithLayer2(LayerMask.NameToLayer("Player_HolderPrv"));
                int length3 = array3.Length;
                while ((num5 < length3))
                {
                    array3[num5].GetComponent<Renderer>().enabled = false;
                    break;
                }
            }

            // Hero is fetched again by tag. It receives the stored hero's art after the slot
            // renderers have been switched off.
            gameObject8 = GameObject.FindGameObjectWithTag("Hero");
            // Heros_Count is reset to the last hero picked, so any browsing done in the menu is
            // dropped.
            GlobalGameData.Heros_Count = PlayerPrefs.GetInt("Lst_Plyr_ID");
            texture2 = null;
            // This is the unlocked hero<N> art whatever that hero's "perso" value, as in
            // PlayerSelect's final load.
            texture2 = ((Texture) Resources.Load("GFX/Personnages/hero" + GlobalGameData.Heros_Count));
            sprite = Sprite.Create((Texture2D) texture2, new Rect((float) 0, (float) 0, (float) 473, (float) 512), new Vector2((float) 0.5, (float) 0.5));
            ((SpriteRenderer) gameObject8.GetComponent(typeof(SpriteRenderer))).sprite = sprite;
            // gameState goes to 0 only after the screen is rebuilt. It was set to -1 at the start
            // of this method.
            GlobalGameData.gameState = 0;
            // Destroy takes effect at the end of the current frame, so the prefab still exists for
            // the rest of this frame's updates.
            Destroy(GameObject.FindGameObjectWithTag("PF_MenuSlctPlyr"));
        }
    }

    /// <summary>
    /// Scans every active GameObject in the loaded scenes, so the cost grows with scene size. It
    /// returns null, not an empty array, when no object is on the layer.
    /// </summary>
    public virtual GameObject[] FindGameObjectsWithLayer2(int layer)
    {
        // The order of the objects returned by FindObjectsOfType is not specified, so the result
        // gives no guarantee of which match comes first.
        GameObject[] array = (GameObject[]) UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
        System.Collections.Generic.List<GameObject> list = new System.Collections.Generic.List<GameObject>();
        // Example: 200 active objects with three of them on layer 8 means 200 comparisons and a
        // 3-element result.
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i].layer == layer)
                list.Add(array[i]);
        }

        // ToArray copies the list into a new array, so each call hands back a fresh array that the
        // caller may change without affecting later calls.
        return list.Count != 0 ? list.ToArray() : null;
    }

    /// <summary>
    /// Empty body, so calling it has no effect.
    /// </summary>
    public virtual void Main()
    {
    }
}
