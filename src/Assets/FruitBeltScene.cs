/*
 * Runs a belt scene in which four items ride in on a shared parent and the player presses four
 * lever buttons to drop a part onto each. Once all four are done, the items ride off. The round
 * plays twice, then a next button appears. Steps are chained through iTween oncomplete callbacks
 * that name methods of this component as strings, so those names must match. counter counts
 * finished drops in a round, and endscenecounter counts rounds.
 */
using UnityEngine;

public class FruitBeltScene : MonoBehaviour {
	
	int counter;
	int endscenecounter;

	// Use this for initialization
	void Start () {
	
		endscenecounter = 0;
		counter = 0;

		// Levers start disabled, with hidden arrows and caps; liverbtn enables them after the
		// items arrive.
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("liver"+i).GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("cap"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}

		// The fruit sprite on f1 to f4 comes from the earlier selection; values outside 1 to 5
		// change nothing.
		if(FruitSelection.selectcounter == 1)
		{
			for(int i=1;i<=4;i++)
			{GameObject.Find("f"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("apple "));}
		}
		
		
		if(FruitSelection.selectcounter == 2)
		{
			
			for(int i=1;i<=4;i++)
			{GameObject.Find("f"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("blue barry"));}
		}
		
		
		if(FruitSelection.selectcounter == 3)
		{
			
			for(int i=1;i<=4;i++)
			{GameObject.Find("f"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes colour"));}
		}
		
		
		if(FruitSelection.selectcounter == 4)
		{
			
			for(int i=1;i<=4;i++)
			{GameObject.Find("f"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange colour"));}
		}
		
		
		if(FruitSelection.selectcounter == 5)
		{
			
			for(int i=1;i<=4;i++)
			{GameObject.Find("f"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach colour"));}
		}
		
		
		

		startscene();
		
	}
	
	void startscene()
	{

		// Moves all four items in together by tweening bottleparent for four seconds; liverbtn
		// runs on arrival.
		iTween.MoveTo(GameObject.Find("bottleparent"),iTween.Hash("x",-0.5f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn","oncompletetarget",this.gameObject));
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
			
		for(int i=1;i<=5;i++)
		{

			GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Play();
		}
	}

	void liverbtn()
	{
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("liver"+i).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}

		for(int i=1;i<=5;i++)
		{GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Stop();}
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();

		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();

	}

	/// <summary>
	/// Handles one lever press, num 1 to 4. It disables that lever so each lever counts once per
	/// round, spins it and drops d+num with a bounce. oncompleteparams passes num on to parstop.
	/// </summary>
	void liver(int num)
	{



		GameObject.Find("liver"+num).GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Arrow"+num).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

		iTween.RotateTo(GameObject.Find("liver"+num),iTween.Hash("z",-1080f,"speed",300f,"easeType",iTween.EaseType.linear));
		

		iTween.MoveTo(GameObject.Find("d"+num),iTween.Hash("y",0.35f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncompleteparams",num,"oncomplete","parstop","oncompletetarget",this.gameObject));
		

		
		
	}

	void parstop(int num)
	{
		// Lifts d+num back up after half a second and shows its cap; itemsmove runs once the part
		// is up.
		iTween.MoveTo(GameObject.Find("d"+num),iTween.Hash("y",1.549574f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","itemsmove","oncompletetarget",this.gameObject));
		GameObject.Find("cap"+num).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}



	void itemsmove()
	{
		counter ++;
		// Only the fourth finished drop sends the items off, and counter resets to 0 for the next
		// round.
		if(counter==4)
		{

			iTween.MoveTo(GameObject.Find("bottleparent"),iTween.Hash("x",8.59f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","resetscene","oncompletetarget",this.gameObject));
			GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
			
			for(int i=1;i<=5;i++)
			{
				
				GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Play();
			}


			counter = 0;
		}
	}

	void resetscene()
	{
		// The first call moves bottleparent back to x -8.66, hides the caps and starts a second
		// round; any later call ends the scene.
		endscenecounter++;
		
		if(endscenecounter == 1)
		{
			GameObject.Find("bottleparent").transform.localPosition = new Vector2(-8.66f, 0);
			
			
			for(int i=1;i<=4;i++)
			{
				
				GameObject.Find("cap"+i).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				startscene();
			}
		}
		else
		{
			endscene();
		}
	}

	public void endscene()
	{
		
		// Bounces in the next button, then stops the belt animations and plays the particles and
		// sounds.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.9f,"y",-1.2f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		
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
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}
	
	void next()
	{
		// Loads Scene9 through the legacy Application.LoadLevel API.
		Application.LoadLevel("Scene9");
	}
	

	
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
