/*
 * Builds a tunnel path far from the play area and samples positions and heading along it. Awake
 * instantiates the prefab at (10000, 10000, 0) under InitPath. Start copies the path's
 * parameterized control points, shifted by the same offset, along with the path length.
 * GetCurrentPointBasedOnPercent evaluates a Catmull-Rom spline at a path fraction. As a side
 * effect it stores the heading that WaypointAngle returns, so read WaypointAngle after that call.
 */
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
			// Shifts each point by the spawn offset used in Awake.
			this.CurrentPositions[i] += new Vector3(10000f, 10000f, 0f);
		}
		this.MapLength = this.CurrentMap.GetComponentInChildren<PathLineDrawerCS>().fPathLength;
	}

	private Vector3 Interp(Vector3[] pts, float t)
	{
		// With 5 points there are 2 segments, so t = 0.75 gives 1.5, segment 1 and u = 0.5. Values
		// of t above 1 stay in the last segment with u above 1, extending its curve.
		t = Mathf.Clamp(t, 0f, 2f);
		// At least 4 points are needed for one segment.
		int segmentCount = pts.Length - 3;
		int segment = Mathf.Min(Mathf.FloorToInt(t * segmentCount), segmentCount - 1);
		float u = t * segmentCount - segment;
		Vector3 p0 = pts[segment];
		Vector3 p1 = pts[segment + 1];
		Vector3 p2 = pts[segment + 2];
		Vector3 p3 = pts[segment + 3];
		// The Catmull-Rom form passes through p1 at u = 0 and p2 at u = 1, with p0 and p3 shaping
		// the tangents.
		return 0.5f * ((-p0 + 3f * p1 - 3f * p2 + p3) * (u * u * u) + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u) + (-p0 + p2) * u + 2f * p1);
	}

	private float PosAngleofVector(Vector3 InputVector)
	{
		// 57.3 approximates degrees per radian; this gives the angle in the XZ plane, measured
		// from +X toward +Z, mapped to [0, 360).
		float angle = 57.3f * Mathf.Atan2(InputVector.z, InputVector.x);
		if (angle < 0f)
		{
			angle += 360f;
		}
		return angle;
	}

	public Vector3 GetCurrentPointBasedOnPercent(float Percent_Val)
	{
		// A central difference 0.0001 either side gives the path direction. The heading is then
		// folded into (-180, 180], so 270 becomes -90.
		Vector3 a = this.Interp(this.CurrentPositions, Percent_Val + 0.0001f);
		Vector3 b = this.Interp(this.CurrentPositions, Percent_Val - 0.0001f);
		Vector3 v = a - b;
		this.waypointAngle = this.PosAngleofVector(v);
		if (this.waypointAngle > 180f)
		{
			this.waypointAngle -= 360f;
		}
		return this.Interp(this.CurrentPositions, Percent_Val);
	}
}
