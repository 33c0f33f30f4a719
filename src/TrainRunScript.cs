using UnityEngine;

/// <summary>
/// Declares two private float fields, frame and deltaTime, and no methods.
/// </summary>
public class TrainRunScript : MonoBehaviour {

	float frame;
	float deltaTime;
}
