/*
 * Drives the gift entry on the start screen through a Java Gift class. Start publishes the static
 * instance and hides the entry. On the matching channel it also creates the Java class and calls
 * its Start and Whether methods. GiftSdkStart, GiftWhether and GiftDownload each take an integer
 * string and update the breathing animation, the display state or a network toast. switchGiftType
 * stores a new eGetGiftType and pushes it to both the start screen and the gift panel.
 */
using UnityEngine;

public class GiftScript : MonoBehaviour
{
	public enum EGetGiftType
	{
		eHide,
		eShow,
		eInstall,
		eWait
	}

	public static GiftScript instance = null;

	public static bool isDownQiHoo;

	public GiftScript.EGetGiftType eGetGiftType;

	public bool isBreathing;

	/// <summary>
	/// Assigned only on the matching channel, and the CallJava methods use it directly, so they
	/// need Start to have taken that branch.
	/// </summary>
	private AndroidJavaClass androidQiHoo;

	private void Start()
	{
		GiftScript.instance = this;
		this.switchGiftType(GiftScript.EGetGiftType.eHide);
		if (ChannelMgr.instance.IsQiHoo)
		{
			this.androidQiHoo = new AndroidJavaClass("com.dordenex.qihoo.Gift");
			this.CallJavaStart();
			this.CallJavaWhether();
		}
	}

	private void switchGiftType(GiftScript.EGetGiftType type)
	{
		// Unless set in the inspector, the field starts at eHide, its default of 0, so the eHide
		// call from Start returns here without refreshing the UI.
		if (this.eGetGiftType == type)
		{
			return;
		}
		this.eGetGiftType = type;
		switch (this.eGetGiftType)
		{
		case GiftScript.EGetGiftType.eHide:
			UIController.instance.hStartController.showUIQiHoo(false);
			break;
		// Both states show the entry; only the text from UpdateGiftText tells them apart.
		case GiftScript.EGetGiftType.eShow:
		case GiftScript.EGetGiftType.eInstall:
			UIController.instance.hStartController.showUIQiHoo(true);
			break;
		case GiftScript.EGetGiftType.eWait:
			UIController.instance.hStartController.showUIQiHoo(false);
			break;
		}
		UIController.instance.hUIQiHoo.UpdateGiftText(this.eGetGiftType);
	}

	private void Update()
	{
	}

	public int CalljavaDownState()
	{
		return this.androidQiHoo.CallStatic<int>("getDownloadState", new object[0]);
	}

	public void CallJavaStart()
	{
		this.androidQiHoo.CallStatic("Start", new object[0]);
	}

	public void CallJavaWhether()
	{
		this.androidQiHoo.CallStatic("Whether", new object[0]);
	}

	public void CallJavaDownLoadQiHoo()
	{
		this.androidQiHoo.CallStatic("Download", new object[0]);
	}

	public void CallJavaFectched(string key)
	{
		// The entry is hidden in the wait state before the fetch request goes out.
		this.switchGiftType(GiftScript.EGetGiftType.eWait);
		this.androidQiHoo.CallStatic("Fectched", new object[]
		{
			key
		});
	}

	public void CallJavaOpenGiftUI()
	{
		this.androidQiHoo.CallStatic("openGiftUI", new object[0]);
	}

	private void GiftSdkStart(string value)
	{
		// Any nonzero number turns breathing on, and int.Parse throws on text that is not an
		// integer.
		this.isBreathing = ((int.Parse(value) != 0) ? true : false);
		UIController.instance.hStartController.UIQiHooAnimation(this.isBreathing);
	}

	private void GiftWhether(string value)
	{
		// 1 or 2 give eInstall, 0 or below give eHide, and 3 or more give eShow; for example "3"
		// shows the entry.
		if (int.Parse(value) > 0 && int.Parse(value) < 3)
		{
			this.switchGiftType(GiftScript.EGetGiftType.eInstall);
		}
		else if (int.Parse(value) <= 0)
		{
			this.switchGiftType(GiftScript.EGetGiftType.eHide);
		}
		else
		{
			this.switchGiftType(GiftScript.EGetGiftType.eShow);
		}
	}

	private void GiftDownload(string value)
	{
		// Only negative results raise the long toast; zero and positive values do nothing.
		if (int.Parse(value) < 0)
		{
			Toast.makeText("你的网络可能不通哦~", Toast.LENGTH_LONG).show();
		}
	}
}
