/*
 * Acts as a short-lived hit effect that damages the bricks it overlaps and removes itself 0.1 s
 * after Start. A brick with health above 1 loses one point. A brick at 1 or less is queued, and
 * 0.02 s later DestroyBrick plays the hit sound if sounds are on and destroys the oldest queued
 * brick.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using System.Collections.Generic;

public class ballEfect : MonoBehaviour {

	// Use this for initialization
    Queue<GameObject> bricksToDestroy = new Queue<GameObject>();
	void Start () {
        
     

        Invoke("Disable",0.1f);
	}
    void Disable()
    {
        Destroy(this.gameObject);

    }
    void OnTriggerEnter2D(Collider2D col)
    {
         if(col.gameObject.tag.Equals("Brick"))
        
        {
            col.gameObject.GetComponent<Animator>().ResetTrigger("blink");
            col.gameObject.GetComponent<Animator>().SetTrigger("blink");
            Brick brickScript = col.gameObject.GetComponent<Brick>();
            // GetComponent results are used without null checks, so every Brick-tagged object
            // needs both an Animator and a Brick component.
            if (brickScript.Health > 1)
            {
                brickScript.Health = brickScript.Health - 1;
            }
            else
            {
                // Each pending brick is queued, so every hit inside the 0.02 s delay is removed.
                bricksToDestroy.Enqueue(col.gameObject);
                Invoke("DestroyBrick", 0.02f);
            }
        }
    }
    void DestroyBrick()
    {
        if (PlayerPrefs.GetInt("sounds") == 1)
        {
            SingletonManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SingletonManager.instance.brickHit);
        }


        Destroy(bricksToDestroy.Dequeue());

    }

}
