/*
 * Switches off any object entering this trigger whose tag is Train, HeavyVehicle, Vehicle,
 * WoodPlank or Tank. Objects with any other tag pass through untouched.
 */
using UnityEngine;
/// <summary>
/// The collider for the car and obstacle such as train, vehicle,WoodPlank, Tank ect...
/// </summary>
public class ColliderEnter : MonoBehaviour
{
	
	void  OnTriggerEnter (Collider collision)
        {
	        switch (collision.gameObject.tag)
	        {
		        case "Train":		        	
			        collision.gameObject.SetActive(false);
					break;      

		        case "HeavyVehicle":
			        collision.gameObject.SetActive(false);		
					break;

			
		        case "Vehicle":

					// A vehicle may carry a VehicleHorn, and its horn flag is cleared before the
					// object is switched off. The null check lets vehicles without one pass.
					if (collision.gameObject.GetComponent<VehicleHorn> () != null) 
					{
						VehicleHorn hornH = collision.gameObject.GetComponent<VehicleHorn> ();
						hornH.horn = false;
					}
			
					collision.gameObject.SetActive (false);
		        	break;
			
		        case "WoodPlank":
			        collision.gameObject.SetActive (false);
					break;
			
		        case "Tank":
			        collision.gameObject.SetActive(false);
					break;
				
			
	        }
        }
} // ColliderEnter
