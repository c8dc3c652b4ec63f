/*
 * Holds one character's runtime state: its table-driven behaviour and level rows, the bonus fields
 * that PlayerDataMgr derives from them, and counters for currency, level, hp and owned props.
 * Several integer counters are not stored as ints but as Base64-encoded strings through iTools, so
 * each read decodes and parses and each write formats and encodes. Those backing strings start
 * empty or null, so each encoded value should be assigned before it is first read, which
 * PlayerDataMgr.ParseLvProperty does for level and hp. The plain bonus fields start at zero and
 * are raised or lowered in place by PlayerDataMgr.
 */
using UnityEngine;

public class CharacterProperty
{
    public enum CharacterId
    {
        xuzheng,//徐峥
        huangbo,//黄渤
        beautifulgirl,//杨紫
        shenminv,
		zhoudongyu,//周冬雨
		yuanquan
    }

	/// <summary>
	/// One row of a level table; PlayerDataMgr stores these keyed by the level number as a string,
	/// and ParseLvProperty copies level and Hp and adds the three percentages.
	/// </summary>
	public struct LevelProperty
	{
		public int 		level,						//地图难度
						Hp;							//初始血量
		public float	doubleGoldPercentage,		//金币增幅
						tranTimeGainPercentage,		//变形时间增幅
						propTimeGainPercentage;		//道具时间增幅
	}

	/// <summary>
	/// One row of a behaviour table; lvTableName selects the level table loaded as "LvProperty_" +
	/// lvTableName, and specialFuntion picks the bonus applied by ParseBehaviourProperty.
	/// </summary>
	public struct PlayerBehaviour
	{
		public string 	behaviourId;
		public string 	name;     					//名字

		public string 	lvTableName;
		public SpecialFunction specialFuntion;
		public string 	motto;						//格言
		public string 	shopId;						//此人对应的shopManage中的id
		public string 	sex;
	}

	/// <summary>
	/// PlayerDataMgr casts the integer "specialFunction" column straight to this enum, so member
	/// order defines the table codes: None is 0, AddAutoLiveOne 1, and so on; reordering members
	/// changes what existing tables mean.
	/// </summary>
	public enum SpecialFunction
	{
		None,
		AddAutoLiveOne,			//增加一次复活
		AddKeysFrequency,
		AddTransTimePercentage,	//增加变形有效时间
		AddFireRangeFrequency,	//增加开枪机会
		AddOneBikeAtStart,		//开局自带双人悬浮车
		FreeAffordFourKeys,		//养寇自肥
		FreeMagnetismTimes_3,	//初始携带磁铁数量三个
		AllCurrencyDouble,		//金币钻石产出翻倍
		FreeSprintTimes_3,		//初始携带喷气道具数量三个
		FreeFireOnce,			//初始携带射击一次
		GiveTwoKeys,
		GiveMagnet

	}

    public string   id;
    /// <summary>
    /// 解锁状态
    /// </summary>
    public bool     isUnlocked;

    /// <summary>
    /// 当关聚集金币数量
    /// </summary>
    public int      treasureNum;



    /// <summary>
    /// Encoded backing store for diamondNum; the property writes "" + value, e.g. 42 becomes the
    /// encoding of "42", and reads reverse that.
    /// </summary>
    private string  _diamondNum = string.Empty;
    /// <summary>
    /// 持有钻石数量
    /// </summary>
    public int      diamondNum
    {
        get
        {
            return int.Parse(iTools.DecodeBase64(_diamondNum));
        }
        set
        {
            _diamondNum = iTools.EncodeBase64("" + value);
        }
    }

    private string  _goldNum = string.Empty;
	/// <summary>
	/// 持有金币数量
	/// </summary>
	public int   	goldNum
	{
		get
		{
			return int.Parse(iTools.DecodeBase64(_goldNum));
		}
		set
		{
			_goldNum = iTools.EncodeBase64("" + value);
		}
	}





    /// <summary>
    /// Owned prop counts, each kept as an encoded string like the outer counters; as a struct its
    /// string fields default to null, so each count needs a set before a get.
    /// </summary>
    public struct PossessProp
	{
		private string _magnetNum;
		private string _speedFastNum;
        private string _autobikeNum;
		private string _carNum;
	    /// <summary>
	    /// 磁铁数量
	    /// </summary>
	    public int    magnetNum
		{
			get
			{
				return int.Parse (iTools.DecodeBase64 (_magnetNum));
			}
			set
			{
				_magnetNum = iTools.EncodeBase64 ("" + value);
			}
		}
	    /// <summary>
	    /// 加速道具数量
	    /// </summary>
	    public int    speedFastNum
		{
			get
			{
				return int.Parse(iTools.DecodeBase64(_speedFastNum));
			}
			set
			{
				_speedFastNum = iTools.EncodeBase64("" + value);
			}
		}
		
