/*
 * Achievement screen: activating it rebuilds one grid row per achievement group and refreshes the
 * reward button. LoadAchievementGrid reuses the grid child whose index equals the group key or
 * adds a prefab instance, lights stars for finished achievements and shows the first unfinished
 * one, or the group's last when all are done. UpdateProgress enables the reward button only when
 * AchievementMng reports a pending bonus, and otherwise shows progress toward the next bonus or a
 * done state. Claiming a bonus adds diamonds and redraws both parts.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class UIAchievement : MonoBehaviour
{

	private GameObject btnClose;
	private GameObject btnReward;
	private GameObject objProgress;
	private GameObject objRewardDesc;
	private GameObject objDiamond;
	private GameObject objDone;

	private GameObject objGrid;

	public GameObject achievementItemPrefab;

	void Awake()
	{
		btnClose = transform.FindChild("center/back/btn_close").gameObject;
		btnReward = transform.FindChild("center/back/btn_reward").gameObject;
		objProgress = transform.FindChild("center/back/btn_reward/label_progress").gameObject;
		objRewardDesc = transform.FindChild("center/back/btn_reward/label_reward").gameObject;
		objDiamond = transform.FindChild("center/back/btn_reward/sp_diamond").gameObject;
		objDone = transform.FindChild("center/back/btn_reward/label_done").gameObject;

		objGrid = transform.FindChild("center/back/scorll_view/grid").gameObject;

		UIEventListener.Get(btnClose).onClick += UIClickCloseBtn;
		UIEventListener.Get(btnReward).onClick += UIClickRewardBtn;

		SetActive(false); 
	}

	void Start()
	{

	}

	void OnEnable()
	{
	}

	public void SetActive(Boolean active)
	{
		gameObject.SetActive(active);
		if (active)
		{
			LoadAchievementGrid();
			UpdateProgress();
		}
	}

	public void LoadAchievementGrid()
	{
		UIGrid grid = (UIGrid)objGrid.GetComponent(typeof(UIGrid));
		Dictionary<string, List<Achievement>> groupList = AchievementMng.Instance.AchievementGroup;
		Transform go = null;
		foreach (KeyValuePair<string, List<Achievement>> group in groupList)
		{
			go = null;
			// Group keys must parse as integers, as int.Parse throws otherwise; key "2" reuses
			// child index 2 once three children exist, so reopening the screen updates rows in
			// place instead of adding new ones.
			if (int.Parse(group.Key) < grid.transform.childCount)
				go = grid.transform.GetChild(int.Parse(group.Key));

			if (go == null)
				go = NGUITools.AddChild(objGrid, achievementItemPrefab).transform;
			
            List<Achievement> nofinishList = new List<Achievement>();
			List<Achievement> finishList = new List<Achievement>();
            foreach (Achievement achievement in group.Value)
            {
				if (achievement.Finish == true) 
                {
					finishList.Add(achievement);
					continue;
				}
                nofinishList.Add(achievement);
			}


			//星级icon, 为达成的对象，加星星
			for (int i = 0; i < finishList.Count; i++)
			{
				GameObject star = go.FindChild("star_light_" + (i)).gameObject;
				star.SetActive(true);
			}
			// Gray stars fill the remaining slots up to a fixed total of three.
			for (int i = finishList.Count; i < 3; i++)
			{
				GameObject star = go.FindChild("star_gray_" + (i)).gameObject;
				star.SetActive(true);
			}

			//展示第一个未准达成，或是最后一个
			Achievement achievementShow = nofinishList.Count>0? nofinishList[0]:group.Value[group.Value.Count - 1];
			GameObject childObj = go.FindChild("name").gameObject;
			UILabel labelName = (UILabel)childObj.GetComponent(typeof(UILabel));
			labelName.text = achievementShow.Name;

			childObj = go.FindChild("desc").gameObject;
			UILabel labelDesc = (UILabel)childObj.GetComponent(typeof(UILabel));
			labelDesc.text = achievementShow.ExpDesc;

			childObj = go.FindChild("progress").gameObject;
			UILabel labelProgress = (UILabel)childObj.GetComponent(typeof(UILabel));

			// A fully finished group shows a green completed label; otherwise progress reads
			// current value over the target parameter, e.g. 3/10.
			if (nofinishList.Count <= 0)
			{
				labelProgress.text = "已取得该成就";
				labelProgress.color = Color.green;
			}
			else  
			{
				labelProgress.text = "进度" + achievementShow.CurValue + "/" + achievementShow.ExpParam;
			}
		}
        // Asks UIGrid to lay out the rows again, including any added above.
        grid.repositionNow = true;
    }

    public void UpdateProgress()
    {
        UIButton uiBtn = (UIButton)btnReward.GetComponent(typeof(UIButton));
        BoxCollider boxCollider = (BoxCollider)btnReward.GetComponent(typeof(BoxCollider));
        // The button starts disabled with the inactive sprite; only the bonus branch below enables
        // it.
        uiBtn.normalSprite = "ui_button_214";
        boxCollider.enabled = false;
        uiBtn.enabled = false;

        UILabel labelReward = (UILabel)objRewardDesc.GetComponent(typeof(UILabel));
        UILabel labelProgress = (UILabel)objProgress.GetComponent(typeof(UILabel));

        int bonus = AchievementMng.Instance.GetAchievementBonus();
        if (bonus > 0)
        {
                labelReward.text = bonus + "";
            labelProgress.text = "领取";

            uiBtn.normalSprite = "ui_button_221";
            boxCollider.enabled = true;
            uiBtn.enabled = true;
            return;
        }

        // With no bonus pending, progress shows the achieved count against the count needed for
        // the next bonus, whose dictionary must hold "bonus" and "achievements" keys. A null
        // result shows the full list size twice and swaps the reward amount and diamond icon for
        // the done marker.
        int achievedCount = AchievementMng.Instance.AchievedCount;

        Dictionary<string, string> nextBonus = AchievementMng.Instance.GetNextAchieveBonus();
        if (nextBonus != null)
        {
            labelReward.text = nextBonus["bonus"] + "";
            labelProgress.text = achievedCount + "/" + nextBonus["achievements"];
        }
        else
        {
            int size = AchievementMng.Instance.AchievementList.Count;
            labelProgress.text = size + "/" + size;
            objDone.SetActive(true);
            objRewardDesc.SetActive(false);
            objDiamond.SetActive(false);
        }
    }

    public void UIClickCloseBtn(GameObject gameobject)
    {
        UIController.instance.ShowStartLayer();
    }

    public void UIClickRewardBtn(GameObject gameobject)
    {
        // The bonus is checked again, so a click with nothing pending only redraws; otherwise
        // AchievementMng marks it handled before the diamonds are added and the message and sound
        // play.
        int bonus = AchievementMng.Instance.GetAchievementBonus();
        if (bonus > 0)
        {
            AchievementMng.Instance.HandleAchievementBonus();
            CharacterMgr.instance.AddDiamond(bonus);
            UIController.instance.hUIMsgView.ShowMsg("恭喜您获得了" + bonus + "坏猴币！");
            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.UI_MissionFinish);
        }
        LoadAchievementGrid();
        UpdateProgress();
    }

}
