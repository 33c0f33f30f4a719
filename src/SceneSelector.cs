using System;
using UnityEngine;

/// <summary>
/// The scene selector.
/// </summary>
public class SceneSelector : MonoBehaviour
{
	
	public GameObject[] Scene;  
    

    void Start ()
	{
		// Integer Range excludes its upper bound, so any entry can be picked; Scene must not be
		// empty.
		Scene [UnityEngine.Random.Range (0, Scene.Length)].SetActive (true);

    }
	
	
} // SceneSelector
