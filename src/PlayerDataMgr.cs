/*
 * Loads character tables into static dictionaries and builds CharacterProperty objects from them.
 * LoadPropertyTable must run before GetPlayerProperty or the level-based FreshLvProperty, since
 * both look up those dictionaries and throw KeyNotFoundException on a missing key. Parse methods
 * apply a behaviour's or level's bonuses with ExtraProperty as a +1 or -1 multiplier; the Fresh
 * methods first remove the old bonuses with -1 and then apply the new ones with +1 on the same
 * object.
 */
using System.Collections.Generic;

public class PlayerDataMgr
{
    /// <summary>
    /// Used as a multiplier: increase adds a bonus, decrease subtracts it or resets it to its off
    /// value.
    /// </summary>
    public enum ExtraProperty
    {
        increase = 1,
        decrease = -1
    }

    public struct Player_Behaviour
    {
        public string    playerId;
        public string    behaviourId;
    }

	/// <summary>
	/// Character id, then behaviourId, to behaviour row.
	/// </summary>
	public static Dictionary<string ,Dictionary<string, CharacterProperty.PlayerBehaviour>> behaviourDic;

	public static List<Player_Behaviour>  playerBehaviourList;
	/// <summary>
	/// Keyed by character id + "_" + behaviourId, then by level as a string, e.g. "hero_2" then
	/// "3".
	/// </summary>
	public static Dictionary<string ,Dictionary<string, CharacterProperty.LevelProperty>> lvPropertyDic;

	public static void Init()
	{
		behaviourDic = new Dictionary<string, Dictionary<string, CharacterProperty.PlayerBehaviour>>();
		lvPropertyDic = new Dictionary<string, Dictionary<string, CharacterProperty.LevelProperty>>();
		playerBehaviourList = new List<Player_Behaviour> ();
	}
	
	/// <summary>
	/// 加载角色行为基本属性表
	/// </summary>
	public static void LoadPropertyTable()
	{
		// Replaces all three collections, so reloading starts empty instead of throwing on
		// Dictionary.Add with an id already present; a duplicate id within one table still throws.
		Init();
		csvDataParent playerTable = dataManage.Instance("PlayerProperty_Table");
		for (int i = 0; i< playerTable.getDataArray().Length ; i ++)
		{
			string id 							= playerTable.get(i,"id"),
					 behaviourTableName			= playerTable.get(i,"behaviour_table");

			behaviourDic.Add(id , LoadBehaviourTable(behaviourTableName));
			foreach (KeyValuePair<string, CharacterProperty.PlayerBehaviour > item in behaviourDic[id])
			{
				string lvPropertyTable = item.Value.lvTableName;
				Player_Behaviour plb;
				plb = new Player_Behaviour();
				plb.playerId 		= id;
				plb.behaviourId 	= item.Key;
				playerBehaviourList.Add(plb);
				// Each behaviour loads its own level table, even when several behaviours name the
				// same one.
				lvPropertyDic.Add(id + "_" + plb.behaviourId, LoadLvPropertyTable("LvProperty_" + lvPropertyTable));
			}
		}
	}

	public static CharacterProperty GetPlayerProperty(string id, int lv, string behaviourId)
	{
		CharacterProperty characterProperty = new CharacterProperty();
		characterProperty.id 		= id;
		// Missing level or behaviour rows throw KeyNotFoundException here before any bonus is
		// applied.
		characterProperty.lvProperty = lvPropertyDic[id + "_" + behaviourId][lv.ToString()];
		characterProperty.behaviour = behaviourDic[id][behaviourId];
		// Behaviour first, then level: both add into addTransTimePercentage, e.g. 0.2 from the
		// behaviour plus 0.1 from the level gives about 0.3.
		ParseBehaviourProperty(characterProperty, characterProperty.behaviour , ExtraProperty.increase );
		ParseLvProperty(characterProperty, characterProperty.lvProperty , ExtraProperty.increase );
		return characterProperty;
	}

