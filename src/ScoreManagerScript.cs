/*
 * Tracks the run's score and apple count in memory. It keeps the best score, total apples, game
 * count and lives in PlayerPrefs, each created as 0 on first read. A self-restarting coroutine
 * adds one point per tick while IsIncrementScore is set, with the tick length chosen from the
 * copter's game mode. Apples convert into lives in groups of ten, and each update rewrites the
 * matching text label.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;


public class ScoreManagerScript : MonoBehaviour {

	public Text scoreText;
	public Text lifeText;
	public Text appleText;

	private static ScoreManagerScript scoreInstance;
	private bool isIncrementScore=false;


	private int score=0;
	private int apple=0;

	private void Awake(){
		scoreInstance=this;
	}

	// Use this for initialization
	void Start () {

		StartCoroutine (ScoreIncrementor(0.1f));


	}

	// Update is called once per frame
	void Update () {

	}

	public void IncrementScore(string label,int increment){
		Score += increment;
		scoreText.text = label+" " + Score;

		// The high score is written as soon as the run passes it, not at game over.
		if (Score > HighScore) {
			HighScore = Score;

		}
	}


	public void IncrementApple(string label,int increment){
		Apple += increment;

		// 9 plus 1 gives 10, which resets to 0 and adds a life; 8 plus 5 gives 13, which also
		// resets to 0, so the extra 3 are not carried over.
		if (Apple >=10) {
			Apple =0;
			IncrementLife (string.Empty, 1);
		}

		appleText.text = label+" " + Apple;

		// The lifetime total gets the full increment, regardless of the reset above.
		TotalApple+=increment;
	}

	public void IncrementLife(string label,int increment){
		Life += increment;
		lifeText.text = "Life: " + Life+" x";
	}

	public void ResetScore(){

		Score = 0;
		Apple = 0;

		// Adding zero only refreshes the labels; lives are not reset.
		IncrementScore (string.Empty, 0);
		IncrementApple (string.Empty, 0);
		lifeText.text = "Life: "+Life+" x";


	}

	public static ScoreManagerScript Instance{
		get{ return scoreInstance;}
	}

	public int Score{
		get{ return score;}
		set{score=value;}
	}

	public int Apple{
		get{ return apple;}
		set{apple=value;}
	}


	public int HighScore{
		get{
			if(!PlayerPrefs.HasKey("bestScore")){
				PlayerPrefs.SetInt("bestScore",0);
			}
			return PlayerPrefs.GetInt("bestScore");
		}
		set{
			PlayerPrefs.SetInt("bestScore",value);
		}
	}

	public int TotalApple{
		get{
			if(!PlayerPrefs.HasKey("totalApple"))
			{
				PlayerPrefs.SetInt("totalApple",0);
			}
			return PlayerPrefs.GetInt("totalApple");
		}
		set{
			PlayerPrefs.SetInt("totalApple",value);
		}
	}

	public int Games{
		get{
			if(!PlayerPrefs.HasKey("noOfGames"))
			{
				PlayerPrefs.SetInt("noOfGames",0);
			}
			return PlayerPrefs.GetInt("noOfGames");
		}
		set{
			PlayerPrefs.SetInt("noOfGames",value);
		}
	}

	public int Life{
		get{
			if(!PlayerPrefs.HasKey("noOfLife"))
			{
				PlayerPrefs.SetInt("noOfLife",0);
			}
			return PlayerPrefs.GetInt("noOfLife");
		}

		set{
			PlayerPrefs.SetInt("noOfLife",value);
		}
	}

	public bool IsIncrementScore{
		get{ 
			return isIncrementScore;
		}

		set{ 
			isIncrementScore=value;
		}
	}


	private IEnumerator ScoreIncrementor(float incrementSeconds){
		// Modes 0, 1 and 2 give ticks of 0.5, 0.3 and 0.1 s, and any other mode keeps the interval
		// passed in. The mode is read on each tick, so a change applies from the next tick.
		switch (CopterScript.Instance.GameMode) {
		case 0:incrementSeconds=0.5f;
			break;
		case 1:incrementSeconds=0.3f;
			break;
		case 2:incrementSeconds=0.1f;
			break;
		}

		yield return new WaitForSeconds(incrementSeconds);

		if (isIncrementScore) {			
			IncrementScore("Score:",1);
		}
		// Each tick starts a fresh coroutine instead of looping, passing on the current interval.
		StartCoroutine(ScoreIncrementor(incrementSeconds));
	}

}
