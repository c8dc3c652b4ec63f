using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// character manager , singleton class.
/// </summary>
public class CharacterMgr {

	public struct LocalData{
		public string playerId;
		public string behaviourId;
		public int gold;
		public int diamond;
		public int level;
		public int treasure;
		public int num_magnet ,num_speedFast,num_autobike,num_car;
		public int lv_bike,lv_autobike,lv_tricycle,lv_car;
	}

	public struct PossessBehaviour{
		public string playerId;
		public string behaviourId;
	}
	
	public const string DEFAULT_UNLOCKED_BEHAVIOUR_IDS = "default_unlock_behaviour_ids";
	public const string UNLOCKED_BEHAVIOUR_IDS = "unlock_behaviour_ids";
	public const string CURRENT_PLAYER_ID = "currentPlayerId";
	public const string CURRENT_BEHAVIOUR_ID = "currentBehaviourId";
	
	public const string PLAY_ID = "playerId";
	public const string BEHAVIOUR_ID = "behaviourId";
	
	// default prop nums.
	public const string GOLD = "gold";
	public const string DIAMOND = "diamond";
	//init props per turn
	public const int DEFAULT_MAGNET_NUM = 0;
	public const int DEFAULT_SPEED_FAST_NUM = 0;
	public const int DEFAULT_AUTOBIKE_NUM = 0;
	public const int DEFAULT_CAR_NUM = 0;
	
	public const string MAGNET = "prop_magnet";	
	public const string SPEED_FAST = "prop_speedFast";
	public const string AUTOBIKE = "prop_autobike";
	public const string CAR = "prop_car";
	
	public const string LV_BIKE = "lv_bike";	
	public const string EXP_BIKE = "exp_bike";
	public const string LV_AUTOBIKE = "lv_autobike";
	public const string EXP_AUTOBIKE = "exp_autobike";
	public const string LV_TRICYCLE = "lv_tricycle";
	public const string EXP_TRICYCLE = "exp_tricycle";
	public const string LV_CAR = "lv_car";
	public const string EXP_CAR = "exp_car";
	
	public const string LEVEL = "level";
	public const string TREASURE = "treasure";

	//相当于第一次打开游戏时的值
	public const int DEFAULT_GOLD_NUM = 0;
	public const int DEFAULT_DIAMOND_NUM = 0;
	public const int DEFAULT_TREASURE_NUM = 0;
	public const int MAX_LEVEL = 5;
	
	private string currentPlayerId;
	private string currentBehaviourId;

	private string unCurrentPlayerId;
	private string unCurrentBehaviourId;
	
	private CharacterProperty iCurrentPlayer;

	public LocalData localData;
	
	/// <summary>
	/// 从配置表中，获取已解锁的角色列表 , 外加购物获得的角色。
	/// </summary>
	private List<PossessBehaviour> possessBehaviourList;
	
	/// <summary>
	/// unlock list, default unlock characters.
	/// </summary>
	private List<PossessBehaviour> defaultPossessBehaviourlist;
	
	/// <summary>
	/// The instance is created on first access and never replaced, so Init must be called on it
	/// before any member that reads iCurrentPlayer or the two unlock lists.
	/// </summary>
	private static CharacterMgr i;
	public static CharacterMgr instance{
		get{
			if(i == null){
				i = new CharacterMgr();
			}
			return i;
		}
	}
	/// <summary>
	/// Init.
	/// </summary>
	public void Init(){
		// The default list must be built before LoadCurrentData, which picks a first-run character
		// from it; with an empty default list that pick indexes an empty list and throws.
		LoadDefaultPossessBehaviourList();
		LoadPossessBehaviourList();
		
		i.LoadCurrentData();
		// CharacterFreeTrial is initialised before LoadCharacterProperty because that method reads
		// the free trial count for the chosen character.
		CharacterFreeTrial.instance.Init();
		i.LoadCharacterProperty(i.currentPlayerId , i.currentBehaviourId);
	}
	
	/// <summary>
	/// Loads the default possess behaviour list.
	/// </summary>
	private void LoadDefaultPossessBehaviourList(){
		defaultPossessBehaviourlist = new List<PossessBehaviour>();
		foreach(var pair in PlayerDataMgr.behaviourDic){
			//character id.
			string playerId = pair.Key;
			Dictionary<string ,CharacterProperty.PlayerBehaviour> pbDic = pair.Value;
			foreach(var behaviourPair in pbDic){
				//behaviour id.
				string behaviourId = behaviourPair.Key;
				string shopId = behaviourPair.Value.shopId;
				// Only behaviours whose shopId is exactly "0" count as unlocked by default; any
				// other shopId must be bought through UnLockOneCharacter.
				if("0".Equals(shopId)){
					//"0" means this is a default unlock player.
					PossessBehaviour pb;
					pb = new PossessBehaviour();
					pb.playerId = playerId;
					pb.behaviourId = behaviourId;
					defaultPossessBehaviourlist.Add(pb);
				}
			}
		}
		//first save this default pbs.
		SaveDefaultPossessBehaviourList();
	}
	
	/// <summary>
	/// Saves the default possess behaviour list.
	/// </summary>
	private void SaveDefaultPossessBehaviourList(){
		SavePossessBehaviourList(DEFAULT_UNLOCKED_BEHAVIOUR_IDS , defaultPossessBehaviourlist);
	}
	
