using UnityEngine;
using GooglePlayGames;

public class LeaderBoardManager:MonoBehaviour{

	private const string LEADERBOARD_ID="YOUR_LEADERBOARD_ID";
	private static LeaderBoardManager leaderboard;

	private void Awake(){
		leaderboard=this;
	}


	void Start(){
		// Activate makes Play Games the Social.Active platform, so it must run before any Social
		// call below.
		GooglePlayGames.PlayGamesPlatform.Activate();

		if(Network.player.ipAddress!="0.0.0.0"){
			ReportScoreToLeaderboard();
		}

	}


	// Update is called once per frame
	void Update ()
	{
	
	}

	private void ProcessAuthentication(bool success){
		if(success){
			Debug.Log("Authentication successful");
		}else{
			Debug.Log("Failed to authenticate");
		}
	}

	private void ReportScore(bool success){
		if(success){
			Debug.Log("Authentication successful");

			// The score sent is the persisted best score read from ScoreManagerScript, not the
			// current run's score.
			Social.ReportScore(ScoreManagerScript.Instance.HighScore,LEADERBOARD_ID,(bool result)=>{
				if(result){
					Debug.Log("Successfully reported Score"+ScoreManagerScript.Instance.HighScore);
				}else{
					Debug.Log("Failed to report Score");
				}
			});

		}else{
			Debug.Log("Failed to authenticate");
		}
	}

	private void ShowLeaderboard(bool success){
		if(success){
			Debug.Log("Authentication successful");

			Social.ReportScore(ScoreManagerScript.Instance.HighScore,LEADERBOARD_ID,(bool result)=>{
				if(result){
					Debug.Log("Successfully reported Score"+ScoreManagerScript.Instance.HighScore);
				}else{
					Debug.Log("Failed to report Score");
				}
			});

			// The score report completes asynchronously, so the leaderboard UI may open before the
			// report callback logs.
			Social.ShowLeaderboardUI();
		}else{
			Debug.Log("Failed to authenticate");
		}
	}

	public void Authenticate(){
		Social.localUser.Authenticate(ProcessAuthentication);
	}

	public void ReportScoreToLeaderboard(){
		Social.localUser.Authenticate(ReportScore);
	}

	public void ShowLeaderboard(){
		// The method group resolves to the private bool overload, because Authenticate expects an
		// Action<bool>.
		Social.localUser.Authenticate(ShowLeaderboard);

	}

	public static LeaderBoardManager Instance{
		get{ return leaderboard;}
	}
}
