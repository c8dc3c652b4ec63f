/*
 * Static flag that, once set by the debug panel, keeps it disabled.
 */
using UnityEngine;

public class DebugData  {

	public static bool UIDebugClosed = false;
}
