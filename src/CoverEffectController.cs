/*
 * Plays particle and mesh effects on four child objects that Start looks up by name and caches.
 * Start also hides the flow mesh, so it must run before any public method is called. The ghost
 * effect shows that mesh and plays the cover particles. Ending it hides the mesh, removes the
 * cover particles and plays the break burst. The relive effect plays either at this object's
 * origin or under a given x/z point.
 */
using UnityEngine;

public class CoverEffectController : MonoBehaviour {
	Transform tParticleBreak;
	Transform tParticleCover;
	Transform tParticleRelive;
	Transform tMeshFlow;

	// Use this for initialization
	void Start () {
		tParticleBreak = transform.FindChild ("break");
		tParticleCover = transform.FindChild ("cover");
		tParticleRelive = transform.FindChild ("relive");
		tMeshFlow = transform.FindChild ("flowMesh");
		// The flow mesh stays hidden until StartGhostEffect turns it on.
		tMeshFlow.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void StartGhostEffect(){
		tMeshFlow.gameObject.SetActive (true);
		ParticleSystem particle = (ParticleSystem)tParticleCover.GetComponent (typeof(ParticleSystem));
		particle.Play ();
	}

	public void EndGhostEffect(){
		tMeshFlow.gameObject.SetActive (false);
		ParticleSystem particle = (ParticleSystem)tParticleCover.GetComponent (typeof(ParticleSystem));
		// Stop followed by Clear removes the cover particles that are still alive, so they vanish
		// before the break burst starts.
		if(particle.isPlaying){
			particle.Stop ();
			particle.Clear ();
		}

		ParticleSystem breakParticle = (ParticleSystem)tParticleBreak.GetComponent (typeof(ParticleSystem));
		breakParticle.Play ();
	}

	public void StartReliveEffect() {
		tParticleRelive.localPosition = Vector3.zero;
		ParticleSystem particle = (ParticleSystem)tParticleRelive.GetComponent (typeof(ParticleSystem));
		particle.Play ();
	}

	public void StartReliveEffect(Vector3 pos) {
		// Only x and z come from pos; the effect keeps its own world height, e.g. pos (5, 2, 7)
		// with the effect at y 1 gives (5, 1, 7).
		tParticleRelive.position = new Vector3(pos.x, tParticleRelive.position.y, pos.z);
		ParticleSystem particle = (ParticleSystem)tParticleRelive.GetComponent (typeof(ParticleSystem));
		particle.Play ();
	}
}
