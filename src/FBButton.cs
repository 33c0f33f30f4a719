/*
 * Each frame, disables this GameObject's Button once a saved preference shows the like or share
 * was done, picking the preference by the object's name.
 */
using UnityEngine;
using UnityEngine.UI;


public class FBButton : MonoBehaviour
{
    private Button btn;

    void Awake()
    {
        btn = this.GetComponent<Button>();
    }
	void Update ()
	{
	    // Other names do nothing, and the button is never re-enabled here.
	    switch (this.gameObject.name)
	    {
            case "FBLikeButton":
	            if (PlayerPrefs.GetString ("FBLike") == "Liked")
	            {
	                btn.interactable = false;
	            }
	            break;
            case "Share":
	            if (PlayerPrefs.GetString("FBShare") == "Shared")
	            {
	                btn.interactable = false;
	            }
	            break;
	    }
	}
}