	/// <summary>
    /// 加载行为属性表
    /// </summary>
    public static Dictionary<string, CharacterProperty.PlayerBehaviour> LoadBehaviourTable(string tBehaviourName)
    {
		Dictionary<string, CharacterProperty.PlayerBehaviour> BehaviourDic = new Dictionary<string, CharacterProperty.PlayerBehaviour>();
        csvDataParent behaviourTable = dataManage.Instance(tBehaviourName);
        for (int i = 0; i< behaviourTable.getDataArray().Length ; i ++)
        {
            CharacterProperty.PlayerBehaviour playerBehaviour;
            playerBehaviour = new CharacterProperty.PlayerBehaviour();
			playerBehaviour.behaviourId	    = behaviourTable.get(i,"Id");
			playerBehaviour.lvTableName	    = behaviourTable.get(i,"lvName");
			playerBehaviour.shopId	        = behaviourTable.get(i,"shopid");

            playerBehaviour.name	        = LangMgr.instance.GetMsgContent(behaviourTable.get(i,"name")); 
			playerBehaviour.motto	        = LangMgr.instance.GetMsgContent(behaviourTable.get(i,"motto"));
			playerBehaviour.sex				= behaviourTable.get(i,"sex");

            // An integer with no matching member still casts, and then matches no case in
            // ParseBehaviourProperty, so it grants nothing.
            playerBehaviour.specialFuntion  = (CharacterProperty.SpecialFunction)behaviourTable.getInt(i,"specialFunction");
			BehaviourDic.Add(playerBehaviour.behaviourId , playerBehaviour);
        }
		return BehaviourDic;
    }

    public static Dictionary<string, CharacterProperty.LevelProperty> LoadLvPropertyTable(string lvPropertyName)
    {
		Dictionary<string, CharacterProperty.LevelProperty> dic = new Dictionary<string, CharacterProperty.LevelProperty>();
        csvDataParent lvPropertyTable = dataManage.Instance(lvPropertyName);
        for (int i = 0; i< lvPropertyTable.getDataArray().Length ; i ++)
        {
            CharacterProperty.LevelProperty lvProperty;
            lvProperty = new CharacterProperty.LevelProperty();
            lvProperty.level                    = lvPropertyTable.getInt(i,"Lv");
            lvProperty.Hp				        = lvPropertyTable.getInt(i,"hp");
			lvProperty.doubleGoldPercentage     = lvPropertyTable.getFloat(i,"doubleGoldPercentage");
			lvProperty.tranTimeGainPercentage   = lvPropertyTable.getFloat(i,"tranTimeGainPercentage");
			lvProperty.propTimeGainPercentage   = lvPropertyTable.getFloat(i,"propTimeGainPercentage");
			// Keyed by level as a string, e.g. Lv 3 becomes "3"; a repeated level throws on Add.
			dic.Add( lvProperty.level.ToString() , lvProperty);
        }
		return dic;
    }

	/// <summary>
	/// Mutates and returns the same object. Counting bonuses add or subtract a fixed step, while
	/// grant-style bonuses set an absolute value, so removing them restores zero or false
	/// regardless of the previous value.
	/// </summary>
	public static CharacterProperty ParseBehaviourProperty(
		CharacterProperty characterProperty,
		CharacterProperty.PlayerBehaviour behaviour, ExtraProperty extra )
	{
        switch (behaviour.specialFuntion)
        {
			case CharacterProperty.SpecialFunction.None:
				{
					break;
				}
            case CharacterProperty.SpecialFunction.AddFireRangeFrequency:
                {
                    characterProperty.addFireRangeFrequency += 20 * (int)extra;
                    break;
                }
            case CharacterProperty.SpecialFunction.AddAutoLiveOne:
                {
					// Clamped at zero so removing the bonus from a character that has already used
					// its relive does not go negative.
					characterProperty.autoReliveNum += 1 * (int)extra;
					if(characterProperty.autoReliveNum < 0){
						characterProperty.autoReliveNum = 0;
					}
                    break;
                }
            case CharacterProperty.SpecialFunction.AddKeysFrequency:
                {
                    characterProperty.addKeysFrequency += 20 * (int)extra;
                    break;
                }
            case CharacterProperty.SpecialFunction.AddOneBikeAtStart:
                {
					// Unlike the counting cases, this sets rather than adds, so applying twice
					// still yields true.
					characterProperty.isHaveOneBikeBegin = extra == ExtraProperty.decrease? false:true;
                    break;
                }
            case CharacterProperty.SpecialFunction.AddTransTimePercentage:
			{
				characterProperty.addTransTimePercentage += 0.2f * (int)extra;
				break;
			}
		    case CharacterProperty.SpecialFunction.FreeMagnetismTimes_3:
			{
				characterProperty.freePropMagnetNum = extra == ExtraProperty.decrease? 0:3;
				break;
			}
			case CharacterProperty.SpecialFunction.FreeSprintTimes_3:
			{
				characterProperty.freePropSprintNum = extra == ExtraProperty.decrease? 0:3;
				break;
			}
            case CharacterProperty.SpecialFunction.FreeAffordFourKeys:
            {
                characterProperty.freeKeysNums = extra == ExtraProperty.decrease? 0:4;
                break;
            }
		    case CharacterProperty.SpecialFunction.FreeFireOnce:
		    {
		        characterProperty.freeFire = extra == ExtraProperty.decrease? false:true;
		        break;
		    }
		    case CharacterProperty.SpecialFunction.GiveTwoKeys:
		    {
		        characterProperty.giveTwoKeys = extra == ExtraProperty.decrease? 0:2;
		        break;
		    }
		    case CharacterProperty.SpecialFunction.GiveMagnet:
		    {
		        characterProperty.giveMagnet = extra == ExtraProperty.decrease? false:true;
		        characterProperty.giveMagnetDistance = 1000;
		        break;
		    }
        }
		return characterProperty;
	}

