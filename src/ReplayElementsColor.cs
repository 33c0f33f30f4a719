/*
 * Holds three sets of label, outer and button colours.
 */
using UnityEngine;

public class ReplayElementsColor : MonoBehaviour 
{
	public Color splabel,spouter,spbutton;
	public Color snwlabel,snwouter,snwbutton;
	public Color smlabel,smouter,smbutton;



}
