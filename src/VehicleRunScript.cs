/*
 * Moves its object every frame along the vector (directionx, directiony, directionz) scaled by
 * speed. A new random speed is drawn on each enable, and objects tagged Train get a faster range.
 * Spawners change the direction fields after spawning.
 */
using UnityEngine;

public class VehicleRunScript : MonoBehaviour {

	public float speed;
	public float directionx;
	public float directiony;
	public float directionz;
    public float ray;
    RaycastHit hit;
    public string Vehiclename;
    private float raycastlenght = 3.5f;

    void OnEnable () 
	{
		speed = Random.Range (1.5f, 2f);


        if(this.gameObject.tag == "HeavyVehicle")
        {
             speed = Random.Range(1.5f, 2f);
        }
        if(this.gameObject.tag == "Train")
        {
             speed = Random.Range(3f, 4.5f);
        }
        
        
	}

    void Update()
    {
        // Translate uses local space, so direction (0, 0, -1) at speed 2 moves the object 2 units
        // per second along its own -z.
        transform.Translate(new Vector3(directionx, directiony, directionz) * Time.deltaTime * speed);
    }
}
