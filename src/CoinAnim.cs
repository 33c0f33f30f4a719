/*
 * Bobs a coin and awards it when the player touches it. After one second, every half second the
 * coin rises 0.05 and snaps back to ypos 0.125 seconds later. Its first collision records the
 * resting height and freezes the rigidbody in place.
 */
using System.Collections;
using UnityEngine;

public class CoinAnim : MonoBehaviour
{
	private void Start()
	{
		base.InvokeRepeating("CoinJump", 1f, 0.5f);
	}

	private void CoinJump()
	{
		base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y + 0.05f, base.transform.position.z);
		base.StartCoroutine(this.Down(0.125f));
	}

	public IEnumerator Down(float time)
	{
		yield return new WaitForSeconds(time);
		base.transform.position = new Vector3(base.transform.position.x, this.ypos, base.transform.position.z);
		yield break;
	}

	private void OnCollisionEnter(Collision col)
	{
		this.ypos = base.transform.position.y;
		Rigidbody rb = base.GetComponent<Rigidbody>();
		if (!rb.isKinematic)
		{
			rb.isKinematic = true;
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// The coin total is stored in PlayerPrefs, so each pickup adds one to a saved count,
			// not a per-run count.
			int coins = PlayerPrefs.GetInt("Coin");
			coins++;
			if (PlayerPrefs.GetString("Sound") == "Enabled")
			{
				AudioController.Play("Coin");
			}
			PlayerPrefs.SetInt("Coin", coins);
			base.gameObject.SetActive(false);
		}
	}

	private void OnDisable()
	{
		// This stops the repeating bob whenever the coin is hidden, including after pickup.
		base.CancelInvoke();
	}

	public float ypos;

	private bool enable;
}
