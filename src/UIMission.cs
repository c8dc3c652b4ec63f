using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Mission screen: the experience level with its score addition and the current level's missions.
/// Opening it levels up once all of the level's missions are done (MissionMng does that itself only
/// on the menu, so missions finished in a run level up here). The finish button buys shop item
/// SHOP_MISSION_COMPLETED_ID at GetImmediateFinishCost and finishes the first unfinished mission.
/// Closing returns to CurState: start screen, select screen, or after a run the rest of
/// UIDeathController.CloseUI's order (unlock character, unlock tip, restart to select).
/// </summary>
public class UIMission : MonoBehaviour {

	public GameObject btnClose;
	public GameObject btnFinish;

	public UILabel labelLevel;
	public UILabel labelAddition;
	public UILabel labelFinishCost;
	public UILabel[] labelMissions;

	[HideInInspector]
	public InGameScriptCS.GameState CurState = InGameScriptCS.GameState.GameMenu;

	void Awake () {
		UIEventListener.Get(btnClose).onClick += UIClickCloseBtn;
		UIEventListener.Get(btnFinish).onClick += UIClickFinishBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
		if(active){
			FreshUI();
		}
	}

	private void FreshUI(){
		if(MissionMng.Instance.ShouldLevelUp()){
			ExperienceMng.Instance.ExpLevelUp();
		}
		UpdateExperienceContent();
		UpdateMissionContent();
	}

	public void UpdateExperienceContent(){
		labelLevel.text = "Lv." + ExperienceMng.Instance.ExpLevel;
		// For example 0.45 shows as "+45%".
		labelAddition.text = "+" + Mathf.RoundToInt(ExperienceMng.Instance.GetCurScoreAddition() * 100) + "%";
	}

	public void UpdateMissionContent(){
		List<Mission> missions = MissionMng.Instance.GetCurrentMissionList();
		for(int i = 0; i < labelMissions.Length; i++){
			labelMissions[i].gameObject.SetActive(i < missions.Count);
			if(i < missions.Count){
				labelMissions[i].text = missions[i].ExpDesc + (missions[i].Finish ? "  [00FF00]已完成[-]" : string.Empty);
			}
		}
		btnFinish.SetActive(MissionMng.Instance.GetCurrentUnFinishMissionList().Count > 0);
		labelFinishCost.text = MissionMng.Instance.GetImmediateFinishCost().ToString();
	}

	private void UIClickFinishBtn(GameObject gameobject){
		ShopItem item = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_MISSION_COMPLETED_ID);
		item.price.price_gold = MissionMng.Instance.GetImmediateFinishCost();
		ShopItem option = ShopMgr.instance.GetShopItemById(item.optionId);
		item.Afford(string.Empty, string.Format("您的金币不足，马上获取超值金币包！只要{0}元哦!", option.GetPriceShowed()), null, () => {
			List<Mission> unfinished = MissionMng.Instance.GetCurrentUnFinishMissionList();
			if(unfinished.Count > 0){
				// Adding what is missing lets MissionMng finish it as if played (set would lower a
				// lifetime total, e.g. all the distance run, to a one-run target).
				BI.instance.add(unfinished[0].ExpType, unfinished[0].ExpParam - unfinished[0].Progress);
			}
			FreshUI();
		}, null);
	}

	private void UIClickCloseBtn(GameObject gameobject){
		if(CurState == InGameScriptCS.GameState.GameMenu){
			UIController.instance.ShowStartLayer();
			return;
		}
		if(CurState == InGameScriptCS.GameState.GameStart){
			UIController.instance.ShowSelectorLayer();
			return;
		}
		SetActive(false);
		ShowUnlockOrRestart();
	}

	/// <summary>
	/// The post-run chain after the record and the lottery (UINewRecord, UILottery): finished
	/// missions, then unlock character, unlock tip, or restart to select.
	/// </summary>
	public void ShowAfterRun(){
		if(MissionMng.Instance.HaveMissionFinished){
			CurState = InGameScriptCS.GameState.GameOver;
			SetActive(true);
		}else{
			ShowUnlockOrRestart();
		}
	}

	private void ShowUnlockOrRestart(){
		if(!CharacterMgr.instance.IsUnlocked() && CharacterFreeTrial.instance.GetFreeTrialNum(CharacterMgr.instance.GetCharacterId(), CharacterMgr.instance.GetBehaviourId()) <= 0 
				&& !(CharacterMgr.instance.IsZhoudongyu_1 && DistanceMgr.i.MaxDistance < 5000)){
			UIController.instance.hUIUnlockCharacter.SetActive(true);
		}else if(!UnLockTip.i.ShowTip(RestartToSelect, null)){
			RestartToSelect();
		}
	}

	private void RestartToSelect(){
		MyApplication.i.ImmediateGame = true;
		MyApplication.i.RestartToSelect();
	}
}
