using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty, so this component changes nothing.
/// </summary>
public class AnimTriggering : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
