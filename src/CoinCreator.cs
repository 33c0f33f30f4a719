/*
 * Spawns one coin from the "Items" pool at a randomly chosen child of this object, using the
 * children as spawn points. The object needs at least one child.
 */
using System;
using PathologicalGames;
using UnityEngine;

public class CoinCreator : MonoBehaviour
{
	private void Start()
	{
		this.coininstantiator = new GameObject[base.transform.childCount];
		for (int i = 0; i < base.transform.childCount; i++)
		{
			this.coininstantiator[i] = base.transform.GetChild(i).gameObject;
		}
		this.PushCoin();
	}

	private void PushCoin()
	{
		// The integer Random.Range excludes its maximum, so with three children the index is 0, 1
		// or 2.
		Transform point = this.coininstantiator[UnityEngine.Random.Range(0, this.coininstantiator.Length)].transform;
		Transform coin = PoolManager.Pools["Items"].Spawn(this.coinprefab);
		coin.position = point.position;
		coin.rotation = point.rotation;
	}

	public GameObject[] coininstantiator;

	public GameObject coinprefab;
}
