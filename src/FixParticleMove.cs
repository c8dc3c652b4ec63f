using UnityEngine;

/// <summary>
/// On the workshop's pooled dice particle: BeginMove flies it from one world position to another
/// over DURATION seconds, then calls onArrive (which recycles it and pulses the model).
/// </summary>
public class FixParticleMove : MonoBehaviour {

	const float DURATION = 0.5f;

	private Vector3 fromPos;
	private Vector3 toPos;
	private System.Action arriveCall;
	private float elapsed;
	private bool isMoving = false;

	public void BeginMove(Vector3 from, Vector3 to, System.Action onArrive){
		fromPos = from;
		toPos = to;
		arriveCall = onArrive;
		elapsed = 0;
		isMoving = true;
		transform.position = from;
	}

	void Update () {
		if(!isMoving){
			return;
		}
		elapsed += Time.deltaTime;
		transform.position = Vector3.Lerp(fromPos, toPos, elapsed / DURATION);
		if(elapsed >= DURATION){
			isMoving = false;
			if(arriveCall != null){
				arriveCall();
			}
		}
	}
}
