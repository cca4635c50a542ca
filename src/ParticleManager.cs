/*
 * Holds two scene particle systems behind a static instance. One is a short hit burst that can be
 * placed anywhere, and the other is a trail that is switched on or off.
 */
using System.Collections;
using UnityEngine;

public class ParticleManager:MonoBehaviour{

	private static ParticleManager particleManagerInstance;

	public ParticleSystem hitParticle;
	public ParticleSystem aladinTrail;

	private void Awake(){
		particleManagerInstance=this;
	}

	// Use this for initialization
	void Start () {
		hitParticle.Stop();
		aladinTrail.Stop();
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SpawnHitParticle(Vector3 position){

		// Stopping first restarts the burst if one is still playing.
		if(!hitParticle.isStopped){
			hitParticle.Stop();
		}

		hitParticle.Play();
		hitParticle.transform.position=position;

		// Each call schedules its own stop 0.2 s later, so a stop still pending from an earlier
		// call can end a newer burst sooner.
		StartCoroutine(StopParticle(hitParticle,0.2f));
	
	}

	public void IsStopAladinTrail(bool isStop){
		if (isStop) {
			aladinTrail.Stop ();
		} else {
			aladinTrail.Play ();
		}
	}

	public static ParticleManager Instance{
		get{
			return particleManagerInstance;
		}
	}
	private IEnumerator StopParticle(ParticleSystem particle,float t){
		yield return new WaitForSeconds (t);
		particle.Stop ();
	}

}
