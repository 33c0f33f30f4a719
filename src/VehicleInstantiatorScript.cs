/*
 * Spawns moving objects from a pool at this transform on a repeating timer. The GameObject's name
 * picks the mode: the two train instantiators run an alarm cycle, and all others spawn a random
 * vehicle right away. For trains, the crossing light switches on, a crossing sound plays if the
 * bell reports the player inside, and the light switches off after 1.5 s. After 2 s the pass sound
 * plays under the same check and the train is spawned.
 */
using UnityEngine;
using System.Collections;

public class VehicleInstantiatorScript : MonoBehaviour
{

    float timerate;
    int rand;
    public string poolname;
    public GameObject[] vehicles;
    public float Minimumtime;
    public float Maximumtime;
    public GameObject Light;
    public GameObject bell;
    public float dist;
    /// <summary>
    /// Read from bell in OnEnable; the train cycle reads its playerin flag, so train instantiators
    /// need bell assigned.
    /// </summary>
    TrainAlarm alarm;

    void Awake()
    {
        
    }
    void OnEnable()
    {       
        if (bell != null)
        {
            alarm = bell.GetComponent<TrainAlarm>();
        }
       
        // The interval is drawn once per enable. With 3.4, the first call comes after 1 s and
        // repeats every 3.4 s until the object is disabled.
        timerate = Random.Range(3f, 4f);
        if (this.gameObject.name == "TrainInstantiatorRight" || this.gameObject.name == "TrainInstantiatorLeft")
        {
            InvokeRepeating("TrainAlarm", 1f, timerate);
        }
        else
        {
           
            InvokeRepeating("InstantiateVehicle", 1f, timerate);
        }
    }

    void Start()
    {
    }

    void Update()
    {

        timerate += Time.deltaTime;
    }

    void InstantiateVehicle()
    {

        rand = Random.Range(0, vehicles.Length);
        // The pool named by poolname must already be registered, and each spawn picks a random
        // index from 0 up to vehicles.Length - 1.
        Transform vehicle = PathologicalGames.PoolManager.Pools[poolname].Spawn(vehicles[rand]);
        vehicle.position = this.transform.position;
        vehicle.rotation = this.transform.rotation;
        DirectionChanger(vehicle);
    }

    void DirectionChanger(Transform _object)
    {
        // Both named sides set directionz to -1 and differ only in the sign of ray. Any other name
        // leaves the prefab's own values.
        switch (this.gameObject.name)
        {
            case "LeftInstantiator":
                {
                    VehicleRunScript vehicle = _object.gameObject.GetComponent<VehicleRunScript>();
                    vehicle.directionz = -1;
                    vehicle.ray = -1f;
                }
                break;
            case "RightInstantiator":
                {
                    VehicleRunScript vehicle = _object.gameObject.GetComponent<VehicleRunScript>();
                    vehicle.directionz = -1;
                    vehicle.ray = 1f;
                }
                break;
        }
    }

    void OnDisable()
    {
        // Cancelling on disable stops a re-enable from stacking a second repeating schedule on top
        // of the first.
        CancelInvoke();
    }

    void TrainAlarm()
    {
        Light.SetActive(true);
        if (alarm.playerin)
        {
            if (PlayerPrefs.GetString("Sound") == "Enabled")
            {
                AudioController.Play("RailCrossing");                
            }
        }
        // The cycle runs light on at 0 s, light off at 1.5 s, and train spawn at 2 s, so a repeat
        // interval under 2 s would overlap cycles.
        StartCoroutine(TrainLight(1.5f));
        StartCoroutine(Train(2f));      

    }

    public IEnumerator TrainLight(float time)
    {
        yield return new WaitForSeconds(time);
        Light.SetActive(false);
    }

    public IEnumerator Train(float time)
    {
        yield return new WaitForSeconds(time);
        if (alarm.playerin)
        {
            if (PlayerPrefs.GetString("Sound") == "Enabled")
            {
                AudioController.Play("TrainPass2");
            }
        }
        InstantiateVehicle();
    }
}
