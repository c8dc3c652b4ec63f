using UnityEngine;
using System;

/// <summary>
/// The game's bridge to its Android side: analytics, redeem codes, quitting, ads, more games,
/// feedback, the carrier's sound setting and push notices, all through the static methods of one
/// Java class. Created on first use when no scene object holds it, and kept across scene loads.
/// </summary>
public class AndroidScript : MonoBehaviour
{
	private const string JAVA_CLASS = "com.dordenex.game.AndroidBridge";

	private static AndroidScript _i = null;
	public static AndroidScript i
	{
		get
		{
			if (_i == null)
			{
				GameObject go = new GameObject("AndroidScript");
				DontDestroyOnLoad(go);
				_i = go.AddComponent<AndroidScript>();
			}
			return _i;
		}
	}

	private AndroidJavaClass bridge;

	void Awake()
	{
		_i = this;
	}

	private AndroidJavaClass Bridge
	{
		get
		{
			if (bridge == null)
			{
				bridge = new AndroidJavaClass(JAVA_CLASS);
			}
			return bridge;
		}
	}

	public void LogEvent(string eventId)
	{
		Bridge.CallStatic("LogEvent", eventId);
	}

	public void LogEvent(string eventId, string value)
	{
		Bridge.CallStatic("LogEvent", eventId, value);
	}

	/// <summary>
	/// Opens the gift-code service (its only caller, BIMgr, passes no callback).
	/// </summary>
	public void StartRedeemService(Action<string> callback)
	{
		Bridge.CallStatic("StartRedeemService");
	}

	public void QuitGame()
	{
		Bridge.CallStatic("QuitGame");
		Application.Quit();
	}

	public void ShowAdsOnPauseUI()
	{
		Bridge.CallStatic("ShowAdsOnPauseUI");
	}

	public void MoreGames()
	{
		Bridge.CallStatic("MoreGames");
	}

	public void StartFeedBack()
	{
		Bridge.CallStatic("StartFeedBack");
	}

	/// <summary>
	/// The carrier's sound setting: the Java side answers 1 when sound is switched off there, so
	/// sound stays on unless it says so.
	/// </summary>
	public bool MusicEnabled()
	{
		return Bridge.CallStatic<int>("MusicDisabled") == 0;
	}

	public void SetPushOnOff(bool on)
	{
		Bridge.CallStatic("SetPushOnOff", on);
	}
}
