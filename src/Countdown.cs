using UnityEngine;

/// <summary>
/// Timer component. It tests true while time remains, so !cd is true once the time is up (and for
/// a timer never set). Unless SetAlwaysRun was called, it does not count while the run is paused.
/// </summary>
public class Countdown : MonoBehaviour
{
	private float fTimeLeft = 0;
	private bool bAlwaysRun = false;

	/// <summary>
	/// (Re)starts the countdown from the given seconds.
	/// </summary>
	public void setTimer(float seconds)
	{
		fTimeLeft = seconds;
	}

	/// <summary>
	/// Keeps counting while the game is paused.
	/// </summary>
	public void SetAlwaysRun()
	{
		bAlwaysRun = true;
	}

	void Update()
	{
		if (!bAlwaysRun && InGameScriptCS.instance != null && InGameScriptCS.instance.isGamePaused())
			return;

		if (fTimeLeft > 0)
			fTimeLeft -= Time.deltaTime;
	}

	/// <summary>
	/// True while time remains; false once it is up, and for a missing or destroyed timer.
	/// </summary>
	public static implicit operator bool(Countdown cd)
	{
		return cd != null && cd.fTimeLeft > 0;
	}
}
