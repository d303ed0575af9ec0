/*
 * Runs the truck unloading scene for the fruit chosen in FruitSelection.selectcounter. Start skins
 * the 24 fruit, drives the truck in and spins its wheels. iTween "oncomplete" messages then chain
 * the steps: tapfront enables the "front" button, frontbtn tilts it, addgravity lets the fruit
 * fall and pans the camera, and endscene brings in the "next" button and the effects. Every frame,
 * Update pushes the fruit to the right. Each step finds its objects by name with GameObject.Find,
 * so renaming a scene object or any of these methods breaks the chain.
 */
using System;
using UnityEngine;

public class FruitDropScene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{		
		// Each selectcounter value from 1 to 5 sets one sprite on all 24 fruit and a collider
		// radius: 0.15 for choice 3 and 0.12 for the others. Any other value leaves the sprites
		// and radii as they were placed in the scene.
		if(FruitSelection.selectcounter==1){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Vector Smart Object copy 13"));
				 GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.12f;
			}
		}
		
		if(FruitSelection.selectcounter==2){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluebarry"));
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.12f;
			}
		}
		
		if(FruitSelection.selectcounter==3){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes"));
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.15f;
			}
		}
		
		if(FruitSelection.selectcounter==4){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange"));
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.12f;
			}
		}
		
		if(FruitSelection.selectcounter==5){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach"));
				GameObject.Find("fruit"+i).GetComponent<CircleCollider2D>().radius=0.12f;
			}
		}
		
		// iTween calls the "oncomplete" method on the "oncompletetarget" object by message, so
		// tapfront runs after the 3 second drive even though it is private.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-0.37f,"y",-1.650269f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","tapfront","oncompletetarget",this.gameObject));
		
		iTween.RotateTo(GameObject.Find("t2"),iTween.Hash("z",1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("t1"),iTween.Hash("z",1080f,"loopType",iTween.LoopType.loop,"speed",300f,"easeType",iTween.EaseType.linear));
		
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();

		// The button stays disabled until tapfront runs when the truck arrives, 3 seconds later.
		GameObject.Find("front").GetComponent<tk2dButton>().enabled = false;
	}

	private void tapfront(){
		iTween.Stop(GameObject.Find("t2"));
		iTween.Stop(GameObject.Find("t1"));

		GameObject.Find("front").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		// With int arguments Random.Range excludes the upper bound, so this plays one of random1
		// through random14.
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void frontbtn(){
		// Disabling the button and hiding Arrow1 first stops the button being used again while the
		// 1 second tilt to 24 degrees plays.
		GameObject.Find("front").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);

		iTween.RotateTo(GameObject.Find("front"),iTween.Hash("z",24f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","addgravity","oncompletetarget",this.gameObject));
		

	}

	void addgravity(){
	
		 for(int i=1;i<=24;i++){
			// Clearing all constraints and then setting FreezeRotation leaves position free and
			// rotation locked, so each fruit can move but cannot spin.
			GameObject.Find("fruit"+i).GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
			GameObject.Find("fruit"+i).GetComponent<Rigidbody2D>().constraints=RigidbodyConstraints2D.FreezeRotation ;
		}
		 // The 2 second delay lets the fruit drop before the camera pans to x 8.37 over 3 seconds
		 // and then calls endscene.
		 iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",8.37f,"y",0f,"time",3f,"delay",2f,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
	}

	void endscene(){
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",12.4f,"y",-1.23f,"time",1f,"delay",3f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));
		// The 3 second Invoke matches the 3 second delay on the "next" move, so the particles and
		// the two sounds start as the button begins to slide in.
		Invoke("particlesplay",3f);
	}

	void particlesplay(){		
		for(int i=1;i<=4;i++){
			GameObject.Find("endpar"+i).GetComponent<ParticleSystem>().Play();
		}

		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
		
	}

	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}

	void next(){
		Application.LoadLevel("Scene5");
	}

	// Update is called once per frame
	void Update ()
	{
		// Every frame adds a rightward force of 1.2 to fruit1 through fruit20 only, so fruit21 to
		// fruit24 get no push.
		for(int i=1;i<=20;i++){
			GameObject.Find("fruit"+i).GetComponent<Rigidbody2D>().AddForce(Vector2.right*1.2f);
		}
	}
}
