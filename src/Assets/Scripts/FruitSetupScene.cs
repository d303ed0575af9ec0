/*
 * Runs a mixing sequence in which each step's completion arms the next. Fruit ride in on the belt,
 * and fruitDg stops it and makes the mirror draggable. The sugar is poured twice, water is added
 * with lever 2, the mixer runs, lever 3 drains the mix, and the cap and lever 1 lead to endscene.
 * valuex, valuey and counter carry the pour progress between callbacks. Progress advances through
 * iTween oncomplete names and Invoke strings rather than direct calls, so each method name must
 * match its string exactly.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class FruitSetupScene : MonoBehaviour {

    /// <summary>
    /// valuex and valuey hold the target scale of sugarscale and grow by 0.5 on each pour.
    /// </summary>
    float valuex;
    float valuey;
    /// <summary>
    /// counter counts completed sugar pours: the first brings the sugar back for a second pour, and
    /// the second arms lever 2.
    /// </summary>
    int counter;
	
	void Start () {
        valuex = 0;
        valuey  = 0;
        counter = 0;

        // All three levers, the cap and the mixer start disabled, and each is enabled only when
        // the step before it finishes.
        for (int i = 1; i <= 3; i++)
        {

            GameObject.Find("liver" + i).GetComponent<tk2dButton>().enabled = false;
        }
        GameObject.Find("cap").GetComponent<tk2dButton>().enabled = false;
        // The fruit row takes four seconds to arrive at y -0.05, and then fruitDg runs.
        iTween.MoveTo(GameObject.Find("fruitparent"),iTween.Hash("x",0f,"y",-0.05f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","fruitDg","oncompletetarget",gameObject));
        GameObject.Find("mixer").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        // Only fruit5 to fruit24 are reskinned. For any selectcounter outside 1 to 5 their sprites
        // stay as placed in the scene.
        if (FruitSelection.selectcounter == 1)
        {

            for (int i = 5; i <= 24; i++)
            {

                GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Vector Smart Object copy 13"));
            }

        }

        if (FruitSelection.selectcounter == 2)
        {

            for (int i = 5; i <= 24; i++)
            {

                GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bluebarry"));

            }
        }

        if (FruitSelection.selectcounter == 3)
        {

            for (int i = 5; i <= 24; i++)
            {

                GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes"));

            }
            // Only the grapes choice also turns these fruit to 303.52 degrees on z.
            for (int i = 5; i <= 24; i++)
            {

                GameObject.Find("fruit" + i).transform.localRotation = Quaternion.Euler(0,0,303.52f);

            }
        }

        if (FruitSelection.selectcounter == 4)
        {

            for (int i = 5; i <= 24; i++)
            {

                GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange"));

            }

        }

        if (FruitSelection.selectcounter == 5)
        {

            for (int i = 5; i <= 24; i++)
            {

                GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().SetSprite(GameObject.Find("fruit" + i).GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("peach"));
            }

        }

    }

    /// <summary>
    /// Stopping the fruitparent tween freezes the row wherever it is, together with the belt
    /// animation.
    /// </summary>
    public void beltanistop() {

        GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
        for (int i = 1; i <= 5; i++)
            GameObject.Find("a" + i).GetComponent<tk2dSpriteAnimator>().Stop();

        iTween.Stop(GameObject.Find("fruitparent"));

    }

    /// <summary>
    /// Resumes the belt and runs the row to x 6.21 at speed 1 rather than over a fixed time.
    /// Arrival calls backscene.
    /// </summary>
    public void beltaniplay() {

        GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
        for (int i = 1; i <= 5; i++)
            GameObject.Find("a" + i).GetComponent<tk2dSpriteAnimator>().Play();

        iTween.MoveTo(GameObject.Find("fruitparent"), iTween.Hash("x", 6.21f, "y", 0f, "speed", 1f, "easetype", iTween.EaseType.linear,"oncomplete","backscene","oncompletetarget",gameObject));
    }

    /// <summary>
    /// Called when the row first arrives. It stops the belt, starts the looping Arrow2 motion,
    /// makes the mirror draggable and turns mirrorcol1 into a trigger.
    /// </summary>
    void fruitDg()
    {

        beltanistop();
        iTween.MoveTo(GameObject.Find("Arrow2"), iTween.Hash("x", 1.531303f, "y", -1.14f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("mirror").AddComponent<mirrordg>();
        GameObject.Find("mirrorcol1").GetComponent<BoxCollider>().isTrigger = true;

        // Each fruit gets a fresh BoxCollider with a fixed size. This happens only here, so
        // colliders are added once per scene load.
        for (int i = 5; i <= 24; i++) {

            GameObject.Find("fruit"+i).AddComponent<BoxCollider>();
            GameObject.Find("fruit" + i).GetComponent<BoxCollider>().size = new Vector3(0.3f,0.29f,2);
        }

        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// Undoes the mirror setup and hides Arrow2. The camera then pans to x 9.52 over two seconds,
    /// and incredients runs when it arrives.
    /// </summary>
    public void backscene() {

        GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
        for (int i = 1; i <= 5; i++) {
            GameObject.Find("a"+i).GetComponent<tk2dSpriteAnimator>().Stop();
        }
        Destroy(GameObject.Find("mirror").GetComponent<mirrordg>());
        Destroy(GameObject.Find("mirror").GetComponent<BoxCollider>());
        GameObject.Find("mirror").transform.localPosition = new Vector2(0.781f,-1.715319f);
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.52f,"y",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","incredients","oncompletetarget",gameObject));
    }

    /// <summary>
    /// Bounces the sugar in to x 12.66. It is used for both pours, and sugarDg runs on landing.
    /// </summary>
    void incredients() {

        iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 12.66f, "y",-1.354472f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "sugarDg", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// The sugar becomes draggable only after it has landed, so it cannot be grabbed mid-tween.
    /// </summary>
    void sugarDg() {

        GameObject.Find("sugar").AddComponent<Draggable>();
        GameObject.Find("sugar").AddComponent<jellyeffect>();
        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }

    //sugar
    public void moveitem(){

        // Tilts the sugar to 115.14 degrees, and sugarpar starts once the tilt finishes.
        iTween.RotateTo(GameObject.Find("sugar"),iTween.Hash("z",115.14f,"time",1f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","sugarpar","oncompletetarget",gameObject));
    }

    /// <summary>
    /// The scale grows cumulatively: the first pour scales sugarscale to 0.5, 0.5 and the second to
    /// 1, 1, each over 2.5 seconds after a 0.5 second delay.
    /// </summary>
    void sugarpar() {
        
        valuex += 0.5f;
        valuey += 0.5f;
        GameObject.Find("sugarpar").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("sugarscale"),iTween.Hash("x",valuex,"y",valuey,"time",2.5f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","stopsugar","oncompletetarget",gameObject));
    }

    /// <summary>
    /// Once the pile has grown, the particles stop and the sugar rotates upright before leaving.
    /// </summary>
    void stopsugar() {

        GameObject.Find("sugarpar").GetComponent<ParticleSystem>().Stop();
        iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "outsugar", "oncompletetarget", gameObject));
        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Sends the sugar to x 16.87, and resetsugar runs on arrival.
    /// </summary>
    void outsugar() {

        iTween.MoveTo(GameObject.Find("sugar"),iTween.Hash("x",16.86738f,"y",0.1440457f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","resetsugar","oncompletetarget",gameObject));
    }

    void resetsugar() {

        counter++;
        // After the first pour the sugar goes back to its start height. sugarcap's running tween
        // is stopped before it is reparented under sugar with a reset pose, so that the old tween
        // cannot move it afterward.
        if (counter == 1) {

            GameObject.Find("sugar").transform.localPosition = new Vector2(12.66f,5.45f);
            iTween.Stop(GameObject.Find("sugarcap"));
            GameObject.Find("sugarcap").transform.localRotation = Quaternion.Euler(0, 0, 0);
            GameObject.Find("sugarcap").transform.parent = GameObject.Find("sugar").transform;

            GameObject.Find("sugarcap").transform.localPosition = new Vector2(-0.4783382f,0.7502577f);
            GameObject.Find("sugarcap").transform.localScale = new Vector2(1f,1f);

            incredients();
        }

        // After the second pour, lever 2 is armed. A third pour would match neither branch and do
        // nothing.
        if (counter == 2) {

            GameObject.Find("liver2").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Every lever spins three turns whichever num is passed, and num then picks which step
    /// follows.
    /// </summary>
    void liver(int num) {

        iTween.RotateTo(GameObject.Find("liver"+num),iTween.Hash("z",-1080f,"speed",300f,"easeType",iTween.EaseType.linear));
        
        // Lever 2 pours water while waterbowllayer scales to 1 over three seconds, and its
        // completion calls mixermove.
        if (num == 2) {

            GameObject.Find("liver2").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("waterpar").GetComponent<ParticleSystem>().Play();
            iTween.ScaleTo(GameObject.Find("waterbowllayer"), iTween.Hash("x", 1f, "y", 1f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "mixermove", "oncompletetarget", gameObject));
            GameObject.Find("watersound").GetComponent<AudioSource>().Play();

            
        }

        // Lever 1 is the last step. It shows the rods and open cap again, and endscene follows one
        // second later.
        if (num == 1) {

            GameObject.Find("liver1").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

            GameObject.Find("rod1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
            GameObject.Find("rod2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("capclose").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("cap").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            Invoke("endscene",1f);
        }

        // Lever 3 shrinks watermixani to zero over three seconds, and liverbtn1 follows.
        if (num == 3) {

            GameObject.Find("liver3").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

            iTween.ScaleTo(GameObject.Find("watermixani"),iTween.Hash("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","liverbtn1","oncompletetarget",gameObject));
        }
    }

    /// <summary>
    /// The water particles and sound stop as the mixer rod slides in to x 10.65.
    /// </summary>
    void mixermove() {

        iTween.MoveTo(GameObject.Find("mixerrod"), iTween.Hash("x", 10.65f, "y",-1.66f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "mixerbtn", "oncompletetarget", gameObject));
        GameObject.Find("waterpar").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
     }

     void mixerbtn() {

        GameObject.Find("mixer").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// While the mix plays, the mixer is drawn at sorting order 13, and endmachineani restores it
    /// to 18. Scaling sugarscale to zero over three seconds times the mix, and its completion runs
    /// endmachineani.
    /// </summary>
    void mixer() {

        GameObject.Find("mixer").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("mixer").GetComponent<tk2dSprite>().SortingOrder = 13;
        GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("watermixani").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("mixer").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("watermixani").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("waterbowllayer").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        iTween.ScaleTo(GameObject.Find("sugarscale"),iTween.Hash("x",0f,"y",0f,"time",3f,"easetype",iTween.EaseType.linear,"oncomplete","endmachineani","oncompletetarget",gameObject));
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();

    }

    void endmachineani() {

        GameObject.Find("watermixani").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("mixer").GetComponent<tk2dSpriteAnimator>().Stop();
        GameObject.Find("mixer").GetComponent<tk2dSprite>().SortingOrder = 18;
         
        // After a 0.1 second delay the rod slides out to x 17.81, and endliver2 arms lever 3 when
        // it arrives.
        iTween.MoveTo(GameObject.Find("mixerrod"),iTween.Hash("x",17.81f,"y",-1.66f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","endliver2","oncompletetarget",gameObject));
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }

    void endliver2() {

        GameObject.Find("liver3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Pans the camera back to x 2.16, and startmachinebtn arms the cap on arrival.
    /// </summary>
    void liverbtn1() {

        iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",2.16f,"y",0f,"time",2f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","startmachinebtn","oncompletetarget",gameObject));
    }

    void startmachinebtn() {

        GameObject.Find("cap").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Swaps the open-cap sprites for the closed one and destroys destroyobj. The machine sound
    /// then runs for four seconds until liver1btntrue stops it and arms lever 1.
    /// </summary>
    void capbtn() {

        GameObject.Find("cap").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("rod1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("rod2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("capclose").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("cap").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        Destroy(GameObject.Find("destroyobj"));
        GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
        Invoke("liver1btntrue",4f);
    }

    void liver1btntrue() {

        GameObject.Find("liver1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("random" + UnityEngine.Random.Range(1, 15)).GetComponent<AudioSource>().Play();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
    }

    /// <summary>
    /// Bounces the next button in, and nexteffect runs on landing. It also plays the four end
    /// particle systems and both task sounds.
    /// </summary>
    public void endscene() {

        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.87f, "y", -0.17f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "nexteffect", "oncompletetarget", gameObject));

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
    /// Loads Scene7 by name, so that scene must be in the build settings.
    /// </summary>
    void next() {
        Application.LoadLevel("Scene7");
    }



    // Update is called once per frame
    void Update () {
	
	}
}
