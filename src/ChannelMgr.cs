using UnityEngine;

/// <summary>
/// The distribution channel of this build. ChannelId is the one setting; the carrier flags, the
/// version text and the shop table follow from it.
/// </summary>
public class ChannelMgr
{
	/// <summary>
	/// The build's channel id. "000000" is the default build (the full catalogue with every pay
	/// code). Only ids with a Shop_ table of their own are known: "000032" a telecom build (its
	/// table differs from the default only in the telecom pay codes), "000054" a carrier build
	/// (the default codes without the packs over 30 yuan) whose carrier no file names, "500026" a
	/// store build (store product ids). Other channels use the default table.
	/// </summary>
	public static string ChannelId = "000000";

	private const string VERSION = "1.0.0";

	private const string CHANNEL_DEFAULT = "000000";
	private const string CHANNEL_CT = "000032";
	private const string CHANNEL_CARRIER = "000054";
	private const string CHANNEL_STORE = "500026";

	private static ChannelMgr _instance = null;
	public static ChannelMgr instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ChannelMgr();
			}
			return _instance;
		}
	}

	// No table or text of the files names the channel id of a CM, CU, 360 or WDJ build, so no
	// known id selects them.
	public bool IsCM
	{
		get { return false; }
	}

	public bool IsCT
	{
		get { return ChannelId == CHANNEL_CT; }
	}

	public bool IsCU
	{
		get { return false; }
	}

	/// <summary>
	/// Any carrier build (they get no server notice).
	/// </summary>
	public bool IsTelcomOperators
	{
		get { return IsCM || IsCT || IsCU || ChannelId == CHANNEL_CARRIER; }
	}

	public bool IsQiHoo
	{
		get { return false; }
	}

	public bool IsWDJ
	{
		get { return false; }
	}

	/// <summary>
	/// A channel login waiting to be sent when the run scene starts.
	/// </summary>
	public bool IsLoginXiaoMi { get; set; }
	public bool IsToLoginYY { get; set; }

	/// <summary>
	/// Shown on the About panel after "V", e.g. "1.0.0.000000".
	/// </summary>
	public string Version_Name
	{
		get { return VERSION + "." + ChannelId; }
	}

	public string GetShopDataTabelId()
	{
		switch (ChannelId)
		{
			case CHANNEL_CT:
			case CHANNEL_CARRIER:
			case CHANNEL_STORE:
				return ChannelId;
			default:
				return CHANNEL_DEFAULT;
		}
	}
}
