/*
 * Spawns a random plank from the "Items" pool at this transform every 2 to 2.5 s. It then points
 * the plank's VehicleRunScript along -x or +x according to this GameObject's name. Each spawned
 * prefab therefore needs a VehicleRunScript.
 */
using UnityEngine;

public class WaterObjectInstantiator : MonoBehaviour 
{

	float timerate;
    public float time;
	public GameObject[] woodplanks;
	
	void Awake ()
	{
        
	}

    void OnEnable()
    {
        timerate = Random.Range(2f, 2.5f);
        // The string names this class's own Instantiate method. The interval is drawn once per
        // enable.
        InvokeRepeating("Instantiate", 1f, timerate);
    }
	

    void Instantiate()
    {

        int rand = Random.Range(0, woodplanks.Length);
        Transform plank = PathologicalGames.PoolManager.Pools["Items"].Spawn(woodplanks[rand]);
        plank.position = this.transform.position;
        plank.rotation = this.transform.rotation;
        DirectionChanger(plank);
    }

    void DirectionChanger(Transform _object)
    {
        // "LeftInstantiator" sends planks along -x and "RightInstantiator" along +x, both at a
        // fixed speed of 1.5. Any other name keeps the prefab's direction and speed.
        switch (this.gameObject.name)
        {
            case "LeftInstantiator":
                {
                    VehicleRunScript vehicle = _object.gameObject.GetComponent<VehicleRunScript>();

                    vehicle.directionx = -1;
                    vehicle.speed = 1.5f;

                }
                break;
            case "RightInstantiator":
                {
                    VehicleRunScript vehicle = _object.gameObject.GetComponent<VehicleRunScript>();

                    vehicle.directionx = 1;
                    vehicle.speed = 1.5f;
                }
                break;
        }
    }

    void OnDisable()
    {
        // Stops the repeating spawn so that re-enabling does not add a second schedule.
        CancelInvoke();
    }
}