	/// <summary>
	/// Loads the possess behaviour list.
	/// </summary>
	private void LoadPossessBehaviourList(){
		possessBehaviourList = new List<PossessBehaviour>();
		string list = DataSave.GetStringCncrypt(UNLOCKED_BEHAVIOUR_IDS , string.Empty);
		// No saved string means nothing has been bought yet, so the list stays empty rather than
		// holding one blank entry.
		if(string.Empty.Equals(list)){return;}
		
		// Saved format is "player_behaviour" pairs joined by "|", for example "a_1|b_2" gives two
		// entries.
		string[] ls = list.Split(new string[]{"|"} , System.StringSplitOptions.RemoveEmptyEntries);
		 
		foreach(string s in ls){
			 // Each pair is split on "_" with empties removed, so an id containing "_" or a pair
			 // with a missing part will not map to exactly two fields, and ids[1] throws when only
			 // one remains.
			 string[] ids = s.Split(new string[]{"_"} , System.StringSplitOptions.RemoveEmptyEntries);
			 PossessBehaviour possessBehaviour;
			 possessBehaviour = new PossessBehaviour();
			 possessBehaviour.playerId = ids[0];
			 possessBehaviour.behaviourId = ids[1];
			 Debuger.Log("[CharacterMgr.LoadPossessBehaviourList].saved : " + possessBehaviour.playerId + " , " + possessBehaviour.behaviourId);
			 possessBehaviourList.Add(possessBehaviour);
		}
	}
	
	/// <summary>
	/// Saves the possess behaviour list.
	/// </summary>
	/// <param name="saveKey">Save key.</param>
	/// <param name="list">List.</param>
	private void SavePossessBehaviourList(string saveKey , List<PossessBehaviour> list){
		
		// Builds the same "player_behaviour|player_behaviour" string that LoadPossessBehaviourList
		// parses; an empty list saves an empty string, which loads back as an empty list.
		string saveList = string.Empty;
		for(int i = 0 ; i < list.Count ; i ++){
			PossessBehaviour pb = list[i] ;
			saveList += pb.playerId + "_" + pb.behaviourId;
			if(i != list.Count - 1){
				saveList += "|";
			}
		}
		Debuger.Log("[CharacterMgr.SavePossessBehaviourList] : " + saveList);
		//do save.
		DataSave.SetStringCncrypt(saveKey , saveList);
		DataSave.Save();
	}
	
	/// <summary>
	/// 解锁一个角色.
	/// </summary>
	/// <param name="playerId">Player identifier.</param>
	/// <param name="behaviourId">Behaviour identifier.</param>
	public void UnLockOneCharacter(string playerId , string behaviourId){
		PossessBehaviour pb;
		pb = new PossessBehaviour();
		pb.playerId = playerId;
		pb.behaviourId = behaviourId;
		// No duplicate check is made here; unlocking the same pair twice stores it twice, and
		// CharacterIsUnlock still returns true either way.
		possessBehaviourList.Add(pb);		
		BI.instance.add(BI.Event.UnlockRoles , 1f);
		// The list is saved before the analytics event is logged, so the unlock is kept even if
		// logging fails.
		SavePossessBehaviourList(UNLOCKED_BEHAVIOUR_IDS , possessBehaviourList);
		BI.instance.LogEvent("CharacterUnlock" , "[id : " + playerId + "_" + behaviourId + "]");
	}
	
	/// <summary>
	/// Unlocks the current character.
	/// </summary>
	public void UnLockCurrentCharacter(){
		UnLockOneCharacter(iCurrentPlayer.id , iCurrentPlayer.behaviour.behaviourId );
		// Also marks the loaded property object, because isUnlocked is otherwise only recomputed
		// in LoadCharacterProperty.
		iCurrentPlayer.isUnlocked = true;
	}
		
	/// <summary>
	/// 获取角色的解锁状况.
	/// </summary>
	/// <returns><c>true</c>, if the character is unlocked, <c>false</c> otherwise.</returns>
	/// <param name="playerId">Player identifier.</param>
	/// <param name="behaviourId">Behaviour identifier.</param>
	public bool CharacterIsUnlock(string playerId , string behaviourId){
		
		//check default possess list.
		for(int i = 0 ; i < defaultPossessBehaviourlist.Count ; i ++){
			PossessBehaviour db = defaultPossessBehaviourlist[i];
			if( db.playerId.Equals(playerId) && db.behaviourId.Equals(behaviourId)  ){
				return true;
			}
		}
		// check possess list.
		for(int i = 0 ; i < possessBehaviourList.Count ; i ++){
			PossessBehaviour pb = possessBehaviourList[i];
			if(pb.playerId.Equals(playerId) && pb.behaviourId.Equals(behaviourId)){
				return true;
			}
		}
		//all list have no id.
		return false;		
	}
	
	/// <summary>
	/// Random the unlocked character.
	/// </summary>
	/// <returns>The unlocked character.</returns>
	public PlayerDataMgr.Player_Behaviour RandomUnLockedCharacter(){
		// A pair that is both default and bought appears twice in this union and is twice as
		// likely to be picked.
		List<PossessBehaviour> unionList = new List<PossessBehaviour>();
		unionList.AddRange(defaultPossessBehaviourlist);
		unionList.AddRange(possessBehaviourList);
		
		// The upper bound is unionList.Count, used directly as an index below, so it must be
		// exclusive; an empty union would throw.
		int rand = iTools.random( 0 , unionList.Count);
		
		return new PlayerDataMgr.Player_Behaviour(){playerId=unionList[rand].playerId , behaviourId=unionList[rand].behaviourId};
	}
	
