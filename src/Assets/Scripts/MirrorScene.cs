/*
 * Runs the conveyor belt scene. fruitparent carries the 24 fruit in over 4 seconds, and the first
 * four are then made draggable. Start picks the sprites for FruitSelection.selectcounter and
 * always pans the camera. iTween callbacks then call fruitDg, which stops the belt animators and
 * fruitparent. backscript pans the camera, and mirrorbtn removes the four special fruit and gives
 * the other twenty box colliders. The public beltaniplay resumes the belt, and its move ends in
 * endscene, which shows the "next" button and the effects. Each step finds its objects by name
 * with GameObject.Find.
 */
using UnityEngine;

public class MirrorScene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Starts the 4 second belt run of fruitparent to x 6.11, which ends in fruitDg. It is
		// issued for every selectcounter value.
		iTween.MoveTo(GameObject.Find("fruitparent"),iTween.Hash("x",6.11f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","fruitDg","oncompletetarget",this.gameObject));		
				
		if(FruitSelection.selectcounter==1){
			// All 24 fruit get the base sprite first. The loop below then overwrites fruit1 to
			// fruit4 with a second sprite, and those four are the ones fruitDg makes draggable.
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Vector Smart Object copy 13"));
			}

			// The start position of -4.97 is set only for choices 1 and 3. For other choices
			// fruitparent starts where the scene placed it.
			GameObject.Find("fruitparent").transform.localPosition = new Vector2(-4.97f,0f);
			
			for(int i=1;i<=4 ;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("apple"));
			}

		}

		if(FruitSelection.selectcounter==2){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluebarry"));			
			}

			iTween.MoveTo(GameObject.Find("fruitparent"),iTween.Hash("x",6.11f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","fruitDg","oncompletetarget",this.gameObject));		
			
			for(int i=1;i<=4 ;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluebarry 1"));
			}

		}

		if(FruitSelection.selectcounter==3){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes"));
			}

			GameObject.Find("fruitparent").transform.localPosition = new Vector2(-4.97f,-0.08f);
			
			iTween.MoveTo(GameObject.Find("fruitparent"),iTween.Hash("x",6.11f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","fruitDg","oncompletetarget",this.gameObject));		
			
			for(int i=1;i<=4 ;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Curves 2"));				
			}

			// For choice 3 only, fruit5 to fruit24 are turned to 303.52 degrees, while the four
			// special fruit keep their rotation.
			for(int i=5;i<=24 ;i++){
				GameObject.Find("fruit"+i).transform.localRotation=Quaternion.Euler(0,0,303.52f);
			}

		}

		if(FruitSelection.selectcounter==4){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange"));
			}

			iTween.MoveTo(GameObject.Find("fruitparent"),iTween.Hash("x",6.11f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","fruitDg","oncompletetarget",this.gameObject));		
			
			for(int i=1;i<=4 ;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange 1"));				
			}
		}

		if(FruitSelection.selectcounter==5){
			for(int i=1;i<=24;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach"));
			}

			iTween.MoveTo(GameObject.Find("fruitparent"),iTween.Hash("x",6.11f,"y",0f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","fruitDg","oncompletetarget",this.gameObject));		
			
			for(int i=1;i<=4 ;i++){
				GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit"+i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach 1"));
			}

		}
		
		// The camera pans to x 3.91 over 3 seconds after a 1 second delay, whatever fruit was
		// chosen.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",3.91f,"y",0f,"time",3f,"delay",1f,"easetype",iTween.EaseType.linear));	
	}

	/// <summary>
	/// Stops the belt animation, the five a1 to a5 animators and any iTween on fruitparent, leaving
	/// the fruit where they are. fruitDg calls it when the belt run ends.
	/// </summary>
	public void beltanistop(){
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
	
		for(int i=1;i<=5;i++){
			GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Stop();
		}

	   iTween.Stop(GameObject.Find("fruitparent"));
	}

	public void beltaniplay(){
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
		
		for(int i=1;i<=5;i++){
			GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Play();
		}

		// With a speed of 1 instead of a time, iTween works out the duration from the distance
		// still to go, so from x 6.11 to x 14 the trip takes about 7.9 seconds before endscene.
		iTween.MoveTo(GameObject.Find("fruitparent"),iTween.Hash("x",14f,"y",0f,"speed",1f,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
		
	}

	private void fruitDg(){
		beltanistop();

		for(int i=1;i<=4;i++){
			GameObject.Find("fruit"+i).AddComponent<Draggable>();
			GameObject.Find("fruit"+i).AddComponent<jellyeffect>();
			// Keeps the width and height of each BoxCollider but sets its depth to 2.
			GameObject.Find("fruit"+i).GetComponent<BoxCollider>().size = new Vector3(GameObject.Find("fruit"+i).GetComponent<BoxCollider>().size.x,GameObject.Find("fruit"+i).GetComponent<BoxCollider>().size.y,2);
		}

		// With int arguments Random.Range excludes 15, so one of random1 to random14 plays.
		GameObject.Find("random"+UnityEngine.Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}

	void machineopen(){
		// machineopen and machineclose move "mirror" in local space between y 1.098 and y
		// 0.5131352 in 0.3 seconds, with x unchanged.
		iTween.MoveTo(GameObject.Find("mirror"),iTween.Hash("x",-0.915844f,"y",1.098f,"islocal",true,"time",0.3f,"easetype",iTween.EaseType.linear));
	}
	
	
	void machineclose(){
		iTween.MoveTo(GameObject.Find("mirror"),iTween.Hash("x",-0.915844f,"y",0.5131352f,"islocal",true,"time",0.3f,"easetype",iTween.EaseType.linear));
	}

	public void backscript(){
		// The camera pans to x 9.2 over 2 seconds and then calls mirrorbtn.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.2f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","mirrorbtn","oncompletetarget",this.gameObject));	
	}

	private void mirrorbtn(){
		// Arrow2 loops to its local target every second and is made fully opaque.
		iTween.MoveTo(GameObject.Find("Arrow2"),iTween.Hash("x",7.660777f,"y",-1.09f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);

		GameObject.Find("mirror").AddComponent<mirrordg>();
		// Making mirrorcol1 a trigger lets colliders pass through it while it still reports
		// contacts.
		GameObject.Find("mirrorcol1").GetComponent<BoxCollider>().isTrigger=true;

		for(int i=1;i<=4;i++){
			// The four draggable fruit are destroyed here, and the twenty remaining fruit each get
			// a new 0.3 by 0.29 by 1 BoxCollider.
			Destroy(GameObject.Find("fruit"+i));
		}

		for(int i=5;i<=24;i++){
			GameObject.Find("fruit"+i).AddComponent<BoxCollider>();
			GameObject.Find("fruit"+i).GetComponent<BoxCollider>().size = new Vector3(0.3f,0.29f,1f);
		}
	}

	public void endscene(){
		// The "next" button bounces into place over 1 second and then calls nexteffect.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",12.4f,"y",-0.21f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));

		for(int i=1;i<=4;i++){
			GameObject.Find("endpar"+i).GetComponent<ParticleSystem>().Play();
		}

		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();

		// endscene stops the belt animators because the fruitparent move that called it has
		// finished.
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
		
		for(int i=1;i<=5;i++){
			GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Stop();
		}
	}

	void nexteffect(){
		GameObject.Find("next").AddComponent<LeftArrowEffect>();
		// An ad is shown as soon as the "next" button has its effect.
		TsAdsManager.ShowUnityAd();
	}

	void next(){
		// Application.LoadLevel loads by name, so "Scene6" must be listed in the build settings.
		Application.LoadLevel("Scene6");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
