using UnityEngine;

public class AnimEvent : MonoBehaviour {

    Animator anim;
	// Use this for initialization
	void Awake () {
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

        // Runs every frame, so the jump flag is forced back to false each frame.
        OnGround();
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
