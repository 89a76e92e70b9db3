/*
 * Runs a gift-box reward screen and a step-by-step heart tutorial on top of shared static state in
 * GlobalGameData and the titleScreen component found by the "CanvasUpperfloor" tag. CadeauBox
 * opens the box screen and re-arms the press flag; one of BoxA, BoxB or BoxC then plays a lid
 * animation, picks a random coin reward, saves it to PlayerPrefs, hands the visible counter to
 * raiseCoin2 and finally starts the game-over coroutine. TutoButton advances tuto_step and starts
 * Tuto, which pauses the game with Time.timeScale around each tutorial page and undoes every
 * change on its last step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class GameContentCadoBoxTuto : MonoBehaviour{

	public GlobalGameData globalGameData;
	
	/// <summary>
	/// Acts as a one-shot latch for the three box coroutines: 0 lets the next BoxA/BoxB/BoxC run, 1
	/// makes further presses return at once. Only CadeauBox sets it back to 0.
	/// </summary>
	public int Button_cadeaubox_press; 
	
	/// <summary>
	/// Tutorial page index. TutoButton increments it before starting Tuto, so a button press never
	/// shows step 0. Step 0 runs only when Tuto is started directly while the value is still 0.
	/// </summary>
	public int tuto_step;
	
/// <summary>
/// Has to run before any box coroutine: it resets Button_cadeaubox_press, which the box coroutines
/// require to be 0. It also hides the other overlay panels before showing the box canvas.
/// </summary>
public virtual void CadeauBox()
	{
	GameObject canvasUpperfloor;
	canvasUpperfloor = GameObject.FindGameObjectWithTag ("CanvasUpperfloor");
	GlobalGameData.IconPlayTest = 1;
	// Menu 6 is the box-screen state; each box coroutine replaces it with -1 while it runs and
	// with 3 when it finishes.
	GlobalGameData.Menu = 6; //Affichage Cadeau Box
	Button_cadeaubox_press =0;
	canvasUpperfloor.GetComponent<titleScreen>().hideMenuRetry ();
	canvasUpperfloor.GetComponent<titleScreen>().hideRetryBox();
	canvasUpperfloor.GetComponent<titleScreen>().hideCanvasPub();
	canvasUpperfloor.GetComponent<titleScreen>().hideCanvasPub2();
	canvasUpperfloor.GetComponent<titleScreen>().hideCadeauBox();
	canvasUpperfloor.GetComponent<titleScreen>().hideBoxPerso();
	canvasUpperfloor.GetComponent<titleScreen>().hideStartControl();
	canvasUpperfloor.GetComponent<titleScreen>().displayCanvasBox();
	// Blanks the six tagged text meshes so no leftover text from the previous screen shows behind
	// the boxes.
	GameObject.FindGameObjectWithTag("Txt1").GetComponent<TextMesh>().text = "";
	GameObject.FindGameObjectWithTag("Txt2").GetComponent<TextMesh>().text = "";
	GameObject.FindGameObjectWithTag("Txt3").GetComponent<TextMesh>().text = "";
	GameObject.FindGameObjectWithTag("Txt4").GetComponent<TextMesh>().text = "";
	GameObject.FindGameObjectWithTag("Txt5").GetComponent<TextMesh>().text = "";
	GameObject.FindGameObjectWithTag("Txt6").GetComponent<TextMesh>().text = "";
	
	// Resets the game counter both in memory and in PlayerPrefs, so it stays at zero after a
	// restart.
	GlobalGameData.gamecount = 0;

	PlayerPrefs.SetInt ("gamenumber", 0);

}


/// <summary>
/// Same sequence as BoxB and BoxA, using the C-tagged objects. The order of phases is: animate the
/// lid, pick the reward, launch coins, credit the coins, wait 1.5 s, close the box screen, start
/// game over.
/// </summary>
public virtual IEnumerator  BoxC (){
	// A second press while this runs, or after it has finished, does nothing until CadeauBox
	// clears the flag again.
	if(Button_cadeaubox_press==0)
	{
		
		Button_cadeaubox_press = 1;
		// Menu -1 while the box opens, so code that switches on Menu treats the box screen as
		// left.
		GlobalGameData.Menu = -1;
		//proba
		int Random_Prez ;
		int Coin_Amount = 0;
		int Coin_Total ;
		
		Sprite spriteHearts = null;
		Texture Hearts_Image;
		GameObject titleScreen;
		GameObject buttonBoxC = GameObject.FindGameObjectWithTag("BoxC");
		GameObject Cadeau3 = GameObject.FindGameObjectWithTag("Cadeau3");
		
		
		GameObject Coin3 = GameObject.FindGameObjectWithTag("Anim_Coin3");
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().hideStartControl();
		
		// Lid animation: frames GFX/box2 to box9 are each cut as a 236x179 sprite. The rect has to
		// fit inside the loaded texture, and the cast to Texture2D needs the resource to be a 2D
		// texture.
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box2");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		// WaitForSeconds resumes no earlier than the next frame, so a 0.002 s wait shows each lid
		// frame for about one rendered frame.
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box3");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box4");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box5");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box6");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box7");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box8");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box9");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxC.GetComponent<Image>().sprite = spriteHearts;
		
		
		// The integer overload of Random.Range excludes its upper bound, so Random_Prez is 1, 2 or
		// 3 with equal odds. The three ifs below cover every outcome and pick 20, 60 or 120 coins.
		Random_Prez = Random.Range(1, 4);
		spriteHearts = new Sprite();
		if(Random_Prez == 1)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x20"); 
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 20;
		}
		if(Random_Prez == 2)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x60");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 60;
		}
		
		if(Random_Prez == 3)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x120");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 120;
		}
		// Shows the reward label (a 54x17 sprite) on the gift image that was opened.
		Cadeau3.GetComponent<Image>().sprite = spriteHearts;
		
		int CoinStartposx;
		int CoinStartposy ;
		
		
		// Coins start at the template's x and the gift's y, both truncated to whole units by the
		// int casts (for example 3.7 becomes 3), at z = 4.
		CoinStartposx = (int)Coin3.transform.position.x;
		CoinStartposy = (int)Cadeau3.transform.position.y;
		
		// Six clones of the tagged coin object are made up front, then released one at a time
		// below.
		GameObject PF_coin0 = (GameObject)Instantiate(Coin3, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin1 = (GameObject)Instantiate(Coin3, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin2 = (GameObject)Instantiate(Coin3, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin3 = (GameObject)Instantiate(Coin3, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin4 = (GameObject)Instantiate(Coin3, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin5 = (GameObject) Instantiate(Coin3, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		
		GameObject canvas_Upperfloor;
		canvas_Upperfloor = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		
		// Setting transform.parent keeps each clone's world position. Each coin then starts its
		// animation 0.1 s after the previous one, so the six launches take 0.5 s in all.
		PF_coin0.transform.parent=canvas_Upperfloor.transform;
		PF_coin0.GetComponent<Animation>().Play("Anim_Coin3",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin1.transform.parent=canvas_Upperfloor.transform;
		PF_coin1.GetComponent<Animation>().Play("Anim_Coin3",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin2.transform.parent=canvas_Upperfloor.transform;
		PF_coin2.GetComponent<Animation>().Play("Anim_Coin3",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin3.transform.parent=canvas_Upperfloor.transform;
		PF_coin3.GetComponent<Animation>().Play("Anim_Coin3",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin4.transform.parent=canvas_Upperfloor.transform;
		PF_coin4.GetComponent<Animation>().Play("Anim_Coin3",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin5.transform.parent=canvas_Upperfloor.transform;
		PF_coin5.GetComponent<Animation>().Play("Anim_Coin3",PlayMode.StopSameLayer);
		
		// The total is computed from the current in-memory count before raiseCoin2 starts changing
		// that count. This way the stored value and the goal are the same number, for example 100
		// + 60 = 160.
		Coin_Total = GlobalGameData.scoreNbCoins + Coin_Amount ;
		// Runs concurrently on this component while the code below continues. For a 120-coin
		// reward it needs 65 ticks of 0.05 s, about 3.25 s, so the counter can still be rising
		// after the 1.5 s wait below.
		StartCoroutine(raiseCoin2(Coin_Total));
		
		// The reward is saved right away with the final total, so it is kept even if the counter
		// animation is cut short.
		PlayerPrefs.SetInt ("nb_coins", Coin_Total);
		
		// Gives the coin animations time to play before the clones are destroyed and the box
		// screen closes.
		yield return new WaitForSeconds (1.5f);
		GlobalGameData.RetryorMenu = 1; 
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		
		titleScreen.GetComponent<titleScreen>().hideCanvasBox();
		
		Destroy(PF_coin0);
		Destroy(PF_coin1);
		Destroy(PF_coin2);
		Destroy(PF_coin3);
		Destroy(PF_coin4);
		Destroy(PF_coin5);
		
		// Menu 3 marks the game-over state. The tutorial prefab found by tag is removed before the
		// game-over coroutine is started.
		GlobalGameData.Menu = 3; 
		Destroy(GameObject.FindGameObjectWithTag("PF_MenuTuto"));
		GameObject MenuGameOver = null;
		MenuGameOver = GameObject.FindGameObjectWithTag ("PF_MenuGameOver");
		// Requires an object tagged PF_MenuGameOver with a GameContentGameOver component. The
		// coroutine is started on this component, not on that object.
		StartCoroutine (MenuGameOver.GetComponent<GameContentGameOver>().GameOver() );
		
		
	}
}
/// <summary>
/// Same sequence as BoxC, using the B-tagged objects; it also calls hideMenuRetry before hiding the
/// box canvas.
/// </summary>
public virtual IEnumerator  BoxB (){
	if(Button_cadeaubox_press==0)
	{
		
		Button_cadeaubox_press = 1;
		GlobalGameData.Menu = -1;
		//proba
		int Random_Prez ;
		int Coin_Amount = 0;
		int Coin_Total ;
		
		Sprite spriteHearts = null;
		Texture Hearts_Image;
		GameObject titleScreen;
		GameObject buttonBoxB = GameObject.FindGameObjectWithTag("BoxB");
		GameObject Cadeau2 = GameObject.FindGameObjectWithTag("Cadeau2");
		
		
		GameObject Coin2 = GameObject.FindGameObjectWithTag("Anim_Coin2");
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().hideStartControl();
		
		
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box2");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box3");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box4");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box5");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box6");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box7");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box8");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box9");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxB.GetComponent<Image>().sprite = spriteHearts;
		
		
		// Random_Prez 1, 2 or 3 gives 20, 60 or 120 coins, as in BoxC.
		Random_Prez = Random.Range(1, 4);
		spriteHearts = new Sprite();
		if(Random_Prez == 1)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x20");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 20;
		}
		if(Random_Prez == 2)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x60");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 60;
		}
		
		if(Random_Prez == 3)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x120");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 120;
		}
		Cadeau2.GetComponent<Image>().sprite = spriteHearts;
		
		int CoinStartposx;
		int CoinStartposy ;
		
		
		// Start position mixes the coin template's x with the gift's y, truncated to int as in
		// BoxC.
		CoinStartposx = (int)Coin2.transform.position.x;
		CoinStartposy = (int)Cadeau2.transform.position.y;
		
		GameObject PF_coin0 = (GameObject)Instantiate(Coin2, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin1 = (GameObject)Instantiate(Coin2, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin2 = (GameObject)Instantiate(Coin2, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin3 = (GameObject)Instantiate(Coin2, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin4 = (GameObject)Instantiate(Coin2, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin5 = (GameObject) Instantiate(Coin2, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		
		GameObject canvas_Upperfloor;
		canvas_Upperfloor = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		
		PF_coin0.transform.parent=canvas_Upperfloor.transform;
		PF_coin0.GetComponent<Animation>().Play("Anim_Coin2",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin1.transform.parent=canvas_Upperfloor.transform;
		PF_coin1.GetComponent<Animation>().Play("Anim_Coin2",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin2.transform.parent=canvas_Upperfloor.transform;
		PF_coin2.GetComponent<Animation>().Play("Anim_Coin2",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin3.transform.parent=canvas_Upperfloor.transform;
		PF_coin3.GetComponent<Animation>().Play("Anim_Coin2",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin4.transform.parent=canvas_Upperfloor.transform;
		PF_coin4.GetComponent<Animation>().Play("Anim_Coin2",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin5.transform.parent=canvas_Upperfloor.transform;
		PF_coin5.GetComponent<Animation>().Play("Anim_Coin2",PlayMode.StopSameLayer);
		
		Coin_Total = GlobalGameData.scoreNbCoins + Coin_Amount  ;
		// Counter animation toward the already-saved total; see raiseCoin2.
		StartCoroutine(raiseCoin2(Coin_Total));
		
		PlayerPrefs.SetInt ("nb_coins", Coin_Total);
		
		yield return new WaitForSeconds (1.5f);
		GlobalGameData.RetryorMenu = 1; 
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().hideMenuRetry ();
		
		titleScreen.GetComponent<titleScreen>().hideCanvasBox();
		
		Destroy(PF_coin0);
		Destroy(PF_coin1);
		Destroy(PF_coin2);
		Destroy(PF_coin3);
		Destroy(PF_coin4);
		Destroy(PF_coin5);
		
		GlobalGameData.Menu = 3; 
		Destroy(GameObject.FindGameObjectWithTag("PF_MenuTuto"));
		GameObject MenuGameOver = null;
		MenuGameOver = GameObject.FindGameObjectWithTag ("PF_MenuGameOver");
		StartCoroutine (MenuGameOver.GetComponent<GameContentGameOver>().GameOver() );
		
		
	}
}

/// <summary>
/// Same sequence as BoxB, using the A-tagged objects. Here the coin clones are destroyed before the
/// title screen panels are hidden.
/// </summary>
public virtual IEnumerator  BoxA (){
	if(Button_cadeaubox_press==0)
	{
		
		Button_cadeaubox_press = 1;
		GlobalGameData.Menu = -1;
		//proba
		int Random_Prez ;
		int Coin_Amount = 0;
		int Coin_Total ;
		
		Sprite spriteHearts = null;
		Texture Hearts_Image;
		GameObject titleScreen;
		GameObject buttonBoxA = GameObject.FindGameObjectWithTag("BoxA");
		GameObject Cadeau1 = GameObject.FindGameObjectWithTag("Cadeau1");
		
		
		GameObject Coin1 = GameObject.FindGameObjectWithTag("Anim_Coin1");
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().hideStartControl();
		
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box2");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box3");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box4");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box5");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box6");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box7");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box8");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		yield return new WaitForSeconds (0.002f);
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/box9");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 236, 179), new Vector2(0.5f, 0.5f));
		buttonBoxA.GetComponent<Image>().sprite = spriteHearts;
		
		
		// Uniform choice among 1, 2 and 3, mapped to 20, 60 or 120 coins.
		Random_Prez = Random.Range(1, 4);
		spriteHearts = new Sprite();
		if(Random_Prez == 1)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x20");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 20;
		}
		if(Random_Prez == 2)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x60");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 60;
		}
		
		if(Random_Prez == 3)
		{
			Hearts_Image = (Texture)Resources.Load("GFX/x120");
			spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 54, 17), new Vector2(0.5f, 0.5f));
			Coin_Amount = 120;
		}
		Cadeau1.GetComponent<Image>().sprite = spriteHearts;
		
		int CoinStartposx;
		int CoinStartposy ;
		
		
		// Coin x comes from the A coin template and y from the gift, as in the other two boxes.
		CoinStartposx = (int)Coin1.transform.position.x;
		CoinStartposy = (int)Cadeau1.transform.position.y;
		
		GameObject PF_coin0 = (GameObject)Instantiate(Coin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin1 = (GameObject)Instantiate(Coin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin2 = (GameObject)Instantiate(Coin1, new Vector3(CoinStartposx, CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin3 = (GameObject)Instantiate(Coin1, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin4 = (GameObject)Instantiate(Coin1, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		GameObject PF_coin5 = (GameObject) Instantiate(Coin1, new Vector3(CoinStartposx , CoinStartposy, 4), Quaternion.Euler(0, 0, 0));
		
		GameObject canvas_Upperfloor;
		canvas_Upperfloor = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		
		PF_coin0.transform.parent=canvas_Upperfloor.transform;
		PF_coin0.GetComponent<Animation>().Play("Anim_Coin1",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin1.transform.parent=canvas_Upperfloor.transform;
		PF_coin1.GetComponent<Animation>().Play("Anim_Coin1",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin2.transform.parent=canvas_Upperfloor.transform;
		PF_coin2.GetComponent<Animation>().Play("Anim_Coin1",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin3.transform.parent=canvas_Upperfloor.transform;
		PF_coin3.GetComponent<Animation>().Play("Anim_Coin1",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin4.transform.parent=canvas_Upperfloor.transform;
		PF_coin4.GetComponent<Animation>().Play("Anim_Coin1",PlayMode.StopSameLayer);
		yield return new WaitForSeconds (0.1f);
		PF_coin5.transform.parent=canvas_Upperfloor.transform;
		PF_coin5.GetComponent<Animation>().Play("Anim_Coin1",PlayMode.StopSameLayer);
		
		Coin_Total = GlobalGameData.scoreNbCoins + Coin_Amount  ;
		StartCoroutine(raiseCoin2(Coin_Total));
		
		PlayerPrefs.SetInt ("nb_coins", Coin_Total);
		
		yield return new WaitForSeconds (1.5f);
		GlobalGameData.RetryorMenu = 1; 
		Destroy(PF_coin0);
		Destroy(PF_coin1);
		Destroy(PF_coin2);
		Destroy(PF_coin3);
		Destroy(PF_coin4);
		Destroy(PF_coin5);
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().hideMenuRetry ();
		titleScreen.GetComponent<titleScreen>().hideCanvasBox();
		Destroy(PF_coin0);
		Destroy(PF_coin1);
		Destroy(PF_coin2);
		Destroy(PF_coin3);
		Destroy(PF_coin4);
		Destroy(PF_coin5);
		
		GlobalGameData.Menu = 3; 
		Destroy(GameObject.FindGameObjectWithTag("PF_MenuTuto"));
		GameObject MenuGameOver = null;
		MenuGameOver = GameObject.FindGameObjectWithTag ("PF_MenuGameOver");
		StartCoroutine (MenuGameOver.GetComponent<GameContentGameOver>().GameOver() );
		
		
	}
}
/// <summary>
/// Animates GlobalGameData.scoreNbCoins up to goal and writes each value to the "Score_Nb_Coins"
/// text. If the count is already at or above goal, the loop never runs and nothing changes.
/// </summary>
public virtual IEnumerator  raiseCoin2 ( int  goal  ){
	while(GlobalGameData.scoreNbCoins < goal) {
		
		// Steps of 2 while more than 10 remain, then steps of 1, so it always lands exactly on
		// goal. For example, from 100 to 120 it goes 100, 102 … 110 in 5 steps, then 10 single
		// steps, 15 ticks in total.
		if (goal-GlobalGameData.scoreNbCoins > 10)
			GlobalGameData.scoreNbCoins += 2;
		else
			GlobalGameData.scoreNbCoins++;
		
		GameObject.FindGameObjectWithTag("Score_Nb_Coins").GetComponent<TextMesh>().text = GlobalGameData.scoreNbCoins.ToString();
		
		// WaitForSeconds uses scaled time, so the counter stops advancing while Time.timeScale is
		// 0.
		yield return new WaitForSeconds(0.05f);
	}
	yield return null;
}
/// <summary>
/// Ignored while GlobalGameData.interrupt is nonzero, which Tuto sets during step 2's half-second
/// animation.
/// </summary>
public virtual void  TutoButton (){
	
	if(GlobalGameData.interrupt == 0)
	{
		tuto_step++;
		StartCoroutine(Tuto ());
	}
}
/// <summary>
/// Each call shows the page for the current tuto_step. A tuto_step above 3 matches no branch and
/// only sets Menu to 10.
/// </summary>
public virtual IEnumerator  Tuto (){
	
	// Menu 10 marks the tutorial state for every step; step 3 sets it back to 0.
	GlobalGameData.Menu = 10;
	Sprite spriteHearts = null;
	Texture Hearts_Image;
	GameObject buttonTuto = GameObject.FindGameObjectWithTag("Box_Tuto");
	GameObject TutoHeart = GameObject.FindGameObjectWithTag("Tuto_Heart");
	int Receptacle_Bank ;
	int Heart_Bank ;
	
	// Reads the heart counts once per call; PlayerPrefs.GetInt returns 0 for a missing key. Only
	// step 3 uses these values.
	Heart_Bank = PlayerPrefs.GetInt("coeurs"); 
	Receptacle_Bank = PlayerPrefs.GetInt("hearts"); 
	
	GameObject titleScreen;
	titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
	GameObject heroObjectTuto = GameObject.FindGameObjectWithTag("Hero");
	if(tuto_step == 0)
	{
		// Moves the hero 12 units along z for the tutorial; step 3 subtracts the same 12 to put it
		// back.
		Vector3 heroPosition = heroObjectTuto.transform.position;
		heroPosition.z = heroObjectTuto.transform.position.z+12;
		heroObjectTuto.transform.position = heroPosition;
		GlobalGameData.gameState = 3;
		// This wait has to come before the pause: with Time.timeScale at 0 a WaitForSeconds would
		// never finish.
		yield return new WaitForSeconds (0.2f);
		// Freezes the game while the tutorial page is shown; steps 2 and 3 restore
		// GlobalGameData.timeScale.
		Time.timeScale = 0;
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		titleScreen.GetComponent<titleScreen>().displayTuto();
		GlobalGameData.interrupt = 0;
	}
	
	if(tuto_step == 1)
	{
		// Sets interrupt and clears it again in the same call with no yield in between, so
		// TutoButton never sees it as 1 during this step.
		GlobalGameData.interrupt = 1;
		spriteHearts = new Sprite();
		// Replaces the tutorial page with tuto3, cut as a 492x246 sprite, and shows the heart
		// overlay.
		Hearts_Image = (Texture)Resources.Load("GFX/Coeurs/tuto3");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 492, 246), new Vector2(0.5f, 0.5f));
		buttonTuto.GetComponent<Image>().sprite = spriteHearts;
		titleScreen.GetComponent<titleScreen>().displayTutoHeart();
		GlobalGameData.interrupt = 0;
	}
	// Unpauses only long enough to play the heart animation, then pauses again and shows page
	// tuto4.
	if(tuto_step == 2)
	{
		// Stays 1 across the 0.5 s yield, so button presses during the animation are dropped.
		GlobalGameData.interrupt = 1;
		
		Time.timeScale = GlobalGameData.timeScale;
		TutoHeart.GetComponent<Animation>().Play("Anim_TutoHeart",PlayMode.StopSameLayer);
		// Runs in scaled time, which is why timeScale was restored just above.
		yield return new WaitForSeconds (0.5f);
		
		Time.timeScale = 0;
		
		
		
		spriteHearts = new Sprite();
		Hearts_Image = (Texture)Resources.Load("GFX/Coeurs/tuto4");
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 492, 246), new Vector2(0.5f, 0.5f));
		buttonTuto.GetComponent<Image>().sprite = spriteHearts;
		GlobalGameData.interrupt = 0;
	}
	
	// Closes the tutorial: hides its panels, resumes time, refreshes the HUD heart sprites and
	// puts the hero back.
	if(tuto_step == 3)
	{
		GlobalGameData.interrupt = 1;
		titleScreen.GetComponent<titleScreen>().hideTuto();
		GlobalGameData.interrupt = 0;
		// Resumes at the game's stored time scale rather than at 1.
		Time.timeScale = GlobalGameData.timeScale;
		
		// Writes back the same "hearts" value read at the start of this call. If the key was
		// missing, this stores 0.
		PlayerPrefs.SetInt ("hearts", Receptacle_Bank);
		
		
		spriteHearts = new Sprite();
		// The sprite path is built from the stored count; for example, Heart_Bank 3 loads
		// "GFX/Coeurs/coeur3". That resource has to exist and be at least 512x111.
		Hearts_Image = (Texture)Resources.Load("GFX/Coeurs/coeur"+Heart_Bank);
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 512, 111), new Vector2(0.5f, 0.5f));
		GameObject Heart_HUD = (GameObject)GameObject.FindGameObjectWithTag("Heart_Counter");
		Heart_HUD.GetComponent<Image>().sprite = spriteHearts;
		
		spriteHearts = new Sprite();
		// Same pattern for the receptacle counter; for example, Receptacle_Bank 2 loads
		// "GFX/Coeurs/recep2".
		Hearts_Image = (Texture)Resources.Load("GFX/Coeurs/recep"+Receptacle_Bank);
		spriteHearts = Sprite.Create((Texture2D)Hearts_Image, new Rect(0, 0, 512, 111), new Vector2(0.5f, 0.5f));
		GameObject Recep_Counter = (GameObject)GameObject.FindGameObjectWithTag("Recep_Counter");
		Recep_Counter.GetComponent<Image>().sprite = spriteHearts;
		
		
		titleScreen.GetComponent<titleScreen>().hideTutoHeart();
		titleScreen = GameObject.FindGameObjectWithTag("CanvasUpperfloor");
		// Subtracts the 12 units added in step 0. This only gives the original position if step 0
		// ran on the same hero.
		Vector3 heroPositionBack = heroObjectTuto.transform.position;
		heroPositionBack.z = heroObjectTuto.transform.position.z-12;
		heroObjectTuto.transform.position = heroPositionBack;
		// Menu 0 and gameState 1 return control to normal play; step 0 had set gameState to 3. The
		// tutorial prefab is then destroyed.
		GlobalGameData.Menu = 0;
		GlobalGameData.gameState = 1;
		Destroy(GameObject.FindGameObjectWithTag("PF_MenuTuto"));
	}
	
}
public virtual void  Main (){}
}
