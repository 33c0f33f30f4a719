/*
 * Each time this object is enabled, it switches on the linked Instantiate and LaneCreator
 * components.
 */
using UnityEngine;

public class EnableComponent : MonoBehaviour
{
    [SerializeField]
    public Instantiate instan;
    
    [SerializeField]
    public LaneCreator lanec;
    
    
    private void OnEnable()
    {
        instan.enabled = true;
        lanec.enabled = true;
        
    }
   
   
    void Update()
    {
       
    }
}
