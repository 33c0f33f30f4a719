using System;
using PathologicalGames;
using UnityEngine;

public class CoinCreator : MonoBehaviour
{
	/// <summary>
	/// Each child is a possible spawn point.
	/// </summary>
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
		// The upper bound of the int Random.Range is exclusive, so any child can be picked.
		// Exactly one coin spawns, from the "Items" pool.
		Transform transform = this.coininstantiator[UnityEngine.Random.Range(0, this.coininstantiator.Length)].transform;
		Transform transform2 = PoolManager.Pools["Items"].Spawn(this.coinprefab);
		transform2.position = transform.position;
		transform2.rotation = transform.rotation;
	}

	public GameObject[] coininstantiator;

	public GameObject coinprefab;
}
