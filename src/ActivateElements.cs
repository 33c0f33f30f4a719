/*
 * Shows or hides scene objects chosen by name from a list filled in the Inspector. Other scripts
 * reach it through a static instance that is set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivateElements : MonoBehaviour {

    public static ActivateElements instance;

    public GameObject[] elements;

    private void Awake()
    {
        instance = this;
    }

    public void ActivateE(string elementname)
    {
        for (int i =0; i < elements.Length; i++)
        {
            // Every element with a matching name is switched, not only the first, and an unknown
            // name changes nothing.
            if (elements[i].name == elementname)
            {
                elements[i].SetActive(true);
            }
        }
    }

    public void DeActivateE(string elementname)
    {
        for (int i = 0; i < elements.Length; i++)
        {
            if (elements[i].name == elementname)
            {
                elements[i].SetActive(false);
            }
        }
    }
}
