/*
 * Runs a bottle-filling step whose sprites and particle tints come from
 * FruitSelection.selectcounter. Start hides and disables the four levers, skins the scene, then
 * startscene slides the bottle row in while the belt animates. Each lever tap runs liver, whose
 * mask tween calls parstop, and the fourth parstop sends the row out to resetscene. resetscene
 * runs one more batch, then calls endscene. The steps are chained by iTween oncomplete strings
 * that name methods on this object, so renaming a callback silently breaks the chain.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using tk2dUI;

public class FruitColorScene : MonoBehaviour
{
	/// <summary>
	/// counter counts finished fills in the current batch and goes back to 0 after the fourth.
	/// endscenecounter counts slide-outs, which decides between a second batch and the end.
	/// </summary>
	int counter,endscenecounter;
	void Start()
	{
		endscenecounter = 0;
		counter = 0;
		// The levers stay disabled and their arrows fully transparent until liverbtn runs, so
		// nothing can be tapped while the row is moving.
		for (int i = 1; i <= 4; i++) {
			
			GameObject.Find ("liver"+i).GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Arrow"+i).GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,0f);
		}
		// Each selectcounter value from 1 to 5 picks one sprite name and one start color. Any
		// other value leaves the sprites and tints as the scene has them.
		if (FruitSelection.selectcounter == 1) {

			for (int i = 1; i <= 4; i++) {
				GameObject.Find ("f"+i).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("f" + i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("apple "));
				GameObject.Find ("clrpar"+i).GetComponent<ParticleSystem> ().startColor = new Color (167f/255f,230f/255f,38f/255f);
			}
		}

		if (FruitSelection.selectcounter == 2) {

			for (int i = 1; i <= 4; i++) {
				GameObject.Find ("f"+i).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("f" + i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("blue barry"));
				GameObject.Find ("clrpar"+i).GetComponent<ParticleSystem> ().startColor = new Color (22f/255f,0,85f/255f);
			
			}
		}

		if (FruitSelection.selectcounter == 3) {

			for (int i = 1; i <= 4; i++) {
				GameObject.Find ("f"+i).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("f" + i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("grapes colour"));
				GameObject.Find ("clrpar"+i).GetComponent<ParticleSystem> ().startColor = new Color (123f/255f,0,77f/255f);
			}
		}

		if (FruitSelection.selectcounter == 4) {

			for (int i = 1; i <= 4; i++) {
				GameObject.Find ("f"+i).GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("f" + i).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("orange colour"));
				GameObject.Find ("clrpar"+i).GetComponent<ParticleSystem> ().startColor = new Color (235f/255f,84f/255f,0,1f);
			}
		}

		if (FruitSelection.selectcounter == 5)
		{

			for (int i = 1; i <= 4; i++)
			{

				GameObject.Find("f" + i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("f" + i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach colour"));
				GameObject.Find("clrpar" + i).GetComponent<ParticleSystem>().startColor = new Color(162f / 255f, 82f / 255f, 12f / 255f);    
			}

		}
		startscene ();
	}

	/// <summary>
	/// Moves bottleparent to the origin over four seconds with the belt and its five animators
	/// playing. When the move completes, the tween calls liverbtn.
	/// </summary>
	void startscene()
	{
		iTween.MoveTo(GameObject.Find("bottleparent"), iTween.Hash("x", 0f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "liverbtn", "oncompletetarget", gameObject));
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
		for (int i = 1; i <= 5; i++) {
			GameObject.Find ("a"+i).GetComponent<tk2dSpriteAnimator> ().Play ();
		}
	}
	/// <summary>
	/// Arms all four levers together once the row has stopped. Random.Range with int arguments
	/// excludes 15, so one clip from random1 to random14 plays.
	/// </summary>
	void liverbtn()
	{
		for (int i = 1; i <= 4; i++) {
			GameObject.Find ("liver"+i).GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Arrow"+i).GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
		}

		for (int i = 1; i <= 5; i++) {
			GameObject.Find ("a" + i).GetComponent<tk2dSpriteAnimator> ().Stop ();
		}

		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource>().Play();
	}


	/// <summary>
	/// The lever is disabled first so that a second tap on it cannot start a duplicate fill. It
	/// then spins three turns while DepthMask num rises to y 0.25 over four seconds, and num is
	/// passed on to parstop.
	/// </summary>
	void liver(int num) {

		GameObject.Find("liver" + num).GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Arrow"+num).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		iTween.RotateTo(GameObject.Find("liver"+num),iTween.Hash("z",-1080f,"speed",300f,"easeType",iTween.EaseType.linear));
		GameObject.Find ("clrpar"+num).GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo(GameObject.Find("DepthMask"+num),iTween.Hash("y",0.25f,"time",4f,"easetype",iTween.EaseType.linear,"oncompleteparams",num,"oncomplete","parstop","oncompletetarget",gameObject));
	}

	/// <summary>
	/// With four levers, counter goes 1, 2, 3, 4. The fourth call sends the row to x 10.4 with the
	/// belt running and clears counter for the next batch.
	/// </summary>
	void parstop(int num) {
		counter++;

		GameObject.Find ("clrpar"+num).GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("random" + UnityEngine.Random.Range (1, 15)).GetComponent<AudioSource>().Play();
		if (counter == 4) {

			iTween.MoveTo(GameObject.Find("bottleparent"), iTween.Hash("x", 10.4f, "y", 0f, "time", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "resetscene", "oncompletetarget", gameObject));
			GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Play ();
			for (int i = 1; i <= 5; i++) {
				GameObject.Find ("a" + i).GetComponent<tk2dSpriteAnimator> ().Play ();
			}
			counter = 0;
		}
	}

	/// <summary>
	/// On the first slide-out the row returns to x -8.43, each mask drops back to its start height,
	/// and the row slides in again. On any later slide-out the scene ends.
	/// </summary>
	void resetscene() {
		endscenecounter++;

		if(endscenecounter == 1){
			GameObject.Find ("bottleparent").transform.localPosition = new Vector2 (-8.43f, 0f);
			for (int i = 1; i <= 4; i++) {

				GameObject.Find ("DepthMask" + i).transform.localPosition = new Vector2 (GameObject.Find ("DepthMask" + i).transform.localPosition.x, -1.522642f);

				startscene ();
			}
		}

		else {

			endscene();
				}
	}

	public void endscene() {

		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.9f, "y", -1.2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));
		for (int i = 1; i <= 5; i++)
		{

			GameObject.Find("a" + i).GetComponent<tk2dSpriteAnimator>().Stop();
		}
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
		for (int i = 1; i <= 4; i++)
		{
			GameObject.Find("endpar" + i).GetComponent<ParticleSystem>().Play();
		}

		GameObject.Find("task5").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}

	void nexteffect() {

		GameObject.Find("next").AddComponent<LeftArrowEffect>();
	}

	/// <summary>
	/// Loads Scene8 by name, so that scene must be listed in the build settings.
	/// </summary>
	void next() {

		Application.LoadLevel("Scene8");
	}

	void Update() {

	}

}
