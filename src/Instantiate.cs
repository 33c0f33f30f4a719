using PathologicalGames;
using UnityEngine;

/// <summary>
/// Holds the lane prefabs and spawns a random one from the "Lanes" pool.
/// </summary>
public class Instantiate : MonoBehaviour
{
    public GameObject[] lanes;

    public void SpawnLane(Vector3 position)
    {
        Transform lane = PoolManager.Pools["Lanes"].Spawn(lanes[UnityEngine.Random.Range(0, lanes.Length)]);
        lane.position = position;
    }
}
