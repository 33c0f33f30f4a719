/*
 * Shows the player's chosen character by reading the saved "Zombie" name from PlayerPrefs and
 * activating the matching child object. The name-to-index mapping is fixed and not in array order,
 * so Zombie must hold at least ten entries in that exact arrangement. CharacterSetUp hides them
 * all.
 */
using UnityEngine;

public class CharacterToPlay : MonoBehaviour
{
	private void Awake()
	{
		CharacterToPlay.instance = this;
	}

	private void Start()
	{
		this.CharacterSelect();
	}

	public void CharacterSetUp()
	{
		for (int i = 0; i < this.Zombie.Length; i++)
		{
			this.Zombie[i].SetActive(false);
		}
	}

	public void CharacterSelect()
	{
		// A name matching no case activates nothing, and Start never calls CharacterSetUp first,
		// so other objects keep their scene state.
		string character = PlayerPrefs.GetString("Zombie");
		switch (character)
		{
		case "Zombie Green":
			this.Zombie[0].SetActive(true);
			break;
		case "Business Man":
			this.Zombie[8].SetActive(true);
			break;
		case "Zombie Lady":
			this.Zombie[2].SetActive(true);
			break;
		case "Zombie Cop":
			this.Zombie[7].SetActive(true);
			break;
		case "Zombie Police":
			this.Zombie[4].SetActive(true);
			break;
		case "Zombie Punk":
			this.Zombie[5].SetActive(true);
			break;
		case "Zombie Puck 2":
			this.Zombie[9].SetActive(true);
			break;
		case "Zombie Nazi":
			this.Zombie[3].SetActive(true);
			break;
		case "Zombie Sheriff":
			this.Zombie[6].SetActive(true);
			break;
		case "Zombie IceBlue":
			this.Zombie[1].SetActive(true);
			break;
		}
	}

	public GameObject[] Zombie;

	public static CharacterToPlay instance;
}
