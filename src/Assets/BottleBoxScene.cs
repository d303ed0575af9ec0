/*
 * Runs a packing sequence in which three bottles in turn ride a belt into an open box, then a
 * truck carries the closed box away. The whole cycle plays twice before a next button appears.
 * Each stage is chained through iTween oncomplete callbacks that name methods of this component as
 * strings, so those method names must stay in step with the strings. The counters track which
 * bottle is current, how many bottles are packed, whether the truck wheels were started, and how
 * many boxes were shipped. backscene and movebox are public, so they can be called from elsewhere
 * to advance the sequence.
 */
using UnityEngine;

public class BottleBoxScene : MonoBehaviour {

	/// <summary>
	/// Number used in the current bottle, cap and fruit object names; it starts at 1 and rises by
	/// one per packed bottle. Being static, its value is shared and outlives a scene load until
	/// Start resets it.
	/// </summary>
	public static int counter;
	/// <summary>
	/// Bottles packed into the current box; at 3 the box button is enabled.
	/// </summary>
	int boxcounter;
	/// <summary>
	/// Counts box-button presses; wheel spin and truck sound start only on the first.
	/// </summary>
	int tyrecounter;
	/// <summary>
	/// Boxes shipped; 1 restarts the cycle, 2 ends the scene.
	/// </summary>
	int endgamecounter;

