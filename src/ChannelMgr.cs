using UnityEngine;

/// <summary>
/// The distribution channel of this build. Channel is the one setting; the carrier flags, the
/// version text and the shop table follow from it.
/// </summary>
public class ChannelMgr
{
	public const string DEFAULT = "default";
	public const string CM = "cm";
	public const string CT = "ct";
	public const string CU = "cu";
	public const string QIHOO = "qihoo";
	public const string WDJ = "wdj";
	public const string STORE = "store";

	/// <summary>
	/// The build's channel: one of the names above.
	/// </summary>
	public static string Channel = DEFAULT;

	private const string VERSION = "1.0.0";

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

	public bool IsCM
	{
		get { return Channel == CM; }
	}

	public bool IsCT
	{
		get { return Channel == CT; }
	}

	public bool IsCU
	{
		get { return Channel == CU; }
	}

	/// <summary>
	/// Any carrier build (they get no server notice).
	/// </summary>
	public bool IsTelcomOperators
	{
		get { return IsCM || IsCT || IsCU; }
	}

	public bool IsQiHoo
	{
		get { return Channel == QIHOO; }
	}

	public bool IsWDJ
	{
		get { return Channel == WDJ; }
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
		get { return VERSION + "." + GetShopDataTabelId(); }
	}

	/// <summary>
	/// The carriers sell the catalogue without the packs over 30 yuan: Shop_000032 with the
	/// telecom pay codes, Shop_000054 with the others. Shop_500026 holds the store's product ids;
	/// every other build sells the full catalogue of Shop_000000.
	/// </summary>
	public string GetShopDataTabelId()
	{
		switch (Channel)
		{
			case CT:
				return "000032";
			case CM:
			case CU:
				return "000054";
			case STORE:
				return "500026";
			default:
				return "000000";
		}
	}
}
