using UnityEngine;

public class SirenRotateCS : MonoBehaviour {
    
	private Transform tSiren;
	
	private float fRotateSpeed;
	
	// Use this for initialization
	void Start ()
	{
		tSiren = this.transform;
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		// Eases the spin speed from zero toward 8 degrees per physics step.
		fRotateSpeed = Mathf.Lerp(fRotateSpeed, 8, Time.deltaTime);
		tSiren.Rotate(0, fRotateSpeed, 0);
	}
}
