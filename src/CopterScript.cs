/*
 * Drives the player: a coroutine pushes it and the camera along x at a set rate, while Update
 * turns the held pointer into physics lift. Hitting a platform or bar plays a hit sound and
 * particles, then pauses for the save-me panel while ScoreManagerScript reports life left, or ends
 * the run with the game-over panel. StartCopter begins a run, PauseCopter and ResumeCopter bridge
 * a save, StopCopter ends it, and ResetCopterPosition puts the player back before the next tap.
 * The flags isGetInput, isStopCopter and isStartGame gate input, movement and restarting between
 * these states.
 */
using UnityEngine;
using System.Collections;


public class CopterScript : MonoBehaviour
{
		private static CopterScript copterInstance;
		Vector3 copterPositionVector;
		Vector3 cameraPositionVector;
		public Transform cameraTransform;
		private Vector3 copterResetVector;
		private Rigidbody2D copterRigidbody;
		/// <summary>
		/// Units moved along x per copterReachTime seconds; StartCopter overwrites it from the game
		/// mode.
		/// </summary>
		float copterMoveSpeed = 15;
		float copterReachTime = 2;
		float copterJumpForce = 2700;

		bool isGetInput = false;
		private bool isStopCopter = true;
		private bool isStartGame = false;
		/// <summary>
		/// True during the one second after a resume, when hits and apples are ignored.
		/// </summary>
		private bool isSavePlayer = false;
		private Animator aladinAnimator;
		BoxCollider2D[ ] copterColliders;
		// Use this for initialization
		void Awake ()
		{
				copterInstance = this;
				aladinAnimator =	GetComponent<Animator> ();
		}

		void Start ()
		{
				Application.targetFrameRate = 60;
				copterRigidbody = GetComponent<Rigidbody2D> ();
				copterRigidbody.gravityScale = 0;
				copterResetVector = this.gameObject.transform.position;
				cameraPositionVector = cameraTransform.position;
				copterColliders = GetComponents<BoxCollider2D> ();		
		}

