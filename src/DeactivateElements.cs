/*
 * Both callbacks are empty, so this component does nothing at runtime.
 */
using UnityEngine;

public class DeactivateElements : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