	/// <summary>
	/// Loads the random unlock character.
	/// </summary>
	public void LoadRandomUnlockCharacter(){
		PlayerDataMgr.Player_Behaviour playerBehaviour = RandomUnLockedCharacter();
		LoadCharacterProperty(playerBehaviour.playerId , playerBehaviour.behaviourId);
	}
	
	/// <summary>
	/// Loads the current data.
	/// </summary>
	private void LoadCurrentData(){
		//DEFAULT WHEN THE FIRST TIME LOAD GAME.
		int rand = iTools.random(0 , defaultPossessBehaviourlist.Count);
		// Player and behaviour fall back separately; if only one key were saved, the pair could
		// mix a saved id with a random default.
		currentPlayerId = DataSave.GetString(CURRENT_PLAYER_ID , string.Empty).Equals(string.Empty) ? defaultPossessBehaviourlist[rand].playerId : DataSave.GetString(CURRENT_PLAYER_ID , string.Empty);
		currentBehaviourId = DataSave.GetString(CURRENT_BEHAVIOUR_ID , string.Empty).Equals(string.Empty) ? defaultPossessBehaviourlist[rand].behaviourId : DataSave.GetString(CURRENT_BEHAVIOUR_ID , string.Empty);
	}
	
	/// <summary>
	/// Return a list of the characters that are still locked.
	/// </summary>
	/// <returns>The locked characters.</returns>
	public List<PlayerDataMgr.Player_Behaviour> GetUnlockCharacters(){
		List<PlayerDataMgr.Player_Behaviour> list = new List<PlayerDataMgr.Player_Behaviour>();
		for(int i = 0 ; i < PlayerDataMgr.playerBehaviourList.Count ; i ++){
			string playerId = PlayerDataMgr.playerBehaviourList[i].playerId;
			string behaviourId = PlayerDataMgr.playerBehaviourList[i].behaviourId;
			if(!CharacterIsUnlock(playerId , behaviourId)){
				list.Add(PlayerDataMgr.playerBehaviourList[i]);
			}
		}
		return list;
	}
	
	/// <summary>
	/// Saves the current data.
	/// </summary>
	private void SaveCurrentData(){

		// Coins, props and vehicle levels are stored under single global keys, not per character,
		// so they carry over when the active character changes.
		DataSave.SetIntCncrypt(MAGNET , iCurrentPlayer.possessProp.magnetNum);
		DataSave.SetIntCncrypt(AUTOBIKE , iCurrentPlayer.possessProp.autobikeNum);
		DataSave.SetIntCncrypt(SPEED_FAST , iCurrentPlayer.possessProp.speedFastNum );
		DataSave.SetIntCncrypt(CAR , iCurrentPlayer.possessProp.carNum );
		
		DataSave.SetIntCncrypt(LV_BIKE , iCurrentPlayer.bikeProperty.lv);
		DataSave.SetIntCncrypt(LV_AUTOBIKE , iCurrentPlayer.autobikeProperty.lv);
		DataSave.SetIntCncrypt(LV_TRICYCLE , iCurrentPlayer.tricycleProperty.lv);
		DataSave.SetIntCncrypt(LV_CAR , iCurrentPlayer.carProperty.lv);
		
		DataSave.SetIntCncrypt(EXP_BIKE , iCurrentPlayer.bikeProperty.localExp);
		DataSave.SetIntCncrypt(EXP_AUTOBIKE , iCurrentPlayer.autobikeProperty.localExp);
		DataSave.SetIntCncrypt(EXP_TRICYCLE , iCurrentPlayer.tricycleProperty.localExp);
		DataSave.SetIntCncrypt(EXP_CAR , iCurrentPlayer.carProperty.localExp);
		
		DataSave.SetIntCncrypt(GOLD , iCurrentPlayer.goldNum);
		DataSave.SetIntCncrypt(DIAMOND , iCurrentPlayer.diamondNum);
		DataSave.SetIntCncrypt(TREASURE , iCurrentPlayer.treasureNum);
		// The active ids are stored unencrypted, unlike the numeric values above, and are read
		// back with the plain getter in LoadCurrentData.
		DataSave.SetString(CURRENT_PLAYER_ID , iCurrentPlayer.id);
		DataSave.SetString(CURRENT_BEHAVIOUR_ID , iCurrentPlayer.behaviour.behaviourId);
		DataSave.Save();
	}
	
