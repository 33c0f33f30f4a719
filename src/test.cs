using UnityEngine;
using UnityEngine.UI;
public class test : MonoBehaviour {


	public Text textt;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// GetMouseButton is true on every frame the button is held, so the text flips each frame
		// while pressed. Text other than "Hello" or "HI" never changes.
		if(Input.GetMouseButton (0))
		{
			if(textt.text == "Hello")
			{
				textt.text = "HI";
			}
			else
			if(textt.text == "HI")
			{
				textt.text = "Hello";
			}
		}

	}
}
