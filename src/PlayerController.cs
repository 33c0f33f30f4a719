using UnityEngine;

/// <summary>
/// Hops the player, scores each new row reached and stops the camera following when the player is
/// left behind.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public static PlayerController instance;

    // How far the camera may gain on the player before it backs off and drops the weight.
    public float behinddistance = 3f;

    Vector3 startpos;
    float furthestrow;

    void Awake()
    {
        instance = this;
        startpos = transform.position;
        furthestrow = startpos.x;
    }

    void Update()
    {
        CameraFollow cam = CameraFollow.instance;
        if (cam.camerafollow && cam.transform.position.x - cam.offset.x - transform.position.x > behinddistance)
        {
            cam.camerafollow = false;
        }
    }

    public void Hop(Vector3 direction)
    {
        transform.position += direction;
        Animator anim = GetComponentInChildren<Animator>();
        if (anim != null)
        {
            anim.SetBool("jump", true);
        }
        if (transform.position.x > furthestrow + 0.5f)
        {
            furthestrow = transform.position.x;
            Score.instance.ScorePoints();
        }
    }

    public void ActivatePlayer()
    {
        transform.position = startpos;
        furthestrow = startpos.x;
        gameObject.SetActive(true);
    }
}