	/// <summary>
	/// Only the level is stored per character, as JSON under "player_behaviour"; everything else
	/// comes from the shared global keys.
	/// </summary>
	private LocalData LoadPlayerInfo(string playerId , string behaviourId){		

		string saved =  DataSave.GetStringCncrypt(playerId + "_" + behaviourId , string.Empty);

		// An empty string means this character has never been saved; it starts at level 1 but
		// keeps the shared coins, props and vehicle levels.
		if(string.Empty.Equals(saved)){
			//first try load game or you set data to 0 by yourself.
			localData = new LocalData();
			
			localData.playerId = playerId;
			localData.behaviourId = behaviourId;
			localData.gold = DataSave.GetIntCncrypt(GOLD , CharacterMgr.DEFAULT_GOLD_NUM) == 0 ? 0 : DataSave.GetIntCncrypt(GOLD , CharacterMgr.DEFAULT_GOLD_NUM);
			localData.diamond = DataSave.GetIntCncrypt(DIAMOND , CharacterMgr.DEFAULT_DIAMOND_NUM) == 0 ? 0 : DataSave.GetIntCncrypt(DIAMOND , CharacterMgr.DEFAULT_DIAMOND_NUM);
			localData.treasure = DataSave.GetIntCncrypt(TREASURE , CharacterMgr.DEFAULT_TREASURE_NUM) == 0 ? 0 : DataSave.GetIntCncrypt(TREASURE , CharacterMgr.DEFAULT_TREASURE_NUM);
			localData.num_magnet = DataSave.GetIntCncrypt(MAGNET , DEFAULT_MAGNET_NUM) == 0 ? 0 : DataSave.GetIntCncrypt(MAGNET , DEFAULT_MAGNET_NUM);
			localData.num_speedFast = DataSave.GetIntCncrypt(SPEED_FAST , DEFAULT_SPEED_FAST_NUM) == 0 ? 0 : DataSave.GetIntCncrypt(SPEED_FAST , DEFAULT_SPEED_FAST_NUM);
			localData.num_autobike = DataSave.GetIntCncrypt(AUTOBIKE , DEFAULT_AUTOBIKE_NUM) == 0 ? 0 : DataSave.GetIntCncrypt(AUTOBIKE , DEFAULT_AUTOBIKE_NUM);
			localData.num_car = DataSave.GetIntCncrypt(CAR , CharacterMgr.DEFAULT_CAR_NUM ) == 0 ? 0 : DataSave.GetIntCncrypt(CAR , CharacterMgr.DEFAULT_CAR_NUM );
			// A stored vehicle level of 0 means not yet set and is treated as level 1, so vehicle
			// levels are never below 1 here.
			localData.lv_bike = DataSave.GetIntCncrypt(LV_BIKE , 0) == 0 ? 1 : DataSave.GetIntCncrypt(LV_BIKE , 0);
			localData.lv_autobike =  DataSave.GetIntCncrypt(LV_AUTOBIKE , 0) == 0 ? 1 : DataSave.GetIntCncrypt(LV_AUTOBIKE , 0);
			localData.lv_tricycle = DataSave.GetIntCncrypt(LV_TRICYCLE , 0) == 0 ? 1 : DataSave.GetIntCncrypt(LV_TRICYCLE , 0);
			localData.lv_car = DataSave.GetIntCncrypt(LV_CAR , 0) == 0 ? 1 : DataSave.GetIntCncrypt(LV_CAR , 0);
			localData.level = 1;
			return localData;
		}
		JSONObject saveObj = JSONObject.Parse(saved);
		localData = new LocalData();
		localData.playerId = saveObj.Get<string>(PLAY_ID);
		localData.behaviourId = saveObj.Get<string>(BEHAVIOUR_ID);
		// A mismatch is only logged; loading carries on with the ids read from the save, which
		// LoadCharacterProperty then uses.
		if(!localData.playerId.Equals(playerId) || !localData.behaviourId.Equals(behaviourId)){
			Debug.LogError("[CharacterMgr.LoadPlayerInfo] : the playerid or behaviourId is not same with the localsave !");
		}
		localData.level = saveObj.Get<int>(LEVEL);
		localData.gold = DataSave.GetIntCncrypt(GOLD , CharacterMgr.DEFAULT_GOLD_NUM);
		localData.diamond = DataSave.GetIntCncrypt(DIAMOND , CharacterMgr.DEFAULT_DIAMOND_NUM);
		localData.treasure = DataSave.GetIntCncrypt(TREASURE , CharacterMgr.DEFAULT_TREASURE_NUM);
		localData.num_magnet = DataSave.GetIntCncrypt(MAGNET , DEFAULT_MAGNET_NUM);
		localData.num_speedFast = DataSave.GetIntCncrypt(SPEED_FAST , DEFAULT_SPEED_FAST_NUM);
		localData.num_autobike = DataSave.GetIntCncrypt(AUTOBIKE , DEFAULT_AUTOBIKE_NUM);
		localData.num_car = DataSave.GetIntCncrypt(CAR , CharacterMgr.DEFAULT_CAR_NUM );
		localData.lv_bike = DataSave.GetIntCncrypt(LV_BIKE , 0) == 0 ? 1 : DataSave.GetIntCncrypt(LV_BIKE , 0) ;
		localData.lv_autobike =  DataSave.GetIntCncrypt(LV_AUTOBIKE , 0) == 0 ? 1 : DataSave.GetIntCncrypt(LV_AUTOBIKE , 0) ;
		localData.lv_tricycle = DataSave.GetIntCncrypt(LV_TRICYCLE , 0) == 0 ? 1 : DataSave.GetIntCncrypt(LV_TRICYCLE , 0) ;
		localData.lv_car = DataSave.GetIntCncrypt(LV_CAR ,0 ) == 0 ? 1 : DataSave.GetIntCncrypt(LV_CAR , 0) ;
		return localData;
	}
	
