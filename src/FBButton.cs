using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Collections.Generic;


public class FBButton : MonoBehaviour
{
    private Button btn;

    private static Dictionary<string, int> rx;
    void Awake()
    {
        btn = this.GetComponent<Button>();
    }
	void Update ()
	{
	    // Matched on exact GameObject name; other names are never disabled.
	    switch (this.gameObject.name)
	    {
            case "FBLikeButton":
	            if (PlayerPrefs.GetString ("FBLike") == "Liked")
	            {
	                // Nothing here re-enables the button once disabled.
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
