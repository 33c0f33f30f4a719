/*
 * Opens the gift window and freezes game time when a coin gift event fires.
 */
using UnityEngine;

public class CoinWindow : MonoBehaviour
{
	private void OnEnable()
	{
		EventsManager.OnCoinGift += this.OnGift;
	}

	private void OnDisable()
	{
		EventsManager.OnCoinGift -= this.OnGift;
	}

	private void OnGift()
	{
		this.window.SetActive(true);
		Time.timeScale = 0f;
	}

	public GameObject window;
}