	public void SavePlayerInfo(){		
		JSONObject jo = new JSONObject();
		jo.Add(PLAY_ID , iCurrentPlayer.id);
		jo.Add(BEHAVIOUR_ID , iCurrentPlayer.behaviour.behaviourId);
		jo.Add(LEVEL , iCurrentPlayer.level);
		// The key must match the "player_behaviour" form read by LoadPlayerInfo, or the level
		// resets to 1 on the next load.
		DataSave.SetStringCncrypt(iCurrentPlayer.id + "_" + iCurrentPlayer.behaviour.behaviourId , jo.ToString());
		DataSave.Save();
		// SaveCurrentData also records this character as the active one for the next launch.
		SaveCurrentData();
		Debuger.Log("[CharacterMgr.SavePlayerInfo] iCurrentPlayer is " + iCurrentPlayer.ToString());
	}
	
	public bool IsUnlocked(){
		
		return iCurrentPlayer.isUnlocked;
	}
	
	public bool IsMaxLevel(){
		return iCurrentPlayer.level == MAX_LEVEL;
	}
	
	public void LevelUpOneByOne(){
		// Already at or above MAX_LEVEL is a no-op with no save and no event.
		if(iCurrentPlayer.level >= MAX_LEVEL){return;} 
		iCurrentPlayer.level ++;
		// Stats are refreshed before saving so the new level's property values are in place on the
		// player object.
		PlayerDataMgr.FreshLvProperty(iCurrentPlayer, iCurrentPlayer.level);
		SavePlayerInfo();
		BI.instance.LogEvent("LevelUpOne" , "[id : " + iCurrentPlayer.id + "_" + iCurrentPlayer.behaviour.behaviourId + "]");
		BI.instance.LogEvent("CharacterLV" , "[id : "+ iCurrentPlayer.id + " , level : " + iCurrentPlayer.level +"]");
	}
	
	public void LevelUpToMax(){
		iCurrentPlayer.level = MAX_LEVEL;
		PlayerDataMgr.FreshLvProperty(iCurrentPlayer, iCurrentPlayer.level);
		SavePlayerInfo();
		BI.instance.LogEvent("LevelUpToMAX" , "[id : " + iCurrentPlayer.id + "_" + iCurrentPlayer.behaviour.behaviourId + "]");
		BI.instance.LogEvent("CharacterLV" , "[id : "+ iCurrentPlayer.id + " , level : " + MAX_LEVEL +"]");
	}
	
	public void LoadCharacterProperty(string playerId , string behaviourId){
		currentPlayerId = playerId;
		currentBehaviourId = behaviourId;
		
		// LoadPlayerInfo fills the localData field; the lines below read that field rather than a
		// return value.
		LoadPlayerInfo(playerId , behaviourId);
		// The player object is rebuilt from config, so any runtime changes not yet saved are
		// dropped.
		iCurrentPlayer = PlayerDataMgr.GetPlayerProperty(localData.playerId  , localData.level , localData.behaviourId);
		iCurrentPlayer.isUnlocked = CharacterIsUnlock(iCurrentPlayer.id , iCurrentPlayer.behaviour.behaviourId); 
		
		iCurrentPlayer.goldNum = localData.gold;
		iCurrentPlayer.diamondNum = localData.diamond;
		iCurrentPlayer.treasureNum = localData.treasure;
		
		iCurrentPlayer.possessProp.magnetNum = localData.num_magnet;
		iCurrentPlayer.possessProp.autobikeNum = localData.num_autobike;
		iCurrentPlayer.possessProp.speedFastNum = localData.num_speedFast;
		iCurrentPlayer.possessProp.carNum = localData.num_car;
		
		iCurrentPlayer.freeTrialNum = CharacterFreeTrial.instance.GetFreeTrialNum(playerId , behaviourId);

		iCurrentPlayer.bikeProperty = AnimateTranDataMgr.i.GetBikeTransProperty(localData.lv_bike);
		// Experience is read straight from the global keys and set after the level-based property
		// so it is not lost when that property is replaced.
		iCurrentPlayer.bikeProperty.localExp = DataSave.GetIntCncrypt(EXP_BIKE , 0);
		iCurrentPlayer.autobikeProperty = AnimateTranDataMgr.i.GetAutoBikeTransProperty(localData.lv_autobike);
		iCurrentPlayer.autobikeProperty.localExp = DataSave.GetIntCncrypt(EXP_AUTOBIKE , 0);
		iCurrentPlayer.tricycleProperty = AnimateTranDataMgr.i.GetTricycleTransProperty(localData.lv_tricycle);
		iCurrentPlayer.tricycleProperty.localExp = DataSave.GetIntCncrypt(EXP_TRICYCLE , 0);
		iCurrentPlayer.carProperty = AnimateTranDataMgr.i.GetCarTransProperty(localData.lv_car);
		iCurrentPlayer.carProperty.localExp = DataSave.GetIntCncrypt(EXP_CAR , 0);
		Debuger.Log("[CharacterMgr.LoadCharacterProperty] iCurrentPlayer is " + iCurrentPlayer.ToString());
	}
	
