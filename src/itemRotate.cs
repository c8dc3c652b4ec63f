using UnityEngine;

public class itemRotate : MonoBehaviour {
	
	public float x;
	public float y;
	public float z;
	
	private Vector3 v3EulerAngles = new Vector3();
	
	// Use this for initialization
	void Start () {
		v3EulerAngles = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		v3EulerAngles += new Vector3(x,y,z);
		// Slerp clamps t to 1, so 360 jumps straight to the target. x, y and z are degrees added
		// per frame, so the spin depends on frame rate.
		transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(v3EulerAngles), 360);
	}
}
