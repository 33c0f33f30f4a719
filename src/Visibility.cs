/*
 * Adds no behaviour, since its OnEnable body is empty.
 */
using UnityEngine;

public class Visibility : MonoBehaviour {

    float dist;
    void OnEnable()
    {
        

    }

}