	public int DecreaseHp(int value){
		iCurrentPlayer.hp -= value;
		// Health is clamped at 0, so a hit larger than the remaining hp still returns 0, never a
		// negative.
		if(iCurrentPlayer.hp < 0){
			iCurrentPlayer.hp = 0;
		}
		// A hurt sound plays only while the character survives the hit; the lethal hit is silent
		// here.
		if(iCurrentPlayer.hp > 0){
		if(isWomen()){
		SoundManagerCS.Instence().playSound (SoundManagerCS.SoundType.Player_Hurt_Women);
	}
	else
	{
			// random(0, 99) below 50 picks between the two male hurt sounds at roughly even odds.
			if ( iTools.random(0, 99) < 50 ) {
				SoundManagerCS.Instence().playSound (SoundManagerCS.SoundType.Player_Hurt1);
			} else {
				SoundManagerCS.Instence().playSound (SoundManagerCS.SoundType.Player_Hurt2);
			}
			
	}
			
		}
		return iCurrentPlayer.hp;
	}
	
	public int GetPlayerHp(){
		return iCurrentPlayer.hp;
	}
	/// <summary>
	/// Gets the player hp as shown in ui.
	/// </summary>
	/// <returns>The player hp to U.</returns>
	public int GetPlayerHpToUI(){
		return iCurrentPlayer.uiHP;
	}
	
	public bool IsHpZero(){
		return iCurrentPlayer.isHpZero();
	}
	
	public void ForceToDeath(){
		// Subtracting the full current hp lands on exactly 0 and plays no hurt sound.
		DecreaseHp(iCurrentPlayer.hp);
	}
	
	public int GetPlayerLevel(){
		return iCurrentPlayer.level;
	}
	
	public float GetDoubleGoldPercentage(){
		return iCurrentPlayer.doubleGoldPercentage;
	}
	
	public float GetPropTimeGain(){
		return iCurrentPlayer.addPropTimePercentage;
	}
	
	public float GetTranTimeGain(){
		return iCurrentPlayer.addTransTimePercentage;
	}
	
	public CharacterProperty.LevelProperty GetLevelProperty(int level){
		// Levels above 5 are clamped to the top table entry; the level is used as a string key,
		// for example 3 looks up "3".
		if(level > MAX_LEVEL){
			level = MAX_LEVEL;
		}
		return PlayerDataMgr.lvPropertyDic[iCurrentPlayer.id + "_" + iCurrentPlayer.behaviour.behaviourId][level+""];
	}
	
	public CharacterProperty.LevelProperty GetCurrentLevelProperty(){
		return iCurrentPlayer.lvProperty;
	}
	
	public void FreshBehaviourSpFunction(){
		PlayerDataMgr.FreshBehaviourProperty(iCurrentPlayer , iCurrentPlayer.behaviour);
	}
	
	public void ForceHpToMax(){
		// Resets to the table Hp for the current level, not to any runtime-modified maximum.
		iCurrentPlayer.hp = PlayerDataMgr.lvPropertyDic[iCurrentPlayer.id + "_" + iCurrentPlayer.behaviour.behaviourId][iCurrentPlayer.level+""].Hp;		
	}
	
	
	#region ------------------------- GOLD -------------------------
	
	public int GetGoldNum(){
		return iCurrentPlayer.goldNum;
	}
	
	public void AddGold(int add){
		iCurrentPlayer.goldNum += add;
		// A negative add is reported as a cost; zero is also reported as a cost of 0.
		if(add > 0){
			BI.instance.add(BI.Event.GoldIncome,add);
			// Gold gained while in the tunnel is counted a second time under the sewer event.
			if(ScriptManager.getInstance().hControllerScript.bTunnel){
				BI.instance.add(BI.Event.SewerGold,add);
			}
		} else {
			BI.instance.add(BI.Event.GoldCost,add);
		}
		SavePlayerInfo();
	}
	
	#endregion

	#region ------------------------- DIAMOND -------------------------
	
	public void AddDiamond(int add){
		iCurrentPlayer.diamondNum += add;
		SavePlayerInfo();
		// Diamond spending is saved but not reported to analytics.
		if(add > 0){
			BI.instance.add(BI.Event.DiamondIncome , add);
		}
	}

	public int GetDiamondNum(){		
		return iCurrentPlayer.diamondNum;
	}
	
	#endregion

	public void AddTreasure(int add){
		// Treasure is changed in memory only; it is written out the next time SavePlayerInfo runs.
		iCurrentPlayer.treasureNum  += add;
	}


	public bool IsHaveOneBike(){
		return iCurrentPlayer.isHaveOneBikeBegin;
	}



	public int GetTreasure(){
		return iCurrentPlayer.treasureNum;
	}

	public string GetCharacterId(){
		return iCurrentPlayer.id;
	}
	
	public bool isWomen(){
		if (GetBehavioursex().Equals("female")){
			return true;
		}
		
		return false;
	}
	
	public string GetBehaviourId(){
		return iCurrentPlayer.behaviour.behaviourId;
	}
	public string GetBehavioursex(){
		return iCurrentPlayer.behaviour.sex;
	}
	public string GetBehaviourShopId(){
		return iCurrentPlayer.behaviour.shopId;
	}
	public string GetCharacterName(){
		return iCurrentPlayer.behaviour.name;
	}
	
	public string GetCharacterMotto(){
		return iCurrentPlayer.behaviour.motto;
	}
	
	public int GetAutoAliveNum(){
		return iCurrentPlayer.autoReliveNum;
	}
	
	public void DecreaseAutoAliveNum(){
		// No lower bound is applied, so callers should check GetAutoAliveNum first.
		iCurrentPlayer.autoReliveNum --;
	}
	
	#region Deal with Prop. Num.
	
	public int GetPropMagnetNum(){
		return iCurrentPlayer.possessProp.magnetNum ;
	}
	
