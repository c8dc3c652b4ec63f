// Stand-in for the share SDK's ShareInterface (Java): nothing can be shared here, so both shares answer
// "failed" (3) through ShareScript's ShareCallBackFromAndroid.
public class ShareInterface
{
	public void shareToWechat(string content, string url, string imagePath, bool isShowUI)
	{
		UnityPlayer.UnitySendMessage("ShareScript", "ShareCallBackFromAndroid", "3");
	}

	public void shareToWechatMoments(string content, string url, string imagePath, bool isShowUI)
	{
		UnityPlayer.UnitySendMessage("ShareScript", "ShareCallBackFromAndroid", "3");
	}
}
