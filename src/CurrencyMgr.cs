/*
 * Chooses which coin type to spawn at a given run distance, and counts coins drawn in so a tip can
 * be shown. LoadCurrencyTable turns the "CurrencyTable" rows into CurrencyInfo entries. Each entry
 * holds a starting distance, spawn weights and a queue of coin types. GetCurrencyTypeByDistance
 * finds the entry for a distance and hands out its queued types front first, then Gold_Normal once
 * the queue is empty. Lookup compares each row with the next, so rows are expected in ascending
 * distance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CurrencyMgr
{   

	public class CurrencyInfo
	{
		//金币掉落的距离
		public float distance;
		//每100米 金币间隔
		public int frequency;
		//多少个普通金币出现一个大金币
		public int bullionFrequency;
		public int Three_BullionFrequency;
		public int StarFrequency;
		public int CupFrequency;
		/// <summary>
		/// Queue of coin types consumed from the front; spawning removes items from it.
		/// </summary>
		public List<CurrencyType> list;
	}

	private static CurrencyMgr _i;
	private List<CurrencyInfo> currencyList;
	/// <summary>
	/// Separate copy of the last row's distance and type list, used to refill that row after its
	/// queue has been consumed.
	/// </summary>
	private CurrencyInfo lastCurrencyInfo;
	//储存最后一个currencyInfo 信息
	private CurrencyInfo saveLastCurrencyInfo;
	//吸到的金钱达到10显示一条提示
	private int catchCurrencyNum;

	public CurrencyMgr()
	{
		currencyList = new List<CurrencyInfo>();
	}

	public static CurrencyMgr i
	{
		get
		{
			if(_i == null)
			{
				_i = new CurrencyMgr();
				// The table is loaded on first access only; Init reloads it and resets the
				// counter.
				_i.LoadCurrencyTable();
			}
			return _i;
		}
	}
		
	public void Init()
	{
		catchCurrencyNum = 0;
		currencyList.Clear();
		LoadCurrencyTable();
	}

	private void LoadCurrencyTable()
	{
		csvDataParent csvData = dataManage.Instance("CurrencyTable");
		int rowCount = csvData.getDataArray().Length;
		for(int i = 0;i < rowCount;++i)
		{
			CurrencyInfo info = new CurrencyInfo();
			info.distance = csvData.getFloat(i,"distance");
			info.frequency = csvData.getInt(i,"frequency");
			info.bullionFrequency = csvData.getInt(i,"Bullion");
			info.Three_BullionFrequency = csvData.getInt(i,"Three_Bullion");
			info.StarFrequency = csvData.getInt(i,"Star");
			info.CupFrequency = csvData.getInt(i,"Cup");
			string indexCell = csvData.get(i,"index");
			// A cell such as "1+2+2" becomes three entries, each cast from its integer to
			// CurrencyType; empty pieces are dropped.
			string[] splitList = indexCell.Split(new string[] { "+" }, StringSplitOptions.RemoveEmptyEntries);
			info.list =  new List<CurrencyType>();
			for(int j = 0;j < splitList.Length;++j)
			{
				info.list.Insert(j,(CurrencyType)int.Parse(splitList[j]));

			}
			currencyList.Insert(i,info);
			if(i == rowCount - 1)
			{
				lastCurrencyInfo = new CurrencyInfo();
				lastCurrencyInfo.distance = info.distance;
				lastCurrencyInfo.list = new List<CurrencyType>();
				// AddRange copies the items, so emptying the live row's list leaves this template
				// intact.
				lastCurrencyInfo.list.AddRange(info.list);
			}
		}
	}

	private void ResetLastCurrencyInfo()
	{
		currencyList[currencyList.Count - 1].list.AddRange(lastCurrencyInfo.list);
	}

	//根据金币类型获取数值
	public int GetCurrencyNum(CurrencyType currencyType)
	{
		int currencyNum = 0;
		switch (currencyType) {
		case CurrencyType.Gold_Normal:
			currencyNum = 1;
			break;
		case CurrencyType.Gold_Bullion:
			currencyNum = 3;
			break;
		case CurrencyType.Gold_Three_Bullion:
			currencyNum = 10;
			break;
		case CurrencyType.Gold_Star:
			currencyNum = 20;
			break;
		case CurrencyType.Gold_Cup:
			currencyNum = 30;
			break;
		}
		return currencyNum;
	}
		
	//根据距离得到金币的信息
	private CurrencyInfo GetCurrencyInfoByDistance(float distance)
	{
		if(distance < currencyList[0].distance)
		{
			return null;
		}

		for(int i = 0;i < currencyList.Count;++i)
		{
			if(i == currencyList.Count - 1)
			{
				// The last row covers 1000 units. For rows at 0 and 1200, distance 2300 is 1100
				// past the last row, so that row moves to 2200 and its queue is refilled. It
				// advances only 1000 per call.
				if(distance - currencyList[i].distance < 1000)
				{
					return currencyList[i];
				}
				else
				{
					currencyList[i].distance += 1000;
					currencyList[i].list.Clear();
					currencyList[i].list.AddRange(lastCurrencyInfo.list);
					return currencyList[i];
				}

			}
			CurrencyInfo info = currencyList[i];
			CurrencyInfo nextInfo = currencyList[i + 1];
			// Both bounds are inclusive, so a distance equal to the next row's start still returns
			// the earlier row.
			if(distance >= info.distance && distance <= nextInfo.distance)
			{
				return info;
			}
		}
		return null;
	}

	//通过距离获取金币类型
	public CurrencyType GetCurrencyTypeByDistance(float distance)
	{
		//返回金币信息
		CurrencyInfo currencyInfo = GetCurrencyInfoByDistance(distance);

		if(currencyInfo == null)
		{
			return CurrencyType.Gold_Normal;
		}
		if(currencyInfo.list.Count == 0)
		{
			return CurrencyType.Gold_Normal;
		}
		CurrencyType currencyType = currencyInfo.list[0];
		// Removing the head means each call consumes one queued type, and repeated calls walk the
		// list in order.
		currencyInfo.list.RemoveAt(0);
		return currencyType;
	}

	//通过随机得到金币类型
	private CurrencyType GetCurrencyTypeByRandom(CurrencyInfo currencyInfo)
	{
		if(currencyInfo == null)
		{
			return CurrencyType.Gold_Normal;
		}

		// Weighted pick. With Bullion 5, Three_Bullion 3, Star 2 and Cup 0, a roll of 6 passes
		// Bullion, leaves 1, and yields Gold_Three_Bullion.
		int maxRandom = currencyInfo.bullionFrequency + currencyInfo.CupFrequency + currencyInfo.StarFrequency + currencyInfo.Three_BullionFrequency;
		int random = iTools.random(0,maxRandom);
		if (random < currencyInfo.bullionFrequency)
		{
			return CurrencyType.Gold_Bullion;
		}
		random  = random - currencyInfo.bullionFrequency;
		if(random < currencyInfo.Three_BullionFrequency)
		{
			return CurrencyType.Gold_Three_Bullion;
		}
		random  = random - currencyInfo.Three_BullionFrequency;
		if(random  < currencyInfo.StarFrequency)
		{
			return CurrencyType.Gold_Star;
		}

		return CurrencyType.Gold_Cup;
	}

	//吸到的金钱
	public void IncreaseCurrencyNum(int num)
	{
		catchCurrencyNum += num;
		// The counter is set to 0 rather than reduced by 10, so 8 then 5 shows one tip and drops
		// the extra 3.
		if(catchCurrencyNum >= 10)
		{
			UITextureTip.i.ShowTexture("ui_char_getaward");
			catchCurrencyNum = 0;
		}
	}
}
