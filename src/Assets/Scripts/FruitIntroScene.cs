/*
 * Runs the loading scene, where the chosen fruit are dropped into a truck that then drives away.
 * Start skins the 24 fruit for FruitSelection.selectcounter, gives each one a collider, and drives
 * the truck in. iTween callbacks then drop in a text, shrink it and start dropscript and a wobble
 * on every fruit. Each fruit is later passed to the public fuitscounter by name. When the static
 * counter equals 24, the truck leaves, the fruit are parented to "front", and endscene shows the
 * "next" button and the effects.
 */
using System;
using UnityEngine;

public class FruitIntroScene : MonoBehaviour
{
	/// <summary>
	/// Shared between instances and scene loads. Start resets it to 0, fuitscounter compares it
	/// with 24, and nothing in this class increases it.
	/// </summary>
	public static int counter;
	/// <summary>
	/// Set in the Inspector and shared by every fruit collider that Start adds.
	/// </summary>
	public PhysicsMaterial2D fruitsmaterial;

	// Use this for initialization
	void Start ()
	{
		TsAdsManager.InitializeAdmobInterstitial();

		// For each choice, every fruit gets a new CircleCollider2D that uses fruitsmaterial, with
		// a radius tuned to the sprite. Choices 1 and 4 also get an offset. "bail" is shown only
		// for choice 3 and hidden for the others, and the same color is written on each of the 24
		// passes.
		if(FruitSelection.selectcounter==1){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Vector Smart Object copy 13"));
				GameObject.Find("fruit"+i).AddComponent<CircleCollider2D>();
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().sharedMaterial = fruitsmaterial;
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.1505385f;
				GameObject.Find("bail").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().offset = new Vector2(0.02f,-0.11f);
			}
		}

		if(FruitSelection.selectcounter==2){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluebarry"));
				GameObject.Find("fruit"+i).AddComponent<CircleCollider2D>();
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().sharedMaterial = fruitsmaterial;
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.12f;
				GameObject.Find("bail").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				
			}
		}
		
		if(FruitSelection.selectcounter==3){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes"));
				GameObject.Find("fruit"+i).AddComponent<CircleCollider2D>();
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().sharedMaterial = fruitsmaterial;
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.15f;
				GameObject.Find("bail").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
				
			}
		}
		
		if(FruitSelection.selectcounter==4){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange"));
				GameObject.Find("fruit"+i).AddComponent<CircleCollider2D>();
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().sharedMaterial = fruitsmaterial;
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.1521361f;
				GameObject.Find("bail").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().offset = new Vector2(-0.03f,-0.12f);
				
			}
		}
		
		if(FruitSelection.selectcounter==5){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach"));
				GameObject.Find("fruit"+i).AddComponent<CircleCollider2D>();
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().sharedMaterial = fruitsmaterial;
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.1426478f;
				GameObject.Find("bail").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				
			}
		}

		// The count restarts at zero on each load, so the test against 24 in fuitscounter needs a
		// fresh set of 24 reports.
		counter=0;
	
		// The truck reaches (-0.64, -0.8) in 3 seconds and calls stoptruck. Until then the wheels
		// t1 and t2 loop toward -1080 degrees.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-0.64f,"y",-0.8f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","stoptruck","oncompletetarget",this.gameObject));
		
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
	}

	void stoptruck(){
	    iTween.Stop(GameObject.Find("t2"));
		iTween.Stop(GameObject.Find("t1"));
	
		// The text bounces in over 1 second and then calls textout. textout waits 2 seconds and
		// shrinks it to zero over 1 second before startfruitsscript. Counting the 3 second drive,
		// the fruit become active about 7 seconds after Start.
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("x",0f,"y",0.86f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","textout","oncompletetarget",this.gameObject));
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
	}

	void textout(){
	   iTween.ScaleTo(GameObject.Find("text"),iTween.Hash("x",0f,"y",0f,"time",1f,"delay",2f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","startfruitsscript","oncompletetarget",this.gameObject));
	}

	void startfruitsscript(){

		// With int arguments Random.Range excludes 15, so one of random1 to random14 plays.
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();

		for(int i=1;i<=24;i++){
			// A ping-pong rotation to 10 degrees makes each fruit wobble until fuitscounter stops
			// it.
			iTween.RotateTo(GameObject.Find("fruit"+i),iTween.Hash("z",10f,"loopType",iTween.LoopType.pingPong,"time",1f,"easeType",iTween.EaseType.linear));
			GameObject.Find("fruit"+i).AddComponent<dropscript>();
		}
	}

	public void fuitscounter(string name){
		// Removing dropscript first stops the same fruit from being handled again.
		Destroy(GameObject.Find(name).GetComponent<dropscript>());
		iTween.Stop(GameObject.Find(name));
		// Resetting the rotation to zero after stopping the wobble makes the -1080 spin a full
		// three turns from a known angle.
		GameObject.Find(name).transform.localRotation=Quaternion.Euler(0,0,0);
		iTween.RotateTo(GameObject.Find(name),iTween.Hash("z",-1080f,"speed",300f,"easeType",iTween.EaseType.linear));

		// The truck leaves only when counter is exactly 24. Reports before that only spin the
		// fruit.
		if(counter==24){
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",9.1f,"y",-0.8f,"time",3f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
			// The wheel spins use the same 1 second delay as the truck move, so they start
			// together.
			iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",-1080f,"delay",1f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",-1080f,"delay",1f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
			
			GameObject.Find("trucksound").GetComponent<AudioSource>().Play();

			// One second later, as the truck starts moving, every fruit becomes a child of
			// "front", so it follows that object's transform from then on.
			Invoke("changeparents",1f);
		}
	}

	void endscene(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.14f,"y",-0.24f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		
		for(int i=1;i<=4;i++){
			GameObject.Find("endpar"+i).GetComponent<ParticleSystem>().Play();
		}

		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		// Stopping the truck sound here ends the loop that started when the truck left.
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
	}

	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}

	void next(){
		// Application.LoadLevel loads by name, so "Scene4" must be listed in the build settings.
		Application.LoadLevel("Scene4");
	}

	void changeparents(){

		for(int i=1;i<=24;i++){
			GameObject.Find("fruit"+i).transform.parent = GameObject.Find("front").transform;	
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
