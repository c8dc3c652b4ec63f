/*
 * Lazily created singleton that forwards event logging and the redeem-service start straight to
 * AndroidScript.i. It adds no logic of its own.
 */
using UnityEngine;

public class BIMgr
{
	private static BIMgr _i;

	public BIMgr()
	{
	}

	public static BIMgr i
	{
		get
		{
			if (BIMgr._i == null)
			{
				BIMgr._i = new BIMgr();
			}
			return BIMgr._i;
		}
	}

	public void LogEvent(string eventId)
	{
		AndroidScript.i.LogEvent(eventId);
	}

	public void LogEvent(string eventId, string jsonValue)
	{
		AndroidScript.i.LogEvent(eventId, jsonValue);
	}

	public void StartRedeemService()
	{
		AndroidScript.i.StartRedeemService(null);
	}
}
