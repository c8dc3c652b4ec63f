// Stand-in for the gift-centre SDK's Gift class (Java): the game centre is not installed and cannot be
// fetched here; answers go to GiftScript's callbacks.
public class GiftInterface
{
	// 0: not installed (1, 2: downloading / installing).
	public int getDownloadState()
	{
		return 0;
	}

	// No gift centre: no breathing animation.
	public void Start()
	{
		UnityPlayer.UnitySendMessage("GiftScript", "GiftSdkStart", "0");
	}

	// Not installed: the entry stays hidden.
	public void Whether()
	{
		UnityPlayer.UnitySendMessage("GiftScript", "GiftWhether", "0");
	}

	// No network: the download fails.
	public void Download()
	{
		UnityPlayer.UnitySendMessage("GiftScript", "GiftDownload", "-1");
	}
}
