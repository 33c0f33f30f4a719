/*
 * When enabled, turns on every platform object, then enables Controller's Instantiate and
 * LaneCreator components and activates Controller.
 */
using UnityEngine;

public class ActivateObject : MonoBehaviour {

    public GameObject[] platform;
    public GameObject Controller;
    void OnEnable()
    {
        Active();
        // Controller must carry both components.
        Instantiate spawn = Controller.GetComponent<Instantiate>();
        LaneCreator lane = Controller.GetComponent<LaneCreator>();
        spawn.enabled = true;
        lane.enabled = true;
        Controller.SetActive(true);
    }
	void Active () {
        for( int i = 0; i < platform.Length; i++)
        {
            platform[i].SetActive(true);
        }
	}
    
}
