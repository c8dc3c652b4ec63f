using UnityEngine;


/// <summary>
/// 跟随玩家
/// </summary>
public class GunFireMovement : MonoBehaviour {

	Transform followed = null;
	// Update is called once per frame
	void Update () {

		// Stays put until setFllowed is called or after the target is destroyed.
		if (followed == null) {
			return;
		}

		gameObject.transform.position = followed.position;
	}

	public void setFllowed(Transform t)
	{
		followed = t;
	}
}
