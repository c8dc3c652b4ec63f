/*
 * Moves a passer along x toward destX. The commander can drive it through WalkUpdate, or after
 * SetSelfWalkUpdate it moves itself at speed 12 in Update. LateUpdate removes it from the
 * commander's list and destroys it once it reaches destX exactly, so SetCommander must be called
 * first.
 */
using UnityEngine;

public class PasserWalk : MonoBehaviour {
	private float origX;
	private float destX;
	bool selfWalkUpdate;

	private UnitWalkController commander;

	public void SetOrigX(float x){
		origX = x;
	}

	public void SetDestX(float x){
		destX = x;
	}

	public void WalkUpdate(float speed){
		// MoveTowards never overshoots, so x lands exactly on destX, e.g. speed 12 over 0.1 s
		// moves 1.2 units.
		float x = Mathf.MoveTowards (transform.position.x, destX, speed * Time.deltaTime);
		transform.position = new Vector3 (x, transform.position.y, transform.position.z);
	}

	// Update is called once per frame
	void LateUpdate () {
		if (transform.position.x == destX) {
				// The passer leaves the commander's list before its object is destroyed.
				commander.RemoveGameObjectFromPasserList(this.gameObject);
				GameObject.Destroy(this.gameObject);
		} 
	} 

	public void SetSelfWalkUpdate(){
		selfWalkUpdate = true;
	}

	void Update(){
		if (selfWalkUpdate) {
			WalkUpdate(12);		
		}
	}

	public void SetCommander(UnitWalkController commander){
		this.commander = commander;
	}

	public void Invisiable(){
		for (int i = 0; i < this.transform.childCount; i++) {
			this.transform.GetChild(i).active = false;
		}
	}
}
