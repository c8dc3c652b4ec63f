using UnityEngine;

/// <summary>
/// The game's log switch: lines go to the console only while EnableLog is on (off unless set).
/// </summary>
public class Debuger {
	public static bool EnableLog = false;

	public static void Log(string message) {
		if (EnableLog) {
			Debug.Log(message);
		}
	}

	public static void LogError(string message) {
		if (EnableLog) {
			Debug.LogError(message);
		}
	}
}
