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
            visible = true;
        }
    }

    public void Hide()
    {
        // visible is set when AdAvailable slides the button in, so Hide acts only on a shown button.
        if (visible) 
        { 
            visible = false;
            anim.SetTrigger("Out");
        }
    }
}
