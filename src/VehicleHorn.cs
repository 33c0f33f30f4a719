/*
 * Honks at the player from a moving vehicle. Each frame it casts short rays backward from a set of
 * child origins. When one hits an object tagged Player while horn is still true, CarHorn picks a
 * clip from the name held by the VehicleRunScript on the same object. The clip plays only if the
 * "Sound" preference equals "Enabled", and a matching name then clears horn so the honk is not
 * repeated.
 */
using UnityEngine;

public class VehicleHorn : MonoBehaviour 
{

    public string Vehiclename;
    RaycastHit hit;
    /// <summary>
    /// Each Awake overwrites this, so with several horns active it refers to whichever woke last.
    /// </summary>
    public static VehicleHorn instance;
    /// <summary>
    /// Taken from the same GameObject in OnEnable; CarHorn reads its Vehiclename to choose the
    /// clip.
    /// </summary>
    VehicleRunScript run;
    /// <summary>
    /// Parent whose children act as ray origins; when null, rayobject keeps whatever the inspector
    /// assigned.
    /// </summary>
    public Transform rays;
    public GameObject[] rayobject;
    /// <summary>
    /// The cast reaches 3.5 units from each origin.
    /// </summary>
    private float raycastlenght = 3.5f;
    /// <summary>
    /// One-shot gate: Update calls CarHorn only while this is true, and a matched name in CarHorn
    /// sets it false.
    /// </summary>
    public bool horn = true;

    void Awake()
    {
        instance = this;
    }

    void OnEnable()
    {
        if (rays != null)
        {

            // The array is rebuilt on every enable, so child origins added or removed take effect
            // the next time the object is enabled.
            rayobject = new GameObject[rays.childCount];
            for (int i = 0; i < rays.childCount; i++)
            {
                rayobject[i] = rays.GetChild(i).gameObject;
            }

        }

        run = this.GetComponent<VehicleRunScript>();
        
    }
    void Update()
    {

        // Every origin is tested each frame. If three rays all hit the player, the first one to
        // reach a matching CarHorn case clears horn, and the other two then fail the horn check.
        for (int i = 0; i < rayobject.Length; i++)
        {
            // The direction has length 1, so the debug line drawn in the Scene view is 1 unit long
            // even though the cast reaches 3.5.
            Debug.DrawRay(rayobject[i].transform.position, -transform.forward, Color.red);
            // Casts along the vehicle's backward axis and reports the first collider within reach.
            if (Physics.Raycast(rayobject[i].transform.position, -transform.forward, out hit, raycastlenght))
            {

                if (hit.transform.gameObject.tag == "Player" && horn)
                {
                    CarHorn();
                }
            }
        }
    }

    /// <summary>
    /// Each case repeats one pattern: play a clip only if sound is enabled, then clear horn. A name
    /// that matches no case plays nothing and leaves horn true, so CarHorn is called again every
    /// frame a ray keeps hitting the player.
    /// </summary>
    void CarHorn()
    {
       
        // String switches compare ordinally, so each label must match run.Vehiclename character
        // for character, including case.
        switch (run.Vehiclename)
        {
            // The plain cars, sedans and small cars all play "CarHorn".
            case "BlueCarSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }

                    // Cleared even when sound is off, so a muted player still uses up the
                    // vehicle's one honk.
                    horn = false;
                }
                break;
            case "BlueCar":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }

                    horn = false;
                }
                break;
            case "OrangeCar":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "PinkCar":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "RedCar":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            // The two limousine names share "LimoHorn".
            case "LimoBlackSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("LimoHorn");
                    }
                    horn = false;
                }
                break;
            case "LimoGreenSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("LimoHorn");
                    }
                    horn = false;
                }
                break;
            case "PurpleCarSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "PurpleCar":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "SedanBlackSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "SedanBlack":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "SedanBlueSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "SedanBlue":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "SedanGreenSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "SedanGreen":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "SedanWhite":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "Small4GreenSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "Small4Green":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "Small4Blue":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            case "Small4Red":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("CarHorn");
                    }
                    horn = false;
                }
                break;
            // Station wagon names play "StationWagonHorn".
            case "StationWagonBlueSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("StationWagonHorn");
                    }
                    horn = false;
                }
                break;
            case "StationWagonBlue":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("StationWagonHorn");
                    }
                    horn = false;
                }
                break;
            case "StationWagonRed":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("StationWagonHorn");
                    }
                    horn = false;
                }
                break;
            case "StationWagonGreenSnow":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("StationWagonHorn");
                    }
                    horn = false;
                }
                break;
            case "StationWagon":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("StationWagonHorn");
                    }
                    horn = false;
                }
                break;
            // Truck names play "TruckPass" instead of a horn clip.
            case "LargeTruchRed":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("TruckPass");
                    }
                    horn = false;
                }
                break;
            case "LargeTruckRedL":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("TruckPass");
                    }
                    horn = false;
                }
                break;
            case "LargeTruckBlack":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("TruckPass");
                    }
                    horn = false;
                }
                break;
            case "LargeTruckBlack2":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("TruckPass");
                    }
                    horn = false;
                }
                break;
            case "LargeTruckBlue":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("TruckPass");

                    }
                    horn = false;
                }
                break;
            case "LargeTruckWhite":
                {
                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("TruckPass");
                    }
                    horn = false;
                }
                break;
            case "RegularTruckWhite":
                {

                    if (PlayerPrefs.GetString("Sound") == "Enabled")
                    {
                        AudioController.Play("TruckPass");
                    }
                    horn = false;
                }
                break;

        }
    }


}
