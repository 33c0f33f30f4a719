using UnityEngine;

/// <summary>
/// Touch input while a run is on: a tap hops the player forward, a swipe hops it the swipe's way.
/// Unity feeds the mouse calls from touches too.
/// </summary>
public class MyTouch : MonoBehaviour
{
    public static MyTouch instance;

    public bool Playstart;

    // Screen pixels a press may move and still count as a tap.
    public float tapdistance = 20f;

    Vector3 downpos;
    bool touched;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (!Playstart)
        {
            touched = false;
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            downpos = Input.mousePosition;
            touched = true;
        }
        if (Input.GetMouseButtonUp(0) && touched)
        {
            touched = false;
            Vector3 swipe = Input.mousePosition - downpos;
            if (swipe.magnitude < tapdistance)
            {
                PlayerController.instance.Hop(new Vector3(1f, 0f, 0f));
            }
            else if (Mathf.Abs(swipe.x) > Mathf.Abs(swipe.y))
            {
                // Forward is +x, so the screen's right is -z.
                PlayerController.instance.Hop(new Vector3(0f, 0f, swipe.x > 0f ? -1f : 1f));
            }
            else
            {
                PlayerController.instance.Hop(new Vector3(swipe.y > 0f ? 1f : -1f, 0f, 0f));
            }
        }
    }
}
