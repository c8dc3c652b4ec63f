using System;
using UnityEngine;

public class TunnelMap : MonoBehaviour
{
	private float CurrentAngle;

	private Vector3 CurrentDir;

	private Vector2 Current_MidPoint;

	private Vector3[] CurrentPositions;

	public GameObject TunnelMapPrefab;

	private GameObject CurrentMap;

	private float MapLength;

	private float waypointAngle;

	public static TunnelMap instance;

	public float WaypointAngle
	{
		get
		{
			return this.waypointAngle;
		}
	}

	public float CurrentPercent
	{
		get;
		set;
	}

	public float Length
	{
		get
		{
			return this.MapLength;
		}
	}

	private void Awake()
	{
		instance = this;
		// Parked far away at (10000,10000,0); the same offset is added to every path point below.
		this.CurrentMap = (GameObject)UnityEngine.Object.Instantiate(this.TunnelMapPrefab, new Vector3(10000f, 10000f, 0f), default(Quaternion));
		this.CurrentMap.transform.localEulerAngles = new Vector3(270f, 270f, 0f);
		this.CurrentMap.transform.parent = GameObject.Find("InitPath").transform;
	}

	private void Start()
	{
		this.InitCurrentPositions();
	}

	private void InitCurrentPositions()
	{
		this.CurrentPositions = new Vector3[this.CurrentMap.GetComponentInChildren<PathLineDrawerCS>().Parameterized_CPPositions.Length];
		for (int i = 0; i < this.CurrentPositions.Length; i++)
		{
			this.CurrentPositions[i] = this.CurrentMap.GetComponentInChildren<PathLineDrawerCS>().Parameterized_CPPositions[i];
			this.CurrentPositions[i] += new Vector3(10000f, 10000f, 0f);
		}
		this.MapLength = this.CurrentMap.GetComponentInChildren<PathLineDrawerCS>().fPathLength;
	}

	private Vector3 Interp(Vector3[] pts, float t)
	{
		// Catmull-Rom over the whole path with t in 0..1; values above 1 clamp to 2, so the last
		// segment is extrapolated past its end.
		t = Mathf.Clamp(t, 0f, 2f);
		// Needs at least four points so at least one segment exists.
		int num = pts.Length - 3;
		// e.g. 7 points give 4 segments; t 0.6 gives segment 2 at local 0.4.
		int num2 = Mathf.Min(Mathf.FloorToInt(t * num), num - 1);
		float num3 = t * num - num2;
		Vector3 vector = pts[num2];
		Vector3 vector2 = pts[num2 + 1];
		Vector3 vector3 = pts[num2 + 2];
		Vector3 b = pts[num2 + 3];
		return 0.5f * ((-vector + 3f * vector2 - 3f * vector3 + b) * (num3 * num3 * num3) + (2f * vector - 5f * vector2 + 4f * vector3 - b) * (num3 * num3) + (-vector + vector3) * num3 + 2f * vector2);
	}

	private float PosAngleofVector(Vector3 InputVector)
	{
		// 57.3 approximates degrees per radian; the result lies in [0, 360).
		float num = 57.3f * Mathf.Atan2(InputVector.z, InputVector.x);
		if (num < 0f)
		{
			num += 360f;
		}
		return num;
	}

	public Vector3 GetCurrentPointBasedOnPercent(float Percent_Val)
	{
		// Heading from a small central difference; WaypointAngle is updated as a side effect, and
		// coin placement reads it right after this call.
		Vector3 a = this.Interp(this.CurrentPositions, Percent_Val + 0.0001f);
		Vector3 b = this.Interp(this.CurrentPositions, Percent_Val - 0.0001f);
		Vector3 v = a - b;
		this.waypointAngle = this.PosAngleofVector(v);
		// Maps the heading to (-180, 180].
		if (this.waypointAngle > 180f)
		{
			this.waypointAngle -= 360f;
		}
		return this.Interp(this.CurrentPositions, Percent_Val);
	}
}