	/// <summary>
	/// level and hp are overwritten, not scaled by extra, so a decrease still writes the old
	/// level's values; only the three percentages are added or subtracted. Assigning hp also
	/// refills it to the table value.
	/// </summary>
	public static CharacterProperty ParseLvProperty(CharacterProperty characterProperty ,CharacterProperty.LevelProperty lvProperty, ExtraProperty extra)
	{
		characterProperty.level = lvProperty.level;
		characterProperty.hp = lvProperty.Hp;

		characterProperty.addPropTimePercentage     += lvProperty.propTimeGainPercentage * (int)extra;
		characterProperty.doubleGoldPercentage      += lvProperty.doubleGoldPercentage   * (int)extra;
		characterProperty.addTransTimePercentage    += lvProperty.tranTimeGainPercentage * (int)extra;
		return characterProperty;
	}

	/// <summary>
	/// Removes the currently stored level's percentages, then applies the new ones, e.g.
	/// doubleGoldPercentage 0.5 at the old level and 0.8 at the new gives 0.5 - 0.5 + 0.8 = 0.8.
	/// The stored lvProperty must be the one that was applied, otherwise the subtraction removes
	/// the wrong amounts.
	/// </summary>
	public static CharacterProperty FreshLvProperty(CharacterProperty characterProperty ,CharacterProperty.LevelProperty newLvProperty)
	{
		CharacterProperty _characterProperty = ParseLvProperty(characterProperty ,characterProperty.lvProperty , ExtraProperty.decrease);
		_characterProperty.lvProperty = newLvProperty;
		return ParseLvProperty(_characterProperty, newLvProperty,  PlayerDataMgr.ExtraProperty.increase);
	}

	public static CharacterProperty FreshLvProperty(CharacterProperty characterProperty ,int level)
	{
		string 		id 		  = characterProperty.id,
					behaviourId = characterProperty.behaviour.behaviourId;
		// Uses the character's current behaviour to find the level table, so change behaviour
		// before level if both change.
		CharacterProperty.LevelProperty newLvProperty = lvPropertyDic[id + "_" + behaviourId][level.ToString()];
		return FreshLvProperty(characterProperty, newLvProperty);
	}

	/// <summary>
	/// Removes the stored behaviour's bonus, then applies the new one; level-derived values are
	/// left as they are.
	/// </summary>
	public static CharacterProperty FreshBehaviourProperty(CharacterProperty characterProperty ,CharacterProperty.PlayerBehaviour newBehaviour)
	{
		CharacterProperty _characterProperty = ParseBehaviourProperty(characterProperty, characterProperty.behaviour , ExtraProperty.decrease );
		_characterProperty.behaviour = newBehaviour;
		return ParseBehaviourProperty(_characterProperty, newBehaviour,ExtraProperty.increase );
	}

}
