/*
 * Loads the per-level stats of four vehicle types from their tables on first access to i. They are
 * kept in a map from type to a map from level text to TransProperty, and lookups index by type and
 * level. GetNewProperty turns gained experience into the vehicle's new level and leftover
 * experience. TransProperty is a struct, so every getter returns a copy.
 */
using System;
using System.Collections.Generic;

public class AnimateTranDataMgr
{
    public struct TransProperty
    {
        public string type;
        public string title;
        public string motto;
        private string _lv;
        /// <summary>
        /// _lv holds only what iTools.EncodeBase64 returns for the level's text, and the getter
        /// parses the level back after iTools.DecodeBase64.
        /// </summary>
        public int lv { get { return int.Parse(iTools.DecodeBase64(_lv)); } set { _lv = iTools.EncodeBase64("" + value); } }


        public float durationTime;     //载具时间
        public int addScorePercentage; //增加分数的百分比
        public int localExp;           //当前经验
        public int lvupExp;            //升级需要的经验总数
        public int shopId;             // 导向UI商店id
    }

    public const string BIKE = "bike";
    public const string AUTOBIKE = "autobike";
    public const string TRICYCLE = "tricycle";
    public const string CAR = "car";

    private static AnimateTranDataMgr _i;
    public Dictionary<string, Dictionary<string, TransProperty>> transInfoDic;

    public static AnimateTranDataMgr i
    {
        get
        {
            if (_i == null)
            {
                _i = new AnimateTranDataMgr();
                _i.Init();
            }
            return _i;
        }
    }

    void Init()
    {
        transInfoDic = new Dictionary<string, Dictionary<string, TransProperty>>();

        transInfoDic.Add(BIKE, LoadTransTable("Table_Bike_Property"));
        transInfoDic.Add(AUTOBIKE, LoadTransTable("Table_AutoBike_Property"));
        transInfoDic.Add(TRICYCLE, LoadTransTable("Table_Tricycle_Property"));
        transInfoDic.Add(CAR, LoadTransTable("Table_Car_Property"));
    }

    Dictionary<string, TransProperty> LoadTransTable(string TableName)
    {
        Dictionary<string, TransProperty> dic = new Dictionary<string, TransProperty>();

        csvDataParent data = dataManage.Instance(TableName);
        string transName = string.Empty;
        // Maps each table to its type name; any other table name leaves the type empty.
        switch (TableName)
        {
            case "Table_Bike_Property":
                transName = BIKE;
                break;
            case "Table_AutoBike_Property":
                transName = AUTOBIKE;
                break;
            case "Table_Tricycle_Property":
                transName = TRICYCLE;
                break;
            case "Table_Car_Property":
                transName = CAR;
                break;
        }
        int length = data.getDataArray().Length;
        string title = string.Empty;
        string motto = string.Empty;
        for (int i = 0; i < length; i++)
        {
            TransProperty oneTrans = default(TransProperty);
            oneTrans.type = transName;
            oneTrans.lv = data.getInt(i, "lv");
            oneTrans.durationTime = data.getFloat(i, "ghostTime");
            oneTrans.addScorePercentage = data.getInt(i, "scoreAddp");
            oneTrans.lvupExp = data.getInt(i, "LvExp");
            oneTrans.localExp = 0;
            oneTrans.title = data.get(i, "title");
            oneTrans.motto = data.get(i, "motto");

            // Entries are keyed by level text, so two rows with the same lv make Dictionary.Add
            // throw.
            dic.Add(oneTrans.lv.ToString(), oneTrans);
        }

        return dic;
    }

    public TransProperty GetTransProperty(string key, int lv)
    {
        return transInfoDic[key][lv.ToString()];
    }

    public TransProperty GetBikeTransProperty(int lv)
    {
        return GetTransProperty(BIKE, lv);
    }

    //获取当前自行车的最大等级属性
    public TransProperty GetBikeMaxLvProperty()
    {
        // Uses the entry count as the top level, so bike levels must run from 1 without gaps.
        return GetBikeTransProperty(transInfoDic[BIKE].Count);
    }

    public TransProperty GetAutoBikeTransProperty(int lv)
    {
        return GetTransProperty(AUTOBIKE, lv);
    }

    public TransProperty GetTricycleTransProperty(int lv)
    {
        return GetTransProperty(TRICYCLE, lv);
    }

    public TransProperty GetCarTransProperty(int lv)
    {
        return GetTransProperty(CAR, lv);
    }

    //获取最新的属性
    public TransProperty GetNewProperty(TransProperty current, int addExp)
    {
        int totalExp = 0;   //当前角色的总经验

        Dictionary<string, TransProperty> all = transInfoDic[current.type];
        //遍历本等级之前的所有总经验
        foreach (KeyValuePair<string, TransProperty> kv in all)
        {
            if (int.Parse(kv.Key) < current.lv)
            {
                totalExp += kv.Value.lvupExp;
            }
        }
        // The total is every lower level's lvupExp, plus the gain, plus the progress already made
        // inside the current level.
        totalExp += addExp;
        totalExp += current.localExp;

        int cumulativeExp = 0;                                               //经验叠加
        TransProperty newProperty = default(TransProperty);
        TransProperty lastProperty = default(TransProperty);
        foreach (KeyValuePair<string, TransProperty> kv in all)
        {
            cumulativeExp += kv.Value.lvupExp;
            lastProperty = kv.Value;
            // With lvupExp of 100, 200 and 300 for levels 1 to 3, current lv 2 with localExp 50
            // and addExp 180 give a total of 330. Running sums of 100 and 300 don't exceed it but
            // 600 does, so the result is level 3 with localExp 300 - (600 - 330) = 30.
            if (cumulativeExp > totalExp)
            {
                newProperty = all[kv.Key];
                break;
            }
        }
        // Experience beyond the last level's running sum stops at that level with localExp 0.
        if (cumulativeExp <= totalExp)
        {
            newProperty = lastProperty;
            newProperty.localExp = 0;
        }
        else
        {
            newProperty.localExp = newProperty.lvupExp - (cumulativeExp - totalExp);
        }

        if (newProperty.lv > current.lv)
        {
            //升级统计
            BI.instance.add(BI.Event.VehicleLevel, newProperty.lv - current.lv);

            // Reaching UIFixCarFactory.LV_MAX plays its own sound.
            if (newProperty.lv == UIFixCarFactory.LV_MAX)
            {
                SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.LevelUp_Max);
            }
        }

        return newProperty;
    }
}
