/*
 * Closes the coin gift window on the gift button event and resumes time, undoing the pause
 * CoinWindow sets. In scene index 0 it also starts a scene load.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinGiftScript : MonoBehaviour
{
	private void Awake()
	{
		CoinGiftScript.instance = this;
	}

	private void OnEnable()
	{
		EventsManager.OnGiftButtonClick += this.GiftButtonClick;
	}

	private void OnDisable()
	{
		EventsManager.OnGiftButtonClick -= this.GiftButtonClick;
	}

	private void GiftButtonClick()
	{
		base.gameObject.SetActive(false);
		Time.timeScale = 1f;
		if (Application.loadedLevel == 0)
		{
			SceneLoader.instance.Load();
		}
	}

	public Text coinvalue;

	public static CoinGiftScript instance;
}
