/*
 * Holds a player reference; its per-frame Update has no body.
 */
using UnityEngine;

public class VehicleDistance : MonoBehaviour {
    public GameObject player;
	
	void Update ()
    {
	
	}
}
