/*
 * Handles the outcomes of heart purchases, restores and rewarded ads by removing tagged scene
 * objects, updating TextMesh labels and the titleScreen component on the CanvasUpperfloor object,
 * and writing progress to PlayerPrefs. The purchase handlers read the shared static
 * GlobalGameData.PF_Connectnbr to choose which PF_Connect object to remove, and most of them reset
 * it to 0 so that a later callback for the same order finds nothing to do. Many handlers finish by
 * destroying the object tagged PF_MenuCallBack. PubWatched is a coroutine that starts raiseCoin to
 * count the displayed coin total up to its new value. The "hearts" and "coeurs" counts are capped
 * at 5 by the shown code.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

/// <summary>
/// Each public virtual method handles one outcome. Each method expects the tagged objects it looks
/// up, such as CanvasUpperfloor and Txt1 to Txt3, to be present in the scene when it runs, because
/// the method calls GetComponent or reads a transform on the result without checking it.
/// </summary>
[System.Serializable]
public class GameContentCallBack:MonoBehaviour {
	public GlobalGameData globalGameData;
	public GameObject titleScreen;//title screen
	/// <summary>
	/// Runs only while an order is pending, meaning PF_Connectnbr is not 0. It removes the
	/// PF_Connect object for values 1 to 4 only; values 11 to 14 are not matched here. It then
	/// shows the message box with "Order Failed" and clears PF_Connectnbr.
	/// </summary>
	public virtual void buyFailed () {
		// A PF_Connectnbr of 0 makes a repeated call do nothing, because every path that passes
		// this check sets the value back to 0.
		if(GlobalGameData.PF_Connectnbr!=0)
		{
			GameObject PF_Connect = null;
			GameObject canvas_Upperfloorcon;
			// Each branch looks the object up once by name and once by tag and destroys each
			// result. At most one branch matches, because PF_Connectnbr is not changed inside
			// them.
			if(GlobalGameData.PF_Connectnbr==1)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect1"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect1");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==2)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect2"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect2");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==3)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect3"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect3");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==4)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect4"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect4");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			GameObject Txt2 = GameObject.FindGameObjectWithTag ("Txt2");
			// The order-process view is hidden before the message box is shown, so the two are not
			// on screen together.
			canvas_Upperfloorcon.GetComponent<titleScreen>().hideOrderProcess();
			canvas_Upperfloorcon.GetComponent<titleScreen>().displayMessageBox();
			Txt2.GetComponent<TextMesh>().text="Order Failed";
			// Only y is changed. The label is moved to the main camera's height, and its x and z
			// stay as they were.
			Vector3 temp3 = Txt2.transform.position;temp3.y=Camera.main.transform.position.y;Txt2.transform.position=temp3;
			// The reset comes after the UI update and before the callback object is destroyed.
			// Destroy is deferred to the end of the frame, so the rest of this call still runs.
			GlobalGameData.PF_Connectnbr=0;UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
		}}
	/// <summary>
	/// Same flow as buyFailed, with two differences: it also matches values 11 to 14, and it shows
	/// "Order Cancelled". Txt2 is looked up before the branches, while buyFailed looks it up after
	/// them.
	/// </summary>
	public virtual void buyCancelled () {
		if(GlobalGameData.PF_Connectnbr!=0)
		{
			GameObject PF_Connect = null;
			GameObject canvas_Upperfloorcon;
			GameObject Txt2 = GameObject.FindGameObjectWithTag ("Txt2");
			if(GlobalGameData.PF_Connectnbr==1)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect1"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect1");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==2)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect2"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect2");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==3)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect3"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect3");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==4)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect4"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect4");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==11)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect11"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect11");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==12)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect12"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect12");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==13)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect13"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect13");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==14)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect14"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect14");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			canvas_Upperfloorcon.GetComponent<titleScreen>().hideOrderProcess();
			canvas_Upperfloorcon.GetComponent<titleScreen>().displayMessageBox();
			Txt2.GetComponent<TextMesh>().text="Order Cancelled";
			Vector3 temp3 = Txt2.transform.position;temp3.y=Camera.main.transform.position.y;Txt2.transform.position=temp3;
			GlobalGameData.PF_Connectnbr=0;UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
		}}
	/// <summary>
	/// Has no guard on PF_Connectnbr. For values 11 to 14 it removes the matching PF_Connect object
	/// and fills both heart counts to 5. For any other value, 0 included, it only hides the order
	/// view, clears Txt2 and Txt3 and shows the buy/exit button. In that case it leaves
	/// PF_Connectnbr, BuyHeart_interrupt and the PF_MenuCallBack object untouched.
	/// </summary>
	public virtual void buyEnds () {
		GameObject PF_Connect = null;
		GameObject canvas_Upperfloorcon;
		if(GlobalGameData.PF_Connectnbr==11)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect11"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect11");
			UnityEngine.Object.Destroy (PF_Connect);
		}
		if(GlobalGameData.PF_Connectnbr==12)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect12"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect12");
			UnityEngine.Object.Destroy (PF_Connect);
		}
		if(GlobalGameData.PF_Connectnbr==13)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect13"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect13");
			UnityEngine.Object.Destroy (PF_Connect);
		}
		if(GlobalGameData.PF_Connectnbr==14)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect14"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect14");
			UnityEngine.Object.Destroy (PF_Connect);
		}
		canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");//title screen
		canvas_Upperfloorcon.GetComponent<titleScreen>().hideOrderProcess();
		GameObject Txt2 = GameObject.FindGameObjectWithTag ("Txt2");Txt2.GetComponent<TextMesh>().text="";
		GameObject Txt3 = GameObject.FindGameObjectWithTag ("Txt3");Txt3.GetComponent<TextMesh>().text="";
		// This is the same set of values the four branches above match, so the heart refill
		// happens only when one of those PF_Connect objects was targeted.
		if(GlobalGameData.PF_Connectnbr==14||GlobalGameData.PF_Connectnbr==11||GlobalGameData.PF_Connectnbr==12||GlobalGameData.PF_Connectnbr==13)
		{
			int coeur;
			// The stored values are read and then overwritten with 5, so what was saved before has
			// no effect on the result.
			coeur = PlayerPrefs.GetInt ("hearts");
			int coeurtotal;
			coeurtotal = PlayerPrefs.GetInt ("coeurs");
			coeur=5;coeurtotal=5;
			PlayerPrefs.SetInt ("hearts", coeur);
			PlayerPrefs.SetInt ("coeurs", coeurtotal);
			Sprite tempSpriteTUTU = null;
			Texture tempSpriteTex = null;
			GameObject Recep_Counter2 = null;
			// The recep5 texture is cut to a 512 by 111 rectangle with a centred pivot.
			// Sprite.Create needs that rectangle to fit inside the texture.
			Recep_Counter2 = GameObject.FindWithTag ("Recep_Counter2");
			tempSpriteTUTU = new Sprite ();
			tempSpriteTex = (Texture)Resources.Load ("GFX/Coeurs/recep5");
			tempSpriteTUTU = Sprite.Create ((Texture2D)tempSpriteTex, new Rect (0, 0, 512, 111), new Vector2 (0.5f, 0.5f));
			Recep_Counter2.GetComponent<UnityEngine.UI.Image> ().sprite = tempSpriteTUTU;
			tempSpriteTUTU = new Sprite ();
			tempSpriteTex = (Texture)Resources.Load ("GFX/Coeurs/recep"+coeur);
			tempSpriteTUTU = Sprite.Create ((Texture2D)tempSpriteTex, new Rect (0, 0, 512, 111), new Vector2 (0.5f, 0.5f));
			GameObject Txt1 = GameObject.FindGameObjectWithTag ("Txt1");Txt1.GetComponent<TextMesh>().text="You bought all receptacles!";
			// Txt1 ends at x 0, y = camera y + 10.3 and z = -18; the z writes of 2 and 0 in
			// between are overwritten. For example, a camera at y 4 puts the label at (0, 14.3,
			// -18). The line then hides the heart prices, resets PF_Connectnbr and
			// BuyHeart_interrupt to 0 and removes the callback object.
			Txt1.GetComponent<TextMesh>().characterSize=0.2f;Vector3 temp0 = Txt1.transform.position;temp0.x=0;Txt1.transform.position=temp0;temp0 = Txt1.transform.position;temp0.y=Camera.main.transform.position.y+10.3f;Txt1.transform.position=temp0;temp0 = Txt1.transform.position;temp0.z=2;Txt1.transform.position=temp0;Txt1.transform.localScale = new Vector3(0.4f,0.4f,1.0f);Txt1.GetComponent<TextMesh>().offsetZ = 0f;temp0 = Txt1.transform.position;temp0.z=0;Txt1.transform.position=temp0;temp0 = Txt1.transform.position;temp0.z=-18;Txt1.transform.position=temp0;canvas_Upperfloorcon.GetComponent<titleScreen>().hideHeart_Prices();GlobalGameData.PF_Connectnbr=0;GlobalGameData.BuyHeart_interrupt = 0;UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
		}
		// Runs on every path, including when no branch above matched.
		canvas_Upperfloorcon.GetComponent<titleScreen>().displayBuy_ExitButton();
	}
	/// <summary>
	/// Handles a completed single-heart purchase. Values 1 to 4 of PF_Connectnbr remove the
	/// matching PF_Connect object. Unlike buyEnds, it grants a heart and finishes its cleanup
	/// whatever PF_Connectnbr holds.
	/// </summary>
	public virtual void buyEnd () {
		GameObject PF_Connect=null;
		GameObject canvas_Upperfloorcon;
		if(GlobalGameData.PF_Connectnbr==1)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect1"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect1");
			// The reset to 0 inside each branch makes the later checks fail, so at most one branch
			// runs per call.
			UnityEngine.Object.Destroy (PF_Connect);GlobalGameData.PF_Connectnbr=0;
		}
		if(GlobalGameData.PF_Connectnbr==2)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect2"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect2");
			UnityEngine.Object.Destroy (PF_Connect);GlobalGameData.PF_Connectnbr=0;
		}
		if(GlobalGameData.PF_Connectnbr==3)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect3"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect3");
			UnityEngine.Object.Destroy (PF_Connect);GlobalGameData.PF_Connectnbr=0;
		}
		if(GlobalGameData.PF_Connectnbr==4)
		{
			UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect4"));
			PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect4");
			UnityEngine.Object.Destroy (PF_Connect);GlobalGameData.PF_Connectnbr=0;
		}
		canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		canvas_Upperfloorcon.GetComponent<titleScreen>().hideOrderProcess();
		int coeur;
		coeur = PlayerPrefs.GetInt ("hearts");
		int coeurtotal;
		coeurtotal = PlayerPrefs.GetInt ("coeurs");
		if(coeur<5)
		{
			GameObject Txt2 = GameObject.FindGameObjectWithTag ("Txt2");
			Txt2.GetComponent<TextMesh>().text="+1";
			// The "+1" label is placed 7 units below the camera's y.
			Vector3 temp3 = Txt2.transform.position;temp3.y=Camera.main.transform.position.y-7;Txt2.transform.position=temp3;}
		Sprite tempSpriteTUTU=null;
		Texture tempSpriteTex=null;
		int valueprix;
		GameObject Recep_Counter2=null;
		Recep_Counter2 = GameObject.FindWithTag ("Recep_Counter2");
		GameObject Button_AddHearts=null;
		Button_AddHearts = GameObject.FindWithTag ("Button_AddHearts");
		// Adds one to both counts and updates the images from the new value. valueprix is 5 minus
		// the new count. For example, 3 hearts become 4, phcoeur4 is shown, valueprix is 1, Txt3
		// reads "+1" and GFX/prix1 is loaded from a 123 by 60 rectangle. At 4 hearts, the count
		// becomes 5, valueprix is 0 and prix0 is loaded.
		if(coeur<5)
		{
			coeur=coeur+1;
			coeurtotal=coeurtotal+1;
			PlayerPrefs.SetInt ("hearts", coeur);
			PlayerPrefs.SetInt ("coeurs", coeurtotal);
			tempSpriteTUTU = new Sprite ();
			tempSpriteTex = (Texture)Resources.Load ("GFX/Coeurs/phcoeur"+coeur);
			tempSpriteTUTU = Sprite.Create ((Texture2D)tempSpriteTex, new Rect (0, 0, 512, 111), new Vector2 (0.5f, 0.5f));
			Recep_Counter2.GetComponent<UnityEngine.UI.Image> ().sprite = tempSpriteTUTU;
			GameObject Txt3 = GameObject.FindGameObjectWithTag ("Txt3");
			valueprix=5-coeur;
			Txt3.GetComponent<TextMesh>().text="+"+valueprix;
			tempSpriteTUTU = new Sprite ();
			tempSpriteTex = (Texture)Resources.Load ("GFX/prix"+valueprix);
			tempSpriteTUTU = Sprite.Create ((Texture2D)tempSpriteTex, new Rect (0, 0, 123, 60), new Vector2 (0.5f, 0.5f));
			Button_AddHearts.GetComponent<UnityEngine.UI.Image> ().sprite = tempSpriteTUTU;
		}
		// Checked after the increment, so two cases share this block: a purchase that reaches 5,
		// and a call made when the count was already 5. A stored count above 5 matches neither
		// block and changes no image.
		if(coeur==5)
		{
			GameObject Txt1 = GameObject.FindGameObjectWithTag ("Txt1");Txt1.GetComponent<TextMesh>().text="You bought \n all receptacles!";
			// Uses the same layout as in buyEnds, ending at x 0, camera y + 10.3 and z -18, but
			// the text breaks onto two lines.
			Txt1.GetComponent<TextMesh>().characterSize=0.2f;Vector3 temp0 = Txt1.transform.position;temp0.x=0;Txt1.transform.position=temp0;temp0 = Txt1.transform.position;temp0.y=Camera.main.transform.position.y+10.3f;Txt1.transform.position=temp0;temp0 = Txt1.transform.position;temp0.z=2;Txt1.transform.position=temp0;Txt1.transform.localScale = new Vector3(0.4f,0.4f,1.0f);Txt1.GetComponent<TextMesh>().offsetZ = 0f;temp0 = Txt1.transform.position;temp0.z=0;Txt1.transform.position=temp0;temp0 = Txt1.transform.position;temp0.z=-18;Txt1.transform.position=temp0;tempSpriteTUTU = new Sprite ();tempSpriteTex = (Texture)Resources.Load ("GFX/Coeurs/recep5");
			tempSpriteTUTU = Sprite.Create ((Texture2D)tempSpriteTex, new Rect (0, 0, 512, 111), new Vector2 (0.5f, 0.5f));
			Recep_Counter2.GetComponent<UnityEngine.UI.Image> ().sprite = tempSpriteTUTU;
			canvas_Upperfloorcon.GetComponent<titleScreen>().hideHeart_Prices();
			// Clears the "+1" set above, so once the count reaches 5 no increment label stays on
			// screen.
			GameObject Txt2b = GameObject.FindGameObjectWithTag ("Txt2");Txt2b.GetComponent<TextMesh>().text="";
			GameObject Txt3b = GameObject.FindGameObjectWithTag ("Txt3");Txt3b.GetComponent<TextMesh>().text="";
		}
		// These steps run on every call, whatever branches ran above.
		canvas_Upperfloorcon.GetComponent<titleScreen>().displayBuy_ExitButton();
		GlobalGameData.BuyHeart_interrupt = 0;
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
	}
	/// <summary>
	/// Removes the current MsgBox object, shows the restore message box and puts "Restoration
	/// Failed !" in Txt1. It does not read or reset PF_Connectnbr.
	/// </summary>
	public virtual void RestoreFailed () {
		GameObject canvas_Upperfloorcon = null;
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("MsgBox"));
		canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		canvas_Upperfloorcon.GetComponent<titleScreen>().displayMessageBoxRestore();
		GameObject Txt1 = GameObject.FindGameObjectWithTag ("Txt1");Txt1.GetComponent<TextMesh>().text=("Restoration Failed !");
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
	}
	/// <summary>
	/// Always removes the object tagged PF_Connect1, whatever PF_Connectnbr holds, and leaves that
	/// value unchanged.
	/// </summary>
	public virtual void RestoreEnd () {
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_Connect1"));
		// Destroy takes effect at the end of the frame, so the old MsgBox still exists while
		// displayMessageBoxRestore runs.
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("MsgBox"));
		GameObject canvas_Upperfloorcon = null;
		canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		canvas_Upperfloorcon.GetComponent<titleScreen>().displayMessageBoxRestore();
		GameObject Txt1 = GameObject.FindGameObjectWithTag ("Txt1");Txt1.GetComponent<TextMesh>().text=("Restoration Ended");
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
	}
	/// <summary>
	/// Raises only "hearts", never "coeurs". A stored 0 is first raised to 1 and then incremented,
	/// so it becomes 2. A value of 1 becomes 2, 4 becomes 5, and 5 or more is left as it is.
	/// </summary>
	public virtual void Restoreheart () {
		int coeur;
		coeur = PlayerPrefs.GetInt ("hearts");
		if(coeur<5)
		{
			if(coeur==0){coeur=1;}
			coeur = coeur+1;PlayerPrefs.SetInt ("hearts", coeur);
		}}

	/// <summary>
	/// Sets "hearts" to 5 without reading it, and leaves "coeurs" unchanged.
	/// </summary>
	public virtual void Restorehearts () {PlayerPrefs.SetInt ("hearts", 5);}
	/// <summary>
	/// Same flow as buyCancelled, covering values 1 to 4 and 11 to 14, but the text is "Network
	/// Error" and IconPlayTest is also set to 1.
	/// </summary>
	public virtual void buyNetworkFailed () {
		if(GlobalGameData.PF_Connectnbr!=0)
		{
			GameObject PF_Connect = null;
			GameObject canvas_Upperfloorcon;
			if(GlobalGameData.PF_Connectnbr==1)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect1"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect1");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==2)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect2"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect2");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==3)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect3"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect3");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==4)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect4"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect4");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==11)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect11"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect11");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==12)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect12"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect12");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==13)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect13"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect13");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			if(GlobalGameData.PF_Connectnbr==14)
			{
				UnityEngine.Object.Destroy (GameObject.Find ("PF_Connect14"));
				PF_Connect = GameObject.FindGameObjectWithTag ("PF_Connect14");
				UnityEngine.Object.Destroy (PF_Connect);
			}
			canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
			canvas_Upperfloorcon.GetComponent<titleScreen>().hideOrderProcess();
			canvas_Upperfloorcon.GetComponent<titleScreen>().displayMessageBox();
			GameObject Txt2 = GameObject.FindGameObjectWithTag ("Txt2");
			Txt2.GetComponent<TextMesh>().text="Network Error";
			Vector3 temp3 = Txt2.transform.position;temp3.y=Camera.main.transform.position.y;Txt2.transform.position=temp3;
			GlobalGameData.PF_Connectnbr=0;
			GlobalGameData.IconPlayTest=1;
			UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
		}}
	/// <summary>
	/// Hides the network message and the second ad canvas, then resets the shared flags
	/// IconPlayTest to 1, icon_play_beat to 0 and interrupt to 1, and clears Txt3.
	/// </summary>
	public virtual void MsgNetworkFailed () {
		GameObject canvas_Upperfloorcon = null;
		canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		canvas_Upperfloorcon.GetComponent<titleScreen>().hideMsgNetwork();
		canvas_Upperfloorcon.GetComponent<titleScreen>().hideCanvasPub2();
		GlobalGameData.IconPlayTest=1;
		GlobalGameData.icon_play_beat = 0;
		GlobalGameData.interrupt = 1;
		GameObject Txt3 = GameObject.FindGameObjectWithTag ("Txt3");
		Txt3.GetComponent<TextMesh>().text="";
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
	}
	/// <summary>
	/// Removes the Ads and Piece_Pub objects, shows the network message with "Network Error" in
	/// Txt3 and hides the ad canvas. Unlike the other failure handlers, it neither destroys
	/// PF_MenuCallBack nor sets interrupt.
	/// </summary>
	public virtual void PubNetworkFailed () {
		GameObject canvas_Upperfloorcon = null;
		canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("Ads"));
		canvas_Upperfloorcon.GetComponent<titleScreen>().displayMsgNetwork();
		GameObject Txt3 = GameObject.FindGameObjectWithTag ("Txt3");
		Txt3.GetComponent<TextMesh>().text="Network Error";
		// Only x is reset to 0; Txt3 keeps its y and z.
		Vector3 temp3 = Txt3.transform.position;temp3.x=0;Txt3.transform.position=temp3;
		GlobalGameData.IconPlayTest=1;
		canvas_Upperfloorcon.GetComponent<titleScreen>().hideCanvasPub();
		GameObject Piece_Pub = null;
		Piece_Pub = GameObject.FindGameObjectWithTag ("Piece_Pub");
		UnityEngine.Object.Destroy (Piece_Pub);
		GlobalGameData.icon_play_beat = 0;
	}
	/// <summary>
	/// A coroutine, so it does nothing unless run through StartCoroutine. The reward target is
	/// fixed from the coin count at the start, before any wait. "nb_coins" is saved with that
	/// target right away, while raiseCoin counts the displayed value up over the following frames.
	/// </summary>
	public virtual IEnumerator PubWatched () {
		int CoinAds=0;
		GameObject Piece_Pub = null;
		
		// Piece_Pub is found before the wait, but its position is read only afterwards, so the
		// object must still exist 0.5 seconds later.
		Piece_Pub = GameObject.FindGameObjectWithTag ("Piece_Pub");
		// For example, with 100 coins the goal is 120. raiseCoin takes five steps of +2 to reach
		// 110, then ten steps of +1 to reach 120: 15 steps at 0.05 seconds each.
		CoinAds = GlobalGameData.scoreNbCoins+20;
		yield return new WaitForSeconds(0.5f);
		StartCoroutine (raiseCoin (CoinAds));
		PlayerPrefs.SetInt ("nb_coins", CoinAds);
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("Ads"));
		int CoinStartposx=0;int CoinStartposy=0;
		// The cast truncates toward zero, so an x of 2.7 becomes 2 and a y of -1.5 becomes -1.
		CoinStartposx = (int)Piece_Pub.transform.position.x;CoinStartposy = (int)Piece_Pub.transform.position.y;
		GameObject PF_AnimCoin1 = null;
		PF_AnimCoin1 = (GameObject)Resources.Load("Prefab/PF_AnimCoin3");
		// All six coins are spawned at the same point, at z 4 and with no rotation.
		GameObject PF_coin0 = (GameObject)Instantiate(PF_AnimCoin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin1 = (GameObject)Instantiate(PF_AnimCoin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin2 = (GameObject)Instantiate(PF_AnimCoin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin3 = (GameObject)Instantiate(PF_AnimCoin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin4 = (GameObject)Instantiate(PF_AnimCoin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin5 = (GameObject)Instantiate(PF_AnimCoin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject canvas_Upperfloor = null;
		canvas_Upperfloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
		// Each coin is parented to the canvas and starts its animation 0.1 seconds after the
		// previous one. Setting transform.parent keeps each coin's world position.
		PF_coin0.transform.parent = canvas_Upperfloor.transform;PF_coin0.GetComponent<Animation>().Play("Anim_Coin3", PlayMode.StopSameLayer);
		yield return new WaitForSeconds(0.1f);
		PF_coin1.transform.parent = canvas_Upperfloor.transform;PF_coin1.GetComponent<Animation>().Play("Anim_Coin3", PlayMode.StopSameLayer);
		yield return new WaitForSeconds(0.1f);
		PF_coin2.transform.parent = canvas_Upperfloor.transform;PF_coin2.GetComponent<Animation>().Play("Anim_Coin3", PlayMode.StopSameLayer);
		yield return new WaitForSeconds(0.1f);
		PF_coin3.transform.parent = canvas_Upperfloor.transform;PF_coin3.GetComponent<Animation>().Play("Anim_Coin3", PlayMode.StopSameLayer);
		yield return new WaitForSeconds(0.1f);
		PF_coin4.transform.parent = canvas_Upperfloor.transform;PF_coin4.GetComponent<Animation>().Play("Anim_Coin3", PlayMode.StopSameLayer);
		yield return new WaitForSeconds(0.1f);
		PF_coin5.transform.parent = canvas_Upperfloor.transform;PF_coin5.GetComponent<Animation>().Play("Anim_Coin3", PlayMode.StopSameLayer);
		// The coins are removed 1.5 seconds after the last one starts, about 2 seconds after the
		// first.
		yield return new WaitForSeconds(1.5f);
		Destroy(PF_coin0);Destroy(PF_coin1);Destroy(PF_coin2);Destroy(PF_coin3);Destroy(PF_coin4);Destroy(PF_coin5);
		DateTime timepubgoal = new DateTime();
		string timepubstring = null;
		timepubgoal = DateTime.Now.AddMinutes(5);
		// DateTime.ToString uses the current culture's format, so any code that parses
		// "timepubgoal" must use the same culture.
		timepubstring = timepubgoal.ToString();
		PlayerPrefs.SetString ("timepubgoal", timepubstring);
		// The ad counter is cleared both in PlayerPrefs and in memory, and "pub_press" is set to
		// 1.
		PlayerPrefs.SetInt ("gamepubnbr", 0);
		PlayerPrefs.SetInt ("pub_press", 1);
		GlobalGameData.interrupt = 1;
		GlobalGameData.icon_play_beat = 0;
		GlobalGameData.gamepubcount = 0;
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
	}
	/// <summary>
	/// Hides the ad canvas and sets the reward text. The moves are relative to the current
	/// positions: Txt3 goes 3 right and 1 down, and Piece_Pub goes 6 right and 0.7 down. Each extra
	/// call shifts them again.
	/// </summary>
	public virtual void MoveAdTxt () {
		GameObject canvas_Upperfloorcon = null;
		canvas_Upperfloorcon = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");//title screen
		GlobalGameData.IconPlayTest=1;
		canvas_Upperfloorcon.GetComponent<titleScreen>().hideCanvasPub();
		GameObject Txt3 = GameObject.FindGameObjectWithTag ("Txt3");
		Txt3.GetComponent<TextMesh>().text="You earned 20     !";
		Vector3 temp3 = Txt3.transform.position;temp3.x=Txt3.transform.position.x+3;Txt3.transform.position=temp3;temp3 = Txt3.transform.position;temp3.y=Txt3.transform.position.y-1;Txt3.transform.position=temp3;
		GameObject Piece_Pub = null;
		Piece_Pub = GameObject.FindGameObjectWithTag ("Piece_Pub");
		Vector3 temp2 = Piece_Pub.transform.position;temp2.x=Piece_Pub.transform.position.x+6;Piece_Pub.transform.position=temp2;temp2 = Piece_Pub.transform.position;temp2.y=Piece_Pub.transform.position.y-0.7f;Piece_Pub.transform.position=temp2;
	}
	/// <summary>
	/// Removes the Ads and Piece_Pub objects and shows "Add Failed" at x 0, 2 units above the
	/// camera's y.
	/// </summary>
	public virtual void PubFailed () {
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("Ads"));
		GlobalGameData.IconPlayTest=1;
		GameObject Piece_Pub = null;
		Piece_Pub = GameObject.FindGameObjectWithTag ("Piece_Pub");
		UnityEngine.Object.Destroy (Piece_Pub);
		GameObject Txt3 = GameObject.FindGameObjectWithTag ("Txt3");
		Txt3.GetComponent<TextMesh>().text="Add Failed";
		Vector3 temp3 = Txt3.transform.position;temp3.x=0;Txt3.transform.position=temp3;
		float temp = Camera.main.transform.position.y+2;temp3 = Txt3.transform.position;temp3.y=temp;Txt3.transform.position=temp3;
		// The ad counter is set to 4 both in memory (gamepubcount) and in PlayerPrefs (gamepubnbr),
		// so it holds after a restart too.
		GlobalGameData.gamepubcount = 4;
		PlayerPrefs.SetInt ("gamepubnbr", 4);
		GlobalGameData.interrupt = 1;
		GlobalGameData.icon_play_beat = 0;
		UnityEngine.Object.Destroy (GameObject.FindGameObjectWithTag ("PF_MenuCallBack"));
	}
	/// <summary>
	/// Counts the shared coin total up to goal, rewriting the Score_Nb_Coins label every 0.05
	/// seconds. The step is 2 while more than 10 remain and 1 after that, so the total never passes
	/// goal. If goal is not above the current total, the loop never runs.
	/// </summary>
	public virtual IEnumerator raiseCoin (int goal) {
		while(GlobalGameData.scoreNbCoins<goal)
		{
			if(goal-GlobalGameData.scoreNbCoins>10){GlobalGameData.scoreNbCoins=GlobalGameData.scoreNbCoins+2;}else{GlobalGameData.scoreNbCoins=GlobalGameData.scoreNbCoins+1;}GameObject.FindGameObjectWithTag ("Score_Nb_Coins").GetComponent<TextMesh>().text=(GlobalGameData.scoreNbCoins+"");yield return new WaitForSeconds(0.05f);
		}
		// Waits one more frame before the coroutine ends.
		yield return null;

	}
}