	public void AddPropMagnetNum(int add){
		iCurrentPlayer.possessProp.magnetNum  += add;
		SavePlayerInfo();
	}
	
	public int GetPropAutoBikeNum(){
		return iCurrentPlayer.possessProp.autobikeNum ;
	}
	
	public void AddPropAutoBikeNum(int add){
		iCurrentPlayer.possessProp.autobikeNum  += add;
		SavePlayerInfo();
	}
	
	public int GetPropSpeedFastNum(){
		return iCurrentPlayer.possessProp.speedFastNum;
	}
	
	public void AddPropSpeedFastNum(int add){
		iCurrentPlayer.possessProp.speedFastNum += add;
		SavePlayerInfo();
	}
	
	public int GetPropCarNum(){
		return iCurrentPlayer.possessProp.carNum;
	}
	
	public void AddPropCarNum(int add){
		iCurrentPlayer.possessProp.carNum += add;
		SavePlayerInfo();
	}
	
	#endregion 
	
	#region Deal With TransItem Properties.

	#region bike 
	public AnimateTranDataMgr.TransProperty GetBikeProperty(){
		return iCurrentPlayer.bikeProperty;
	}
	
	public void SetBikeProperty(AnimateTranDataMgr.TransProperty property){
		BI.instance.set(BI.Event.BikeLevel,property.lv);
		// Vehicle property setters update memory only; the new level is saved on the next
		// SavePlayerInfo.
		iCurrentPlayer.bikeProperty = property;
	}
	#endregion 
	
	#region auto bike.
	public AnimateTranDataMgr.TransProperty GetAutoBikeProperty(){
		return iCurrentPlayer.autobikeProperty;
	}
	
	public void SetAutobikeProperty(AnimateTranDataMgr.TransProperty property){
		BI.instance.set(BI.Event.MotorLevel,property.lv);
		iCurrentPlayer.autobikeProperty = property;
	}
	#endregion
	
	#region tricycle.
	public AnimateTranDataMgr.TransProperty GetTricycleProperty(){
		return iCurrentPlayer.tricycleProperty;
	}
	
	public void SetTricycleProperty(AnimateTranDataMgr.TransProperty property){
		BI.instance.set(BI.Event.TricycleLevel,property.lv);
		iCurrentPlayer.tricycleProperty = property;
	}
	#endregion
	
	#region car.
	public AnimateTranDataMgr.TransProperty GetCarProperty(){
		return iCurrentPlayer.carProperty;
	}
	
	public void SetCarProperty(AnimateTranDataMgr.TransProperty property){
		BI.instance.set(BI.Event.CarLevel,property.lv);
		iCurrentPlayer.carProperty = property;
	}
	#endregion
	
	#endregion
	
	#region Deal With Free Prop. Num , on lv up sys.
	
