/*
 * Places this object under the player on enable, keeping its own height but taking the player's x
 * and z. Both the reload event and the non-every-gone event reset it: the rigidbody becomes
 * non-kinematic, the object returns to its starting spot and deactivates.
 */
using UnityEngine;

public class Weight : MonoBehaviour 
{
    public GameObject player;
    Vector3 startpos;
    void OnEnable()
    {
        // Recorded before the snap to the player, so a reset returns the object to where it sat
        // before being enabled.
        startpos = gameObject.transform.position;
        EventsManager.OnReload += OnReload;
        EventsManager.OnNonEveryGone += NonEveryGone;
        gameObject.transform.position = new Vector3(player.transform.position.x, gameObject.transform.position.y, player.transform.position.z);
    }
    void OnDisable()
    {
        // Pairs with the subscriptions in OnEnable. The SetActive(false) in either handler also
        // runs this, so handlers do not pile up across enables.
        EventsManager.OnReload -= OnReload;
        EventsManager.OnNonEveryGone -= NonEveryGone;
    }

    void OnReload()
    {
        Rigidbody rb = this.GetComponent<Rigidbody>();
        rb.isKinematic = false;
        gameObject.transform.position = startpos;
        gameObject.SetActive(false);
    }

    void NonEveryGone()
    {
        Rigidbody rb = this.GetComponent<Rigidbody>();
        rb.isKinematic = false;
        gameObject.transform.position = startpos;
        gameObject.SetActive(false);
    }
}
