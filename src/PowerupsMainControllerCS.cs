using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the timed power-ups (magnet and sprint) with their HUD bars, and takes what the player
/// picks up: coins, keys and oranges.
/// </summary>
public class PowerupsMainControllerCS : MonoBehaviour
{
	/// <summary>
	/// Each value is the column of its time in the Pro_PowerUp table (Time_Magnetism is column 0,
	/// Time_Sprint column 6), so PlayerColliderInSprint's deactivatePowerup with Sprint ends the sprint.
	/// </summary>
	public enum PowerUps
	{
		Magnetism = 0,
		Sprint = 6
	}

	private Dictionary<PowerUps, float> powerupDurationDic;		// 道具基础时间（表）
	private Dictionary<PowerUps, float> powerupTotalTimeDic;	// 本次持续时间（含角色加成）
	private Dictionary<PowerUps, float> powerupTimeLeftDic;		// 剩余时间
	private int iDefaultCoinNum;								// 不带 PowerUpCurrency 的金币（隧道）价值

	void Awake()
	{
		csvDataParent powerUpData = dataManage.Instance("Pro_PowerUp");
		string[] keys = powerUpData.getKeyArray();

		powerupDurationDic = new Dictionary<PowerUps, float>();
		powerupTotalTimeDic = new Dictionary<PowerUps, float>();
		powerupTimeLeftDic = new Dictionary<PowerUps, float>();
		foreach (PowerUps powerup in System.Enum.GetValues(typeof(PowerUps)))
		{
			powerupDurationDic[powerup] = powerUpData.getFloat(0, keys[(int)powerup]);
			powerupTotalTimeDic[powerup] = 0;
			powerupTimeLeftDic[powerup] = 0;
		}
		iDefaultCoinNum = powerUpData.getInt(0, "CoinNum_Default");
	}

	/// <summary>
	/// Power-up time runs only while the run is going; each frame the HUD bar shows the share used.
	/// </summary>
	void Update()
	{
		if (!ScriptManager.getInstance().hInGameScript.isGameStart())
		{
			return;
		}

		foreach (PowerUps powerup in System.Enum.GetValues(typeof(PowerUps)))
		{
			if (!isPowerupActive(powerup))
			{
				continue;
			}
			powerupTimeLeftDic[powerup] -= Time.deltaTime;
			if (powerupTimeLeftDic[powerup] <= 0)
			{
				deactivatePowerup((int)powerup);
			}
			else
			{
				UpdateProgressBar(powerup, 1.0f - powerupTimeLeftDic[powerup] / powerupTotalTimeDic[powerup]);
			}
		}
	}

	public bool isPowerupActive(PowerUps powerup)
	{
		return powerupTimeLeftDic[powerup] > 0;
	}

	/// <summary>
	/// Ends the power-up with that value at once and hides its bar.
	/// </summary>
	public void deactivatePowerup(int powerup)
	{
		PowerUps type = (PowerUps)powerup;
		powerupTimeLeftDic[type] = 0;
		UpdateProgressBar(type, 0);
	}

	public void UIActivateSprint()
	{
		ActivatePowerup(PowerUps.Sprint);
		SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Speed_UP);
		BI.instance.add(BI.Event.DashCount, 1);
	}

	public void UIActivateMangetism()
	{
		ActivatePowerup(PowerUps.Magnetism);
	}

	/// <summary>
	/// The table's time grows by the character's prop-time bonus, e.g. 6 s with 0.2 gives 7.2 s.
	/// </summary>
	private void ActivatePowerup(PowerUps powerup)
	{
		float time = powerupDurationDic[powerup] * (1 + CharacterMgr.instance.GetPropTimeGain());
		powerupTotalTimeDic[powerup] = time;
		powerupTimeLeftDic[powerup] = time;
	}

	private void UpdateProgressBar(PowerUps powerup, float percent)
	{
		UIGameRunningCtr runningCtr = UIController.instance.hGameRunningCtr;
		switch (powerup)
		{
			case PowerUps.Magnetism:
				runningCtr.UpdatePropMagntProgressBar(percent);
				break;
			case PowerUps.Sprint:
				runningCtr.UpdatePropSprintProgressBar(percent);
				break;
		}
	}

	/// <summary>
	/// A pick-up reached the player. Coins go to the run's gold and score; coins the magnet pulled
	/// also count for CurrencyMgr's hint. Keys go to AnimateKeyMgr and the HUD, oranges to OrangeMng.
	/// </summary>
	public void collectedPowerup(PowerupScriptCS powerup)
	{
		if (powerup.IsKey())
		{
			AnimateKeyMgr.instance.AddKeysNum(1);
			UIController.instance.hGameRunningCtr.UpdateKeysNum();
			return;
		}

		if (powerup.IsOrange())
		{
			OrangeMng.Instance.AddOrange(1);
			return;
		}

		int coinNum = powerup.GetCurrencyNum();
		if (coinNum <= 0)
		{
			coinNum = iDefaultCoinNum;
		}
		ResultMgr.i.AddGoldInGame(coinNum);
		ScoreMng.Instance.GainGold(coinNum);
		SoundManagerCS.Instence().playCoinStep();
		BI.instance.add(BI.Event.GoldCollect, coinNum);
		if (ScriptManager.getInstance().hControllerScript.bTunnel)
		{
			BI.instance.add(BI.Event.SewerGold, coinNum);
		}
		if (powerup.IsAttracted())
		{
			CurrencyMgr.i.IncreaseCurrencyNum(coinNum);
			BI.instance.add(BI.Event.MagnetGold, coinNum);
		}
	}
}
