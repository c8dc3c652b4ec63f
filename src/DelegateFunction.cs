using UnityEngine;

/// <summary>
/// Holder of the shared no-argument callback type.
/// </summary>
public class DelegateFunction
{
	public delegate void DoThing();
}
