/*
 * Fills a Text with whatever its GameObject's name selects: the current points, the saved top
 * score, a fixed "Top" caption or the saved coin total. The points field is static and shared by
 * every Score, and ScorePoints adds one to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{

    public Text score;
	public static Score instance;

    public bool showscore;
	
	
	

	public static int points;

	void Awake () 
	{
		instance = this;
	
		points = 0;
		
	}
	void OnEnable ()
	{
		

		score = GetComponent<Text> ();
			
		// A first launch starts the saved coin total at 10.
		if (!PlayerPrefs.HasKey ("Coin"))
			PlayerPrefs.SetInt ("Coin", 10);

    }

	void Update ()
	{
		// The saved coin total is capped at 100000 on every frame.
		if (PlayerPrefs.GetInt ("Coin") > 100000)
			PlayerPrefs.SetInt ("Coin", 100000);   

        switch (gameObject.name)
        {

        case "Score":
			score.text = points.ToString();
			break;

        case "TopScore":
			score.text = PlayerPrefs.GetInt ("TopScore").ToString ();
            break;
            
        case "TopText":
            score.text = "Top";
            break;

        case "GoldCoinText":
		            score.text = PlayerPrefs.GetInt("Coin").ToString();
            break;
		case "Coin":
			score.text = PlayerPrefs.GetInt("Coin").ToString();
			break;
		   		    		    		    
        }

	

	}

	public void ScorePoints()
	{		
		points++;
	}

	void OnDisable ()
	{
		// Only the object named "Score" clears the shared points when disabled.
		if (gameObject.name == "Score")
		{
			points = 0;
		}

    }


	
	

} // Score
