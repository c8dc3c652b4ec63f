/*
 * Gives each coin pickup its value from CurrencyMgr when it starts.
 */
using UnityEngine;

public class PowerUpCurrency  : MonoBehaviour
{
	public CurrencyType currencyType;

	[HideInInspector]
	public int currencyNum;

	private void Start()
	{
		currencyNum = CurrencyMgr.i.GetCurrencyNum(currencyType);
	}
}
