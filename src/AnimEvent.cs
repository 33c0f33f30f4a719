using UnityEngine;

public class AnimEvent : MonoBehaviour {

    Animator anim;
	// Use this for initialization
	void Awake () {
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

        // The jump flag is left to the jump clip's OnGround event, so a hop is not cleared
        // before the Animator sees it.
        InAir();
	}
    public void OnGround()
    {
        anim.SetBool("jump", false);
    }
    public void InAir()
    {

    }

    public void OnStart()
    {

    }
}
