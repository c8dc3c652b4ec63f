/*
 * Sends share requests to a Java share interface and turns the numeric result into a callback or a
 * toast. Awake publishes the instance through the static i, and Start creates the Java class. Each
 * share method stores its success callback before calling Java. ShareCallBackFromAndroid parses
 * the result code and runs the stored callback only on completion.
 */
using UnityEngine;

public class ShareScript : MonoBehaviour
{
	public delegate void ShareCallBack();

	private enum ShareState
	{
		/// <summary>
		/// Codes start at 1: 1 is complete, 2 cancel and 3 fail. Any other number matches no case
		/// and is ignored.
		/// </summary>
		complete = 1,
		cancel,
		fail
	}

	private static ShareScript _i;

	/// <summary>
	/// Only one callback is held, so a second share before the first result replaces it.
	/// </summary>
	private ShareScript.ShareCallBack shareSucEvent;

	private AndroidJavaClass shareClass;

	public int shareNum;

	public string shareUrl = "http://share.example/";

	public string[] shareArray = new string[]
	{
		"心花路放，两个基友一条狗的猎艳之路！官方跑酷手游！",
		"心花路放，徐峥黄渤和你一起跑！官方跑酷手游！",
		"心花路放，两男N女和一条狗的爱情故事……官方跑酷手游！",
		"心花路放，老婆跑了，妹子来了！官方跑酷手游！"
	};

	public static ShareScript i
	{
		get
		{
			// Returns null until Awake has run; nothing creates it on demand.
			return ShareScript._i;
		}
	}

	public string shareTxt
	{
		get
		{
			int num = iTools.random(this.shareArray.Length);
			return this.shareArray[num];
		}
	}

	private void Awake()
	{
		ShareScript._i = this;
	}

	private void Start()
	{
		this.shareClass = new AndroidJavaClass("com.sharesdk.share.ShareInterface");
	}

	/// <summary>
	/// Needs Start to have run, since shareClass is created there.
	/// </summary>
	public void ShareToWechat(string content, string url, string imagePath, bool isShowUI, ShareScript.ShareCallBack sucEvent)
	{
		this.shareSucEvent = sucEvent;
		this.shareClass.CallStatic("shareToWechat", new object[]
		{
			content,
			url,
			imagePath,
			isShowUI
		});
	}

	public void ShareToWechatMoment(string content, string url, string imagePath, bool isShowUI, ShareScript.ShareCallBack sucEvent)
	{
		this.shareSucEvent = sucEvent;
		this.shareClass.CallStatic("shareToWechatMoments", new object[]
		{
			content,
			url,
			imagePath,
			isShowUI
		});
	}

	private void ShareCallBackFromAndroid(string strAction)
	{
		Debuger.Log("[ShareScript.ShareCallBack] strAction : " + strAction);
		// int.Parse throws on non-numeric text, and the enum cast accepts any integer.
		ShareScript.ShareState shareState = (ShareScript.ShareState)int.Parse(strAction);
		switch (shareState)
		{
		case ShareScript.ShareState.complete:
			if (this.shareSucEvent != null)
			{
				this.shareSucEvent();
			}
			break;
		case ShareScript.ShareState.cancel:
			Toast.makeText("取消分享", Toast.LENGTH_SHORT).show();
			break;
		case ShareScript.ShareState.fail:
			Toast.makeText("分享失败", Toast.LENGTH_SHORT).show();
			break;
		}
	}
}
