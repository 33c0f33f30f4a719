using UnityEngine;

public class VideoButtonActivator : MonoBehaviour 
{

    public static VideoButtonActivator instance;
    Animator anim;
    public bool visible;

    void Awake()
    {
        instance = this;
        anim = this.GetComponent<Animator>();
    }

    public void AdAvailable()
    {

        // "IN" fires only when an ad is ready. Otherwise the button is left as it is.
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {

            anim.SetTrigger("IN");
        }
    }

    public void Hide()
    {
        // Nothing in this class sets visible to true, so Hide acts only after another script does.
        if (visible) 
        { 
            visible = false;
            anim.SetTrigger("Out");
        }
    }
}
