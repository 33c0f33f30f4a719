using UnityEngine;

public class WaterTrigger : MonoBehaviour
{

   

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Player")
        {
            if (PlayerPrefs.GetString("Sound") == "Enabled")
            {
                AudioController.Play("SPLASH Small");
            }
            // The player is deactivated before GameOver is called, so it raises no further
            // contacts while the run ends.
            col.gameObject.SetActive(false);
            GameManager.instance.GameOver();


        }
    }

    void OnCollisionEnter(Collision col)
    {
        
    }
}
