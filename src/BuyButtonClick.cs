/*
 * Forwards a button click by sending the method name and string value to the receiver object.
 */
using UnityEngine;

public class BuyButtonClick : MonoBehaviour
{
	private void OnClick()
	{
		this.Reciver.SendMessage(this.MethodName, this.value);
	}

	public GameObject Reciver;

	public string MethodName;

	public string value;
}