	    /// <summary>
	    /// 悬浮车数量
	    /// </summary>
	    public int    autobikeNum
		{
			get
			{
				return int.Parse(iTools.DecodeBase64(_autobikeNum));
			}
			set
			{
				_autobikeNum = iTools.EncodeBase64("" + value);
			}
		}

	    /// <summary>
	    /// 小新号数量
	    /// </summary>
	    public int    carNum
		{
			get
			{
				return int.Parse(iTools.DecodeBase64(_carNum));
			}
			set
			{
				_carNum = iTools.EncodeBase64("" + value);
			}
		}
    }

    private string      _level = string.Empty;

    public  int         level
    {
        get
        {
            return int.Parse(iTools.DecodeBase64(_level));
        }
        set
        {
            _level = iTools.EncodeBase64("" + value);
        }
    }


    /// <summary>
    /// Tracks whether the last hp assignment was zero or below; read through isHpZero.
    /// </summary>
    private bool        _hpZero;

    /// <summary>
    /// for ui
    /// </summary>
    public int          uiHP;

    private string      _hp = string.Empty;

    public int          hp
    {
        get
        {
            return int.Parse(iTools.DecodeBase64(_hp));
        }

        set
        {
            // Only positive values update uiHP; zero and negatives just raise the flag, and the
            // encoded value is stored in both cases.
            if (value > 0)
            {
                _hpZero = false;
				uiHP = value;
            }
            else
            {
                _hpZero = true;
            }

            _hp = iTools.EncodeBase64("" + value);
        }
    }

    /// <summary>
    /// A struct field, so its counts can be set in place through
    /// characterProperty.possessProp.magnetNum without copying the struct back.
    /// </summary>
    public PossessProp  possessProp;

    public bool isHpZero()
    {
        return _hpZero;
    }

    public PlayerBehaviour  behaviour;
    public LevelProperty    lvProperty;

    /// <summary>
    /// quanbu one , lvzhi one
    /// </summary>
    public float    doubleGoldPercentage;

    /// <summary>
    /// hou quan shengyi
    /// </summary>
    public int      autoReliveNum;


    /// <summary>
    /// Calls every encoded getter, so level, hp, goldNum, diamondNum and all four prop counts must
    /// have been assigned first.
    /// </summary>
    public override string ToString()
    {
        return "playerId : " + id + " , behaviourId : " + behaviour.behaviourId + " , behaviour.name : " + behaviour.name + " , behaviour.motto : " + behaviour.motto + " , level : "
            + level + " ,hp : " + hp + " ,goldNum : " + goldNum + " ,diamondNum : " + diamondNum + " , treasureNum : " + treasureNum +
            " ,doubleGoldPercentage : " + doubleGoldPercentage + " ,autoReliveNum : " + autoReliveNum + " , addKeysFrequency : " + addKeysFrequency +
            " ,addTransTimePercentage : " + addTransTimePercentage + " ,addFireRangeFrequency : " + addFireRangeFrequency +
            " , magnetNum : " + possessProp.magnetNum + " , speedFastNum : " + possessProp.speedFastNum + " , autobikeNum : " + possessProp.autobikeNum +
            " , carNum : " + possessProp.carNum;
    }

    public enum Behaviours
    {
        behaviour_1 = 1,
        behaviour_2 = 2,
        behaviour_3 = 3,
        behaviour_4 = 4,
    }

    /// <summary>
    /// get and set
    /// </summary>
    public int      addKeysFrequency;

    /// <summary>
    /// get and set
    /// </summary>
    public float    addTransTimePercentage;

    /// <summary>
    /// get and set
    /// </summary>
    public int      addFireRangeFrequency;

    /// <summary>
    /// only set
    /// </summary>
    public float    addPropTimePercentage;

    /// <summary>
    /// 玩动物时间增加率
    /// </summary>
    public AnimateTranDataMgr.TransProperty bikeProperty,
        autobikeProperty,
        tricycleProperty,
        carProperty;


    /// <summary>
    /// 开局时候 是不是有 飞行摩托车
    /// </summary>
    public bool     isHaveOneBikeBegin;

    /// <summary>
    /// Set to 3 by FreeSprintTimes_3 and back to 0 when that behaviour is removed;
    /// freePropMagnetNum works the same way for FreeMagnetismTimes_3.
    /// </summary>
    public int      freePropSprintNum;
    public int      freePropMagnetNum;

    /// <summary>
    /// 开局自带 钥匙 数量
    /// </summary>
    public int      freeKeysNums;

    /// <summary>
    /// 开局自带磁铁效果初始距离
    /// </summary>
    public int      giveMagnetDistance = 1000;

    /// <summary>
    /// Set true by FreeFireOnce and false when it is removed.
    /// </summary>
    public bool     freeFire;

    /// <summary>
    /// 初始体验机会
    /// </summary>
    public int      freeTrialNum;

    /// <summary>
    /// 开局自带钥匙数
    /// </summary>
    public int      giveTwoKeys;

    /// <summary>
    /// 开局赠送磁铁
    /// </summary>
    public bool     giveMagnet;
}
