using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The short queue calls the obstacle scripts use on System.Collections.Generic.Queue.
/// </summary>
public static class QueueExtensions
{
	public static bool hasMember<T>(this Queue<T> queue)
	{
		return queue.Count > 0;
	}

	public static T front<T>(this Queue<T> queue)
	{
		return queue.Peek();
	}

	public static void pop<T>(this Queue<T> queue)
	{
		queue.Dequeue();
	}
}
