// Stand-in for the Loom helper: actions queued from any thread run in Loom's Update on the frame loop
// (a kept "Loom" object created on first use, always on the frame loop's thread).
using System;
using System.Collections.Generic;
using UnityEngine;

public class Loom : MonoBehaviour
{
	private static Loom _current;
	private static readonly List<Action> _queued = new List<Action>();

	public static void QueueOnMainThread(Action action)
	{
		lock (_queued)
		{
			_queued.Add(action);
		}
		if (Engine.OnMainThread) Create();
		else Engine.Post(Create);
	}

	static void Create()
	{
		if (_current == null)
		{
			GameObject go = new GameObject("Loom");
			DontDestroyOnLoad(go);
			_current = go.AddComponent<Loom>();
		}
	}

	void Update()
	{
		List<Action> run;
		lock (_queued)
		{
			if (_queued.Count == 0) return;
			run = new List<Action>(_queued);
			_queued.Clear();
		}
		foreach (Action a in run) a();
	}
}