	/// <summary>
	/// Determines whether this instance is able use free mangist.
	/// </summary>
	/// <returns><c>true</c> if this instance is able use free mangist; otherwise, <c>false</c>.</returns>
	public bool ConsumeFreeMangist(){
		// Free props are consumed one at a time and never go below 0; false means none were left.
		if(iCurrentPlayer.freePropMagnetNum > 0){
			iCurrentPlayer.freePropMagnetNum -- ;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Determines whether this instance is able use free sprint.
	/// </summary>
	/// <returns><c>true</c> if this instance is able use free sprint; otherwise, <c>false</c>.</returns>
	public bool ConsumeFreeSprint(){
		if(iCurrentPlayer.freePropSprintNum > 0){
			iCurrentPlayer.freePropSprintNum --;
			return true;
		}
		return false;
	}
	
	public int FreeMangistNum{
		get{ return iCurrentPlayer.freePropMagnetNum;}
	}
	
	public int FreeSprintNum{
		get{ return iCurrentPlayer.freePropSprintNum;}
	}
	
	public int FreeKeysNum{
		get{ return iCurrentPlayer.freeKeysNums; }
	}
	
	public int GiveKeysNum{
		get { return iCurrentPlayer.giveTwoKeys; }
	}
	
	public bool IsAbleFreeFire{get { return iCurrentPlayer.freeFire; }}
	
	#endregion
	
	/// <summary>
	/// Determines whether this instance is bike max lv.
	/// </summary>
	/// <returns><c>true</c> if this instance is bike max lv; otherwise, <c>false</c>.</returns>
	public bool IsBikeMaxLv {
		
		get {
			// Uses equality, so a level above LV_MAX would not count as max.
			return iCurrentPlayer.bikeProperty.lv == UIFixCarFactory.LV_MAX;
		}
	}
	/// <summary>
	/// Determines whether this instance is auto bike max lv.
	/// </summary>
	/// <returns><c>true</c> if this instance is auto bike max lv; otherwise, <c>false</c>.</returns>
	public bool IsAutoBikeMaxLv {
		get {
			return iCurrentPlayer.autobikeProperty.lv == UIFixCarFactory.LV_MAX;
		}
	}
	
	/// <summary>
	/// Determines whether this instance is tricycle max lv.
	/// </summary>
	/// <returns><c>true</c> if this instance is tricycle max lv; otherwise, <c>false</c>.</returns>
	public bool IsTricycleMaxLv {
		get {
			return iCurrentPlayer.tricycleProperty.lv == UIFixCarFactory.LV_MAX;
		}
	}
	
	/// <summary>
	/// Determines whether this instance is car max lv.
	/// </summary>
	/// <returns><c>true</c> if this instance is car max lv; otherwise, <c>false</c>.</returns>
	public bool IsCarMaxLv {
		get {
			return iCurrentPlayer.carProperty.lv == UIFixCarFactory.LV_MAX;
		}
	}
	
	/// <summary>
	/// Determines whether this instance is trans all max lv.
	/// </summary>
	/// <returns><c>true</c> if this instance is trans all max lv; otherwise, <c>false</c>.</returns>
	public bool IsTransAllMaxLv {
		get{
			return IsBikeMaxLv && IsAutoBikeMaxLv && IsTricycleMaxLv && IsCarMaxLv;
		}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is xuzheng_1.
	/// </summary>
	/// <value><c>true</c> if this instance is xuzheng_1; otherwise, <c>false</c>.</value>
	public bool IsXuzheng_1 {
		get{return iCurrentPlayer.id == "xuzheng" && iCurrentPlayer.behaviour.behaviourId == "1";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is xuzheng_2.
	/// </summary>
	/// <value><c>true</c> if this instance is xuzheng_2; otherwise, <c>false</c>.</value>
	public bool IsXuzheng_2{
		get{return iCurrentPlayer.id == "xuzheng" && iCurrentPlayer.behaviour.behaviourId == "2";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is xuzheng_3.
	/// </summary>
	/// <value><c>true</c> if this instance is xuzheng_3; otherwise, <c>false</c>.</value>
	public bool IsXuzheng_3{
		get{return iCurrentPlayer.id == "xuzheng" && iCurrentPlayer.behaviour.behaviourId == "3";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is xuzheng_4.
	/// </summary>
	/// <value><c>true</c> if this instance is xuzheng_4; otherwise, <c>false</c>.</value>
	public bool IsXuzheng_4{
		get{return iCurrentPlayer.id == "xuzheng" && iCurrentPlayer.behaviour.behaviourId == "4";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is huangbo_1.
	/// </summary>
	/// <value><c>true</c> if this instance is huangbo_1; otherwise, <c>false</c>.</value>
	public bool IsHuangbo_1{
		get{return iCurrentPlayer.id == "huangbo" && iCurrentPlayer.behaviour.behaviourId == "1";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is huangbo_2.
	/// </summary>
	/// <value><c>true</c> if this instance is huangbo_2; otherwise, <c>false</c>.</value>
	public bool IsHuangbo_2{
		get{return iCurrentPlayer.id == "huangbo" && iCurrentPlayer.behaviour.behaviourId == "2";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is huangbo_3.
	/// </summary>
	/// <value><c>true</c> if this instance is huangbo_3; otherwise, <c>false</c>.</value>
	public bool IsHuangbo_3{
		get{return iCurrentPlayer.id == "huangbo" && iCurrentPlayer.behaviour.behaviourId == "3";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is huangbo_4.
	/// </summary>
	/// <value><c>true</c> if this instance is huangbo_4; otherwise, <c>false</c>.</value>
	public bool IsHuangbo_4{
		get{return iCurrentPlayer.id == "huangbo" && iCurrentPlayer.behaviour.behaviourId == "4";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is girl.
	/// </summary>
	/// <value><c>true</c> if this instance is girl; otherwise, <c>false</c>.</value>
	public bool IsGirl {
		get{return iCurrentPlayer.id == "beautifulgirl";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is shenminv.
	/// </summary>
	/// <value><c>true</c> if this instance is shenminv; otherwise, <c>false</c>.</value>
	public bool IsShenminv {
		get{return iCurrentPlayer.id == "shenminv";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is zhoudongyu_1.
	/// </summary>
	/// <value><c>true</c> if this instance is zhoudongyu_1; otherwise, <c>false</c>.</value>
	public bool IsZhoudongyu_1 {
		get{return iCurrentPlayer.id == "zhoudongyu" && iCurrentPlayer.behaviour.behaviourId == "1";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is zhoudongyu_2.
	/// </summary>
	/// <value><c>true</c> if this instance is zhoudongyu_2; otherwise, <c>false</c>.</value>
	public bool IsZhoudongyu_2 {
		get{return iCurrentPlayer.id == "zhoudongyu" && iCurrentPlayer.behaviour.behaviourId == "2";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is yuanquan_1.
	/// </summary>
	/// <value><c>true</c> if this instance is yuanquan_1; otherwise, <c>false</c>.</value>
	public bool IsYuanquan_1{
		get{return iCurrentPlayer.id == "yuanquan" && iCurrentPlayer.behaviour.behaviourId == "1";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is yuanquan_2.
	/// </summary>
	/// <value><c>true</c> if this instance is yuanquan_2; otherwise, <c>false</c>.</value>
	public bool IsYuanquan_2{
		get{return iCurrentPlayer.id == "yuanquan" && iCurrentPlayer.behaviour.behaviourId == "2";}
	}
	
	/// <summary>
	/// Gets a value indicating whether this instance is free.
	/// </summary>
	/// <value><c>true</c> if this instance is free; otherwise, <c>false</c>.</value>
	public bool IsFree{
		// Shop id "0" is the same marker LoadDefaultPossessBehaviourList uses for default unlocked
		// characters.
		get{return iCurrentPlayer.behaviour.shopId.Equals("0");}
	}	
}
