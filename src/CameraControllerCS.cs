using UnityEngine;

/// <summary>
/// The camera rig on "ViewRoot": while not separated from the player it goes along with the
/// player's x and y (the camera paths under it keep their offsets), and a hit shakes it for a
/// moment. It is separated until the intro path hands over (beginEnd3Assistor) or the run starts.
/// </summary>
public class CameraControllerCS : MonoBehaviour
{
	[HideInInspector]
	public bool bSeprated = true;

	public float fShakeScale = 0.05f;		// 每单位冲击值的抖动幅度
	public float fShakeDamping = 10f;		// 冲击值每秒衰减

	private Transform tPlayer;
	private Vector3 v3LastPlayerPosition;
	private Vector3 v3ShakeOffset = Vector3.zero;
	private float fShakeImpulse;

	void Start()
	{
		tPlayer = GameObject.Find("Player").transform;
	}

	/// <summary>
	/// The run starts: follow the runner from here on.
	/// </summary>
	public void launchGame()
	{
		bSeprated = false;
	}

	public void setCameraShakeImpulseValue(int value)
	{
		fShakeImpulse = value;
	}

	void LateUpdate()
	{
		Vector3 v3Position = transform.position - v3ShakeOffset;
		if (!bSeprated)
		{
			v3Position += new Vector3(tPlayer.position.x - v3LastPlayerPosition.x, tPlayer.position.y - v3LastPlayerPosition.y, 0);
		}
		v3LastPlayerPosition = tPlayer.position;

		if (fShakeImpulse > 0)
		{
			v3ShakeOffset = new Vector3(0, Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * (fShakeImpulse * fShakeScale);
			fShakeImpulse = Mathf.MoveTowards(fShakeImpulse, 0, fShakeDamping * Time.deltaTime);
		}
		else
		{
			v3ShakeOffset = Vector3.zero;
		}
		transform.position = v3Position + v3ShakeOffset;
	}
}
