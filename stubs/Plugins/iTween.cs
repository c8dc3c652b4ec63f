// Stand-in for the iTween plug-in: ScaleTo scales linearly over "time" seconds of the frame loop, then sends
// "oncomplete" to "oncompletetarget"; PutOnPath places linearly between the path points; drawing does nothing.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;
	private Vector3 fromScale;
	private float time;
	private float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(args.Length / 2);
		// An odd trailing argument is dropped here, whereas iTween logs an error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween tw = target.AddComponent<iTween>();
		tw.args = args;
		tw.fromScale = target.transform.localScale;
		// Only "time" and "scale" are read; iTween would also honour "delay" and "easetype"
		// (default easeOutExpo).
		tw.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
	}

	void Update()
	{
		if (args == null) return;
		elapsed += Time.deltaTime;
		float f = (time > 0f && elapsed < time) ? elapsed / time : 1f;
		Vector3 to = args.Contains("scale") ? (Vector3)args["scale"] : fromScale;
		transform.localScale = fromScale + (to - fromScale) * f;
		if (f < 1f) return;
		Hashtable done = args;
		args = null;
		Destroy(this);
		if (done.Contains("oncomplete"))
		{
			GameObject receiver = done.Contains("oncompletetarget") ? (GameObject)done["oncompletetarget"] : gameObject;
			if (done.Contains("oncompleteparams"))
				receiver.SendMessage((string)done["oncomplete"], done["oncompleteparams"]);
			else
				receiver.SendMessage((string)done["oncomplete"]);
		}
	}

	// Gizmo drawing for the editor: nothing is drawn here.
	public static void DrawLine(Transform[] line, Color color)
	{
	}

	public static void DrawPath(Transform[] path, Color color)
	{
	}

	public static void PutOnPath(GameObject target, Transform[] path, float percent)
	{
		if (path.Length == 1)
		{
			target.transform.position = path[0].position;
			return;
		}
		float p = percent < 0f ? 0f : (percent > 1f ? 1f : percent);
		float s = p * (path.Length - 1);
		int i = Math.Min((int)s, path.Length - 2);
		Vector3 a = path[i].position;
		Vector3 b = path[i + 1].position;
		target.transform.position = a + (b - a) * (s - i);
	}
}