		// Update is called once per frame
		void Update ()
		{
				if (isGetInput) {
						if (Input.GetMouseButtonDown (0)) {
								// A new press zeroes vertical speed and turns on light gravity, so
								// each tap starts lift from rest.
								copterRigidbody.gravityScale = 1;
								AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_JUMP);
								copterRigidbody.velocity = new Vector2 (copterRigidbody.velocity.x, 0);
						}
						if (Input.GetMouseButtonUp (0)) {
								copterRigidbody.gravityScale = 5;
								// Release switches to heavy gravity and sets vertical speed to the
								// velocity's magnitude, which is never negative: a fall at (0, -4)
								// becomes (0, 4).
								copterRigidbody.velocity = new Vector2 (copterRigidbody.velocity.x, copterRigidbody.velocity.magnitude);
						}
						if (!isStopCopter) {
								if (Input.GetMouseButton (0)) {
										// Force is scaled by frame time, about 2700 / 60 = 45 per
										// frame at the 60 fps target set in Start.
										copterRigidbody.AddForce ((Vector2)transform.up * Time.deltaTime * copterJumpForce, ForceMode2D.Force);
								}
						}
				} else if (UiManagerScript.Instance.IsEnableTouchToStartPanel) {
						if (Input.GetMouseButtonDown (0)) {
								if (isStartGame) {
										StartCopter ();
								}
						}
				}
		}

		void OnCollisionEnter2D (Collision2D collisionInfo)
		{
				if (collisionInfo.gameObject.CompareTag (ConstantsAndTags.PLATEFORM_UP) || collisionInfo.gameObject.CompareTag (ConstantsAndTags.PLATEFORM_DOWN)) {
						if (!isSavePlayer) {
									if (!IsStopCopter) {
											AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_HIT);
											ParticleManager.Instance.SpawnHitParticle (gameObject.transform.position + new Vector3 (0, 0.5f, 0));
											// With life left the run is only paused for a save; at
											// zero it ends.
											if (ScoreManagerScript.Instance.Life > 0) {
													PauseCopter ();
											} else {
													StopCopter ();
											}
									}
						}
				} 
		}

		void OnTriggerEnter2D (Collider2D colliderInfo)
		{
				if (colliderInfo.CompareTag (ConstantsAndTags.BAR_TAG) && !isSavePlayer) {
						if (!IsStopCopter) {
								AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_HIT);
								ParticleManager.Instance.SpawnHitParticle (colliderInfo.gameObject.transform.position);
								if (ScoreManagerScript.Instance.Life > 0) {
										PauseCopter ();
								} else {
										StopCopter ();
								}
						}
				}
				if (colliderInfo.CompareTag (ConstantsAndTags.APPLE) && !isSavePlayer) {
						AudioManager.Instance.PlayAudioClip (ConstantsAndTags.AUDIO_APPLE_COLLECT,0.7f);
						PoolManager.Instance.ReCycleGameObject (colliderInfo.gameObject);
						// The apple goes back to the pool and counts as one.
						ScoreManagerScript.Instance.IncrementApple (string.Empty, 1);
				}
		}

		void IsEnableColliders (bool isEnable)
		{
				for (int i=0; i<copterColliders.Length; i++) {
						copterColliders [i].enabled = isEnable;
				}
		}

		public void ResetCopterPosition ()
		{
				this.gameObject.transform.position = copterResetVector;
				this.gameObject.transform.rotation = Quaternion.identity;
				// The camera sits orthographicSize units ahead of the player in x, the same offset
				// MoveCopter keeps.
				cameraPositionVector.x = copterResetVector.x + Camera.main.orthographicSize;
				cameraTransform.position = cameraPositionVector;		
				// Zero gravity and a cleared velocity hold the player still until the next run
				// starts.
				copterRigidbody.gravityScale = 0;
				copterRigidbody.velocity = new Vector2 (0, 0);
				copterRigidbody.fixedAngle = true;
		}

		public void StartCopter ()
		{
				AudioManager.Instance.StartInGameLoop (AudioManager.Instance.IsMusic);
				aladinAnimator.SetBool ("fly",true);
				ParticleManager.Instance.IsStopAladinTrail (false);
				Everyplay.StartRecording ();
				Everyplay.SetMetadata ("Played At:", System.DateTime.Now);
				Everyplay.SetMetadata ("HighScore", ScoreManagerScript.Instance.HighScore);
				ScoreManagerScript.Instance.Games++;
				// Mode picks the speed, 45, 55 or 65 units per reach time for easy, medium and
				// hard; any other stored value keeps the current speed. It is set before the
				// coroutine below reads it.
				if(ConstantsAndTags.EASY_MODE == GameMode)
				{
				copterMoveSpeed = 45;
				}
				else if(ConstantsAndTags.MEDIUM_MODE == GameMode)
				{
				copterMoveSpeed = 55;
				}
				else if( ConstantsAndTags.HARD_MODE == GameMode)
				{
				copterMoveSpeed = 65;
				}
				ScoreManagerScript.Instance.ResetScore ();
				ScoreManagerScript.Instance.IsIncrementScore = true;
				UiManagerScript.Instance.IsEnableTouchToStartPanel = false;	
				isGetInput = true;
				isStopCopter = false;
				copterRigidbody.isKinematic = false;
				StartCoroutine (MoveCopter (transform.position.x, transform.position.x + copterMoveSpeed, copterReachTime));
		}

		public void ResumeCopter ()
		{
				AudioManager.Instance.UnpauseInGameMusicLoop ();
				UiManagerScript.Instance.IsEnableSaveMePanel = false;
				aladinAnimator.SetBool ("fly",true);
				ParticleManager.Instance.IsStopAladinTrail (false);
				StartCoroutine (ResumeCopterCoroutine (0.5f));
		}
	
		public void PauseCopter ()
		{
				AudioManager.Instance.PauseInGameMusicLoop ();
				aladinAnimator.SetBool ("fly",false);
				ParticleManager.Instance.IsStopAladinTrail (true);
				isGetInput = false;
				isStartGame = false;
				IsStopCopter = true;
				ScoreManagerScript.Instance.IsIncrementScore = false;
				// Kinematic holds the body where it was hit while the save-me panel is shown.
				copterRigidbody.isKinematic = true;
				UiManagerScript.Instance.IsEnableSaveMePanel = true;
		}

		public void StopCopter ()
		{
		
				AudioManager.Instance.StartInGameLoop (false);
				aladinAnimator.SetBool ("fly",false);
				ParticleManager.Instance.IsStopAladinTrail (true);
				ScoreManagerScript.Instance.IsIncrementScore = false;
				isGetInput = false;
				isStartGame = false;
				IsStopCopter = true;
				// Left dynamic with gravity 1, so the player falls after the final hit.
				copterRigidbody.isKinematic = false;
				copterRigidbody.velocity = new Vector2 (0, 0);		
				copterRigidbody.fixedAngle = true;
				copterRigidbody.gravityScale = 1;
				UiManagerScript.Instance.IsEnableGameOverPanel = true;
		}



		// Getter Setter
		public static CopterScript Instance {
				get {
						return copterInstance; 
				}
		}

		public bool IsStopCopter {
				get {
						return isStopCopter; 
				}
				set {
						isStopCopter = value; 
				}
		}

		public bool IsStartGame {
				get {
						return isStartGame; 
				}
				set {
						isStartGame = value; 
				}
		}

		public float CopterSpeed {
				get {
						return copterMoveSpeed; 
				}
				set {
						copterMoveSpeed = value; 
				}
		}

		public float CopterReachTime {
				get {
						return copterReachTime; 
				}
				set {
						copterReachTime = value; 
				}
		}

		public bool IsGetInput {
				get { 
						return isGetInput;
				}
				set {
						isGetInput = value;		
				}
		}

		public int GameMode {
				get {
						// First read stores EASY_MODE, so a fresh install plays easy.
						if (!PlayerPrefs.HasKey ("gameMode")) {
								PlayerPrefs.SetInt ("gameMode", ConstantsAndTags.EASY_MODE);
						}
						return PlayerPrefs.GetInt ("gameMode");
				}
				set {
						PlayerPrefs.SetInt ("gameMode", value);
				}
		}
		// Coroutine

		IEnumerator MoveCopter (float fromX, float toX, float reachtime)
		{
				// i goes from 0 to 1 over reachtime seconds; speed 45 and time 2 move 22.5 units
				// per second. On reaching 1 a new segment starts from the current x, so motion is
				// endless until isStopCopter ends the loop; pausing or stopping ends this
				// coroutine and resuming starts a new one.
				float rate = 1.0f / reachtime;
				float i = 0.0f;	
				while (i < 1.0) {
						if (!isStopCopter) {
								// Time.deltaTime is 0 while timeScale is 0, so the pause button
								// freezes progress without ending the loop.
								i += rate * Time.deltaTime;
								copterPositionVector = transform.position;
								copterPositionVector.x = Mathf.Lerp (fromX, toX, i);
								cameraPositionVector.x = copterPositionVector.x + Camera.main.orthographicSize;
								transform.position = copterPositionVector;
								cameraTransform.position = cameraPositionVector;
								if (i >= 1) {
										fromX = transform.position.x;
										toX = transform.position.x + copterMoveSpeed;
										
										i = 0;
								}
						} else {
								i = 1;
						}
						yield return 0;
				}
		}

		IEnumerator ResumeCopterCoroutine (float t)
		{
				// Waits half a second after the save-me panel closes before movement and input
				// return.
				yield return new WaitForSeconds (t);
				isGetInput = true;
				isStartGame = true;
				this.IsStopCopter = false;
				// Hits and apples are ignored for one second after movement resumes.
				isSavePlayer = true;
				copterRigidbody.isKinematic = false;
				ScoreManagerScript.Instance.IsIncrementScore = true;
				StartCoroutine (MoveCopter (transform.position.x, transform.position.x + copterMoveSpeed, copterReachTime));
				yield return new WaitForSeconds (1.0f);
				isSavePlayer = false;
		}
}
