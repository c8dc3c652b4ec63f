/*
 * Lazily created singleton that fetches a system notice from a server through NodeSelf and decides
 * when the notice layer may be shown. RequestNotice sends the device identifier unless notices are
 * disabled or already shown. On a response with status 0 it stores the content and skip values.
 * After parsing it opens the layer if CanShowNotice holds, and NoticeShowed is public so callers
 * can mark the notice as seen.
 */
using UnityEngine;

public class NoticeMng
{
	private static NoticeMng _instance = null;
	public static NoticeMng Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new NoticeMng();
			}
			return _instance;
		}
	}

	private bool _isValid = true;
	public bool IsValid
	{
		get
		{
			// Notices are off when the local flag is false or whenever the channel reports
			// IsTelcomOperators.
			return _isValid && !ChannelMgr.instance.IsTelcomOperators;
		}
	}

	private string _noticeText = string.Empty;
	public string NoticeText
	{
		get
		{
			// '#' in the server text marks a line break, e.g. "a#b" is shown on two lines.
			return _noticeText.Replace('#', '\n');
		}
		private set
		{
			_noticeText = value;
		}
	}

	private int _noticeSkip;
	public int NoticeSkip
	{
		get
		{
			return _noticeSkip;
		}
		private set
		{
			_noticeSkip = value;
		}
	}

	private bool _noticeShowed;
	public bool NoticeShowed
	{
		get
		{
			return _noticeShowed;
		}
		set
		{
			_noticeShowed = value;
		}
	}

	public void InitNotice()
	{
	}

	public void RequestNotice()
	{
		if(!IsValid || NoticeShowed)
		{
			return;
		}

		// CanShowNotice is checked even when status is missing or nonzero, so text stored by an
		// earlier response can still be shown.
		NodeSelf.Callback func = (string value) =>
		{
			JSONObject json = JSONObject.Parse (value);
			if (json.ContainKey ("status")) {
				int status = json.Get<int>("status");
				if(status == 0)
				{
					if (json.ContainKey ("content")) {
						NoticeText = json.Get<string> ("content");
					}
					if (json.ContainKey ("skip")) {
						NoticeSkip = json.Get<int> ("skip");
					}
				}
				else if (status == 10004) {
					Debuger.Log ("[Notice Info] 系统公告无内容");
				}else if (status == 10005) {
					Debuger.Log ("[Notice Info] 签名错误");
				}

			}
			if (CanShowNotice ()) {
				UIController.instance.ShowNoticeLayer();
			}
		};

		// Failures are ignored, so nothing is shown and no state changes.
		NodeSelf.Callback error = (string value) =>
		{

		};

		NodeSelf.instance.GetSystemNotice (UnityEngine.SystemInfo.deviceUniqueIdentifier, func, error);
	}

	public bool CanShowNotice()
	{
		// The start controller must be active, so a response that arrives after leaving that
		// screen shows nothing.
		return IsValid && !NoticeShowed && NoticeText!=string.Empty && UIController.instance.hStartController.gameObject.activeSelf;
	}
}