	// Use this for initialization
	void Start () {

		tyrecounter = 0;
		endgamecounter = 0;
		GameObject.Find("box").GetComponent<tk2dButton>().enabled = false;
		counter = 1;
		boxcounter = 0;

		for(int i=1;i<=3;i++)
		{
			// Hint, c and s sprites start fully transparent, and boxbtn makes them transparent
			// again.
			GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("c"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("s"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		// Picks the fruit sprite for f1 and s1 to s3 from the earlier selection; a value outside 1
		// to 5 leaves the sprites as authored.
		if(FruitSelection.selectcounter == 1)
		{
			GameObject.Find("f1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("apple "));

			for(int i=1;i<=3;i++)
			{GameObject.Find("s"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("apple "));}
		}
		
		
		if(FruitSelection.selectcounter == 2)
		{

			GameObject.Find("f1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("blue barry"));

			for(int i=1;i<=3;i++)
			{GameObject.Find("s"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("blue barry"));}
		}
		
	
		if(FruitSelection.selectcounter == 3)
		{

			GameObject.Find("f1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes colour"));

			for(int i=1;i<=3;i++)
			{GameObject.Find("s"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes colour"));}
		}
		
		
		if(FruitSelection.selectcounter == 4)
		{

			GameObject.Find("f1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange colour"));

			for(int i=1;i<=3;i++)
			{GameObject.Find("s"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange colour"));}
		}
		
		
		if(FruitSelection.selectcounter == 5)
		{

			GameObject.Find("f1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach colour"));

			for(int i=1;i<=3;i++)
			{GameObject.Find("s"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach colour"));}
		}

		startscene();
	}

	/// <summary>
	/// Stops the belt animation together with its five a1 to a5 animators; beltaniplay is its
	/// counterpart.
	/// </summary>
	public void beltanistop()
	{GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
		
		for(int i=1;i<=5;i++)
		{GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Stop();}
	}

	public void beltaniplay()
	{	GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
		
		for(int i=1;i<=5;i++)
		{GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Play();}
	}

	void startscene()
	{
		// Drops the box into place with a one-second bounce, then bottlein brings the first
		// bottle.
		iTween.MoveTo(GameObject.Find("box"),iTween.Hash("x",2.223139f,"y",-2.352728f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","bottlein","oncompletetarget",this.gameObject));
	}


	void bottlein()
	{
		// Moves whichever object is named bottle+counter along the belt for three seconds while
		// the belt animates; bottleDg runs on arrival.
		iTween.MoveTo(GameObject.Find("bottle"+counter),iTween.Hash("x",-2.88f,"y",-1.597097f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","bottleDg","oncompletetarget",this.gameObject));
		beltaniplay();

	}

	void bottleDg()
	{
		// The bottle becomes draggable only on arrival, so it cannot be dragged while still
		// moving.
		GameObject.Find("bottle"+counter).AddComponent<Draggable>();
		GameObject.Find("bottle"+counter).AddComponent<jellyeffect>();
		beltanistop();


		GameObject.Find("boxclose").transform.parent = GameObject.Find("Scene9").transform;
		// Random.Range with ints excludes the upper bound, so one of random1 to random14 plays.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Advances to the next bottle. The current bottle, cap and fruit objects are renamed to the
	/// next number before counter rises, so every later lookup by name+counter finds the renamed
	/// objects. Example: with counter 1, bottle1 becomes bottle2 and counter becomes 2. bottle2
	/// then gets sorting order 5, above fruit at 4 and below cap at 6.
	/// </summary>
	public void backscene()
	{
		GameObject.Find("bottle"+counter).transform.name = "bottle"+(counter+1);
		GameObject.Find("cap"+counter).transform.name = "cap"+(counter+1);
		GameObject.Find("f"+counter).transform.name = "f"+(counter+1);

		counter ++;

		GameObject.Find("cap"+counter).GetComponent<tk2dSprite>().SortingOrder=6;
		GameObject.Find("f"+counter).GetComponent<tk2dSprite>().SortingOrder=4;
		GameObject.Find("bottle"+counter).GetComponent<tk2dSprite>().SortingOrder=5;


		boxcounter++;

		// boxcounter values 1 and 2 bring another bottle, and the third call opens the box button.
		// Each box therefore holds three bottles, and counter ends at 4.
		if(boxcounter<=2)
		{bottlein();}
		else
		{

			GameObject.Find("box").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();

		}

	}

	/// <summary>
	/// Handles the box press. It disables the button first so the press cannot fire twice, lifts
	/// the box out of view and hides the hints. It then pans the camera right after 0.5 seconds and
	/// sends the truck in after 1 second, with truckstop on arrival.
	/// </summary>
	void boxbtn()
	{

		GameObject.Find("box").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("box").transform.localPosition = new Vector2(2.223139f,5.18f);

		for(int i=1;i<=3;i++)
		{
			GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("c"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("s"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}

		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.87f,"y",0f,"time",3f,"delay",0.5f,"easetype",iTween.EaseType.linear));

		GameObject.Find("boxclose").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",10.66366f,"y",-0.64f,"time",2f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","truckstop","oncompletetarget",this.gameObject));

		tyrecounter++;
		// The wheel spin loops until truckstop stops it; only the first press starts it and the
		// sound.
		if(tyrecounter == 1)
		{
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
		}

	}

	void truckstop()
	{

		iTween.Stop(GameObject.Find("t1"));
		// The closed box becomes draggable, and gets a larger collider, only once the truck has
		// stopped.
		GameObject.Find("boxclose").AddComponent<Draggable>();
		GameObject.Find("boxclose").AddComponent<jellyeffect>();
		GameObject.Find("boxclose").GetComponent<BoxCollider>().size = new Vector3(3.99f,2.13f,10);

		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();

	}

	public void movebox()
	{
		// Slides the closed box to the truck with an ease-in-back motion, then resetscene runs.
		iTween.MoveTo(GameObject.Find("boxclose"),iTween.Hash("x",9.16f,"y",0.4023649f,"time",1f,"easetype",iTween.EaseType.easeInBack,"oncomplete","resetscene","oncompletetarget",this.gameObject));
	}


	void resetscene()
	{
		// Returns the closed box to its packing spot and hides it so it can serve the next box.
		GameObject.Find("boxclose").transform.localPosition = new Vector2(2.223139f,-2.092728f);
		GameObject.Find("boxclose").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		endgamecounter++;
		
		// After the first box, the camera pans back and startscene runs again. The objects are
		// renamed back to number 1 at once, and counter and boxcounter reset, so the next cycle
		// repeats bottles 1 to 3. Example: counter 4 renames bottle4, cap4 and f4 to bottle1, cap1
		// and f1.
		if(endgamecounter == 1)
		{

			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","startscene","oncompletetarget",this.gameObject));

			GameObject.Find("bottle"+counter).transform.name = "bottle1";
			GameObject.Find("cap"+counter).transform.name = "cap1";
			GameObject.Find("f"+counter).transform.name = "f1";
			
			
			boxcounter=0;
			counter = 1;

		}

		// After the second box, the truck drives off with its wheels spinning the other way, and
		// endscene runs when it arrives.
		if(endgamecounter == 2)
		{
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",19.64f,"y",-0.64f,"time",2f,"delay",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
		
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
		}


	}


	/// <summary>
	/// Finishes the scene: bounces in the next button, stops the truck sound and belt animations,
	/// and starts four particle systems and two sounds.
	/// </summary>
	void endscene()
	{

		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",8.94f,"y",0.35f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));

		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();

		for(int i=1;i<=5;i++)
		{GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Stop();}
		
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
		
		for(int i=1;i<=4;i++)
		{GameObject.Find("endpar"+i).GetComponent<ParticleSystem>().Play();}

		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
	
	void nexteffect()
	{
		// LeftArrowEffect is added only after the next button has landed.
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next()
	{
		// Loads Scene10 through the legacy Application.LoadLevel API.
		Application.LoadLevel("Scene10");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
