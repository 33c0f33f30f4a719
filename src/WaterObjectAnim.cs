/*
 * Dunks a floating object when the player lands on it. Entering the trigger plays a splash, drops
 * the object to the pushdown height and lifts it to pushup 0.25 s later. The push flag blocks
 * further dunks until the player leaves the trigger.
 */
using UnityEngine;
using System.Collections;

public class WaterObjectAnim : MonoBehaviour 
{

    public Animator anim;
    public static WaterObjectAnim instance;

    public float pushdown;
    public float pushup;
    public bool push = true;



	void Awake () 
    {

        anim = this.GetComponent<Animator>();
        // Each Awake overwrites this, so with several objects it refers to the last one to wake.
        instance = this;
	
	}
	
	void Start () 
    {
        
	
	}

    public void Animate()
    {
        // Clearing push here means standing on the object, or entering it again before leaving,
        // causes no second dunk.
        if (push)
        {
            if (PlayerPrefs.GetString("Sound") == "Enabled")
            {
                AudioController.Play("SPLASH");
            }
            this.transform.position = new Vector3(transform.position.x, pushdown, transform.position.z);

            StartCoroutine(MoveUp(0.25f));
            push = false;
        }
        
    }

    void OnAnimEnd()
    {
        
        anim.SetTrigger("Normal");
       
    }

  

    void AnimTwoEnd()
    {

        anim.StopPlayback();
    }


    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            Animate();
        }

    }

    void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            
            // Leaving the trigger re-arms the dunk for the next landing.
            push = true;
        }

    }

    void OnTriggerStay(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
        }

    }

    public IEnumerator MoveUp(float time)
    {
        yield return new WaitForSeconds(time);

        this.transform.position = new Vector3(transform.position.x, pushup, transform.position.z);
    }

    
	
	}
