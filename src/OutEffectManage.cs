/*
 * Singleton, set in Awake, that keeps this object at the player's x with y and z at zero every
 * frame.
 */
using UnityEngine;

public class OutEffectManage : MonoBehaviour {
	public ParticleSystem pSpeedLine;

	private Transform tPlayer;
	public static OutEffectManage instance;
	
	void Awake () {
		instance = this;
	}
	// Use this for initialization
	void Start () {
		tPlayer = GameFind.instance.tPlayer;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3 (tPlayer.position.x, 0, 0);
	}

	public void StartSpeedLine(){
		// Plays the speed lines only if a particle system is assigned and not already playing.
		if(pSpeedLine && !pSpeedLine.isPlaying){
			pSpeedLine.Play ();
		}
	}
	
	public void EndSpeedLine(){
		if(pSpeedLine && pSpeedLine.isPlaying){
			pSpeedLine.Stop ();
		}
	}
}
