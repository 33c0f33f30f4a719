/*
 * When an object tagged Player enters this trigger, it plays the big splash if sound is enabled,
 * deactivates the player and calls GameManager's GameOver.
 */
using UnityEngine;

public class WaterLineTrigger : MonoBehaviour 
{

   
    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            if (PlayerPrefs.GetString("Sound") == "Enabled")
            {
                AudioController.Play("SPLASH Big");
            }
            // The player is deactivated before GameOver runs.
            col.gameObject.SetActive(false);
                GameManager.instance.GameOver();


        }
    }

    void OnCollisionEnter(Collision col)
    {
        
    }
}
