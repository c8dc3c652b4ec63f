using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pool of prefab instances kept inactive under one parent. It starts with preInit instances and
/// makes grow more whenever it runs dry; at most availableMaximum idle instances are kept, and a
/// recycled instance beyond that is destroyed.
/// </summary>
public class PrefabPool : IPrefabPool
{
	private Transform prefab;
	private Transform poolParent;
	private int growth;
	private int availableMaximum;
	private int unrecycledCount = 0;
	private List<Transform> availableList = new List<Transform>();

	public PrefabPool(Transform prefab, Transform parent, int preInitSize, int growth)
		: this(prefab, parent, preInitSize, growth, int.MaxValue)
	{
	}

	public PrefabPool(Transform prefab, Transform parent, int preInitSize, int growth, int availableMaximum)
	{
		this.prefab = prefab;
		this.poolParent = parent;
		this.growth = growth;
		this.availableMaximum = availableMaximum;
		Allocate(preInitSize);
	}

	public int UnrecycledPrefabCount
	{
		get { return unrecycledCount; }
	}

	public int AvailablePrefabCount
	{
		get { return availableList.Count; }
	}

	public int AvailablePrefabCountMaximum
	{
		get { return availableMaximum; }
	}

	/// <summary>
	/// An idle instance, made active under newParent. An empty pool first makes growth new ones.
	/// </summary>
	public Transform ObtainPrefabInstance(GameObject newParent)
	{
		if (availableList.Count == 0)
		{
			Allocate(Mathf.Max(growth, 1));
		}
		Transform instance = availableList[availableList.Count - 1];
		availableList.RemoveAt(availableList.Count - 1);
		instance.parent = newParent.transform;
		instance.gameObject.SetActive(true);
		unrecycledCount++;
		return instance;
	}

	/// <summary>
	/// Deactivates the instance and keeps it under the pool parent, or destroys it when the pool
	/// already holds its maximum of idle instances.
	/// </summary>
	public void RecyclePrefabInstance(Transform instance)
	{
		instance.gameObject.SetActive(false);
		unrecycledCount--;
		if (availableList.Count >= availableMaximum)
		{
			Object.Destroy(instance.gameObject);
			return;
		}
		instance.parent = poolParent;
		availableList.Add(instance);
	}

	private void Allocate(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Transform instance = (Transform)Object.Instantiate(prefab);
			instance.parent = poolParent;
			instance.gameObject.SetActive(false);
			availableList.Add(instance);
		}
	}
}
