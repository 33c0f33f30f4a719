using UnityEngine;

/// <summary>
/// Lays lanes along +x, starting at its own position, as far as distance ahead of the main camera.
/// The Instantiate beside it spawns them.
/// </summary>
public class LaneCreator : MonoBehaviour
{
    // Kept under DisappearLane's 50, so that a new lane is not hidden at once.
    public float distance = 30f;
    public float lanewidth = 1f;

    Instantiate spawner;
    Vector3 nextlane;

    void Awake()
    {
        spawner = GetComponent<Instantiate>();
        nextlane = transform.position;
    }

    void Update()
    {
        while (spawner.enabled && nextlane.x <= Camera.main.transform.position.x + distance)
        {
            spawner.SpawnLane(nextlane);
            nextlane.x += lanewidth;
        }
    }
}
