using UnityEngine;

public class SirenRotateCS : MonoBehaviour {
    
	private Transform tBackgroundRotation;
	
	private float fBackgroundRotateValue;
	
	// Use this for initialization
	void Start ()
	{
		tBackgroundRotation = this.transform;
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		// Eases the spin speed from zero toward 8 degrees per physics step.
		fBackgroundRotateValue = Mathf.Lerp(fBackgroundRotateValue, 8, Time.deltaTime);
		tBackgroundRotation.transform.Rotate(0, fBackgroundRotateValue, 0);
	}
}
