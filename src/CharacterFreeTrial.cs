/*
 * Counts free-trial cards per character, keyed "playerId_behaviourId", and persists them as an
 * encrypted "key,count|key,count" string through DataSave. Init must run before the other methods,
 * since it builds the count dictionary and the list of locked shop characters that they read.
 * AddFreeTrialNum saves after each change. RandomAddFreeTrialNum picks a locked character, adds
 * cards and keeps that pick for GetLastRandomPlayer.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 体验卡片类
/// </summary>
public class CharacterFreeTrial {
	public const string CHARACTER_FREE_TRIAL_NUM = "Character_Free_Trial_Num";
	/// <summary>
	/// Card counts keyed by playerId + "_" + behaviourId, e.g. "3_1".
	/// </summary>
	static Dictionary<string,int> characterFreeTrialNumDic;
	static List<string> lockedCharacters; //未解锁角色列表
	static FreeTrialPlayerInfo freeTrialPlayerInfo; //随机体验的角色信息

	private CharacterFreeTrial(){
		
	}
	private static CharacterFreeTrial i = null;
	/// <summary>
	/// 获取单例对象
	/// </summary>
	/// <value>The instance.</value>
	public static CharacterFreeTrial instance{
		get{
			// Created on first access; the object holds no state of its own, since every field is
			// static.
			if(i == null)
				i = new CharacterFreeTrial();
			return i;
		}
	}

	/// <summary>
	/// 初始化体验角色类
	/// </summary>
	public void Init(){
		characterFreeTrialNumDic = new Dictionary<string, int>();
		lockedCharacters = new List<string>();

		//加载数据
		string data = DataSave.GetStringCncrypt(CHARACTER_FREE_TRIAL_NUM,string.Empty);

		if(string.Empty != data){
			// Saved text "3_1,2|4_0,0" splits into entries "3_1,2" and "4_0,0", then each into key
			// and count.
			string[] datas = data.Split(new string[]{"|"},System.StringSplitOptions.RemoveEmptyEntries);
			foreach(string d in datas){
				string[] da = d.Split(new string[]{","},System.StringSplitOptions.RemoveEmptyEntries);
				characterFreeTrialNumDic.Add(da[0],int.Parse(da[1]));
			}
		}

		// 每个角色初始化数据
		foreach(KeyValuePair<string, Dictionary<string, CharacterProperty.PlayerBehaviour>> min in PlayerDataMgr.behaviourDic){
			string playerId = min.Key;
			Dictionary<string, CharacterProperty.PlayerBehaviour> pbdic = min.Value;

			foreach(KeyValuePair<string, CharacterProperty.PlayerBehaviour> pbIter in pbdic){
				string behaviourId = pbIter.Key;

				//判断这个角色是否已经解锁
				if(!CharacterMgr.instance.CharacterIsUnlock(playerId,behaviourId)){ // 未解锁
					// Locked characters with shopId "-1" are left out, so they never get random
					// trials and always report zero cards.
					if(pbIter.Value.shopId.CompareTo("-1") != 0){ //需要在商店解锁的角色
						lockedCharacters.Add(playerId + "_" + behaviourId);
					}
				}

				// Saved counts are kept, and characters that have no saved entry start at zero.
				if(!characterFreeTrialNumDic.ContainsKey(playerId + "_" + behaviourId)){
					characterFreeTrialNumDic.Add(playerId + "_" + behaviourId,0);
				}
			}
		}
		SaveData();
	}
	
	/// <summary>
	/// 角色体验卡数据持久化
	/// </summary>
	void SaveData(){
		string data = string.Empty;
		foreach(KeyValuePair<string,int> kv in characterFreeTrialNumDic){
			data += kv.Key;
			data += ",";
			data += kv.Value;
			data += "|";
		}

		// Trims the trailing "|" so the saved text matches the format Init parses.
		DataSave.SetStringCncrypt(CHARACTER_FREE_TRIAL_NUM,data.Substring(0,data.Length - 1));
	}

	/// <summary>
	/// 判断是否所有角色解锁
	/// </summary>
	/// <returns><c>true</c>, if all character unlock was ised, <c>false</c> otherwise.</returns>
	public bool IsAllCharacterUnlock(){
		if(lockedCharacters.Count > 0){
			return false;
		}

		return true;
	}

	/// <summary>
	/// 添加体验卡
	/// </summary>
	/// <param name="playerId">角色ID.</param>
	/// <param name="behaviourId">行为ID.</param>
	/// <param name="num">数量.</param>
	public void AddFreeTrialNum(string playerId,string behaviourId,int num){
		// Counts change only for keys that Init registered; any other key is ignored and nothing
		// is saved.
		if(characterFreeTrialNumDic.ContainsKey(playerId + "_" + behaviourId)){
			characterFreeTrialNumDic[playerId + "_" + behaviourId] += num;
			SaveData();
		}
	}

	/// <summary>
	/// 获取指定角色剩余体验卡数量
	/// </summary>
	/// <returns>The free trial.</returns>
	/// <param name="playerId">Player identifier.</param>
	/// <param name="behaviourId">Behaviour identifier.</param>
	public int GetFreeTrialNum(string playerId,string behaviourId){
		// Unlocked characters report zero even when a count is still stored.
		if(lockedCharacters.Contains(playerId + "_" + behaviourId)){
			return characterFreeTrialNumDic[playerId + "_" + behaviourId];
		}else{
			return 0;
		}
	}


    /// <summary>
    /// 随机添加一张体验卡
    /// </summary>
    /// <returns>角色名返回出去 方便提示</returns>
    public string RandomAddFreeTrialNum(int num) {
        if (IsAllCharacterUnlock()) {
            return string.Empty;
        }

        // Integer Random.Range excludes its maximum, so the index falls in [0, Count).
        int index = Random.Range(0, lockedCharacters.Count);
        string[] sp = lockedCharacters[index].Split(new string[] { "_" }, System.StringSplitOptions.RemoveEmptyEntries);
        freeTrialPlayerInfo = new FreeTrialPlayerInfo();
        freeTrialPlayerInfo.playerId = sp[0];
        freeTrialPlayerInfo.behaviourId = sp[1];

        AddFreeTrialNum(freeTrialPlayerInfo.playerId, freeTrialPlayerInfo.behaviourId, num);
        CharacterMgr.instance.LoadCharacterProperty(freeTrialPlayerInfo.playerId, freeTrialPlayerInfo.behaviourId);
        // Returns the display name of the picked character so the caller can show it.
        return PlayerDataMgr.behaviourDic[string.Empty + freeTrialPlayerInfo.playerId][string.Empty + freeTrialPlayerInfo.behaviourId].name;
    }
    
    /// <summary>
    /// 获取最后一张被随机的体验卡
    /// </summary>
    /// <returns></returns>
    public FreeTrialPlayerInfo GetLastRandomPlayer() {
        // Null until RandomAddFreeTrialNum has picked a character.
        return freeTrialPlayerInfo;
    }
}
