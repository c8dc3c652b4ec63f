/*
 * In-game debug panel of numbered cheat buttons. Awake disables it when logging is off or the
 * panel was closed earlier, and in that case leaves the static accessor unset. Start finds the
 * scroll view and grid children and builds the list through addDebugItem, wiring each entry to a
 * handler. Handlers change game state through the managers and refresh whichever panel shows that
 * state, if it is open. SetActive records the closed state in DebugData, so a closed panel
 * disables itself again in later Awake calls.
 */
using UnityEngine;

public class UIDebug : MonoBehaviour {
	public bool isCityPath = true;

	private static UIDebug _i;
	public static UIDebug i{
		get{
			return _i;
		}
	}

	private GameObject m_DebugScrollView;
	private GameObject m_PFHandlesGroup;
	private GameObject m_DebugGrid;
	public GameObject m_DebugItemPrefab;

	private UIGrid m_ItemGrid;
	private int iItemNum;

	public UILabel labelDistance;
	public UILabel labelPatchInfo;
	public UILabel labelScoreMult;

	// Use this for initialization
	void Awake () {
		// On this path _i is not assigned, and Unity skips Start for the now-inactive object, so
		// no items are built.
		if(!Debuger.EnableLog || DebugData.UIDebugClosed) {
			SetActive (false);
			return;
		}
		_i = this;
	}

	void Start () {
		iItemNum=0;

		// The prefab layout must contain top/debugItemView/Grid with a UIGrid, or these lookups
		// throw.
		m_DebugScrollView = transform.FindChild ("top/debugItemView").gameObject;
		m_DebugGrid = m_DebugScrollView.transform.FindChild ("Grid").gameObject;
		m_ItemGrid = (UIGrid)m_DebugGrid.GetComponent (typeof(UIGrid));

		// Found by name, so this is null if no such object is active in the scene.
		m_PFHandlesGroup = GameObject.Find ("PFHandlesGroup");
		m_DebugScrollView.SetActive (false);

		addDebugItem ("我要截图模式", UI_Close);
		// The two device-info entries pass a null handler, so they only display text; adding a
		// null delegate changes nothing.
		addDebugItem ("C"+SystemInfo.processorCount+" M"+SystemInfo.systemMemorySize , null);
		addDebugItem ("U " + SystemInfo.deviceUniqueIdentifier + " G" + SystemInfo.graphicsDeviceID, null);
		addDebugItem ("开/关 障碍物", UI_ShowObstaclesPool);
		addDebugItem ("清除游戏记录", UI_DelPlayerPrefs);
		addDebugItem ("添加1000金币", AddGold);
		addDebugItem ("添加1000猴子币", AddDiamond);
		addDebugItem ("添加一把钥匙", AddOneTranKey);
		addDebugItem ("免费/花钱", AffordFree);

		addDebugItem ("增加每日奖励", ContinuousSignIn);
		addDebugItem ("清空每日奖励", CleanupSignIn);

		addDebugItem ("完成一个成就", FinishOneAchievement);
		addDebugItem ("完成一个任务", FinishOneMission);
		addDebugItem ("免费打靶", FreeLottery);
		addDebugItem ("请求电影票兑换码", RequestOneTicket);

		addDebugItem ("分享 朋友圈", ShareToWechatMoment);
		addDebugItem ("分享 朋友", ShareToWechat);
		addDebugItem ("增加一次角色试用", AddFreeTrial);

		addDebugItem ("消费五块钱", SpendMoney);
		addDebugItem ("增加10个桔子", AddTenOrange);
		addDebugItem ("正常/野外(下个场景起效)", SwitchCityPath);
		// Resets the field to true on every Start, overriding any inspector value.
		isCityPath = true;

		// Runs once after all items are added, so the grid lays out the full list.
		m_ItemGrid.Reposition ();
	}

	public void SwitchCityPath(GameObject go){
		isCityPath = !isCityPath;
	}

	public void AddTenOrange(GameObject go){
		OrangeMng.Instance.AddOrange (10);
	}

	public void SpendMoney(GameObject go){
		// Adds 5 to the money event, then reads back the local total for the message.
		BI.instance.add(BI.Event.Money, 5f);
		int total = BI.instance.getLocal(BI.Event.Money);
		UIController.instance.hUIMsgView.ShowMsg ("已累积消费" + total + "元");
	}

	public void UI_Close(GameObject go){
		SetActive (false);
	}

	public void RequestOneTicket(GameObject go){
		// Adds a fixed test entry and saves at once, so it persists.
		TicketMng.Instance.TicketsShow.Add ("测试用滴");
		TicketMng.Instance.SaveTickets ();
	}

	public void FreeLottery(GameObject go){
		LotteryMng.Instance.AddFreeLottery (1);
		if (UIController.instance.hUILottery.gameObject.activeSelf) {
			UIController.instance.hUILottery.FreshUI();
		}
	}

	public void FinishOneMission(GameObject go){
		// Passes whether the game is in its menu state, and refreshes the mission or pause panels
		// only when they are visible.
		bool isGameMenu = InGameScriptCS.instance.isGameMenu ();
		MissionMng.Instance.FinishOneMissionForDebug (isGameMenu);
		if (UIController.instance.hUIMission.gameObject.activeSelf) {
			UIController.instance.hUIMission.UpdateExperienceContent();
			UIController.instance.hUIMission.UpdateMissionContent();
		}
		if (UIController.instance.hPauseController.gameObject.activeSelf) {
			UIController.instance.hPauseController.UpdatePauseContent();
		}
	}

	public void FinishOneAchievement(GameObject go){
		AchievementMng.Instance.FinishOneAchievementForDebug ();
		if (UIController.instance.hUIAvhievement.gameObject.activeSelf) {
			UIController.instance.hUIAvhievement.LoadAchievementGrid ();
			UIController.instance.hUIAvhievement.UpdateProgress();
		}
	}

	private void ShareToWechatMoment(GameObject gameObject){
			ShareScript.i.ShareToWechatMoment (ShareScript.i.shareTxt, ShareScript.i.shareUrl, "share/share1.jpg", true, () => {
				Toast.makeText ("share successfully", Toast.LENGTH_LONG).show ();
			});
		}

	private void ShareToWechat(GameObject gameObject){
		ShareScript.i.ShareToWechat (ShareScript.i.shareTxt, ShareScript.i.shareUrl, "share/share1.jpg", true, () => {
			Toast.makeText ("share successfully", Toast.LENGTH_LONG).show ();
		});
	}

	public void CleanupSignIn(GameObject go){
		SignInMng.Instance.CleanupSignIn ();
	}

	public void ContinuousSignIn(GameObject go){
		SignInMng.Instance.ContinuousSignIn ();
	}

	public void AddGold(GameObject go){
		CharacterMgr.instance.AddGold (1000);
		if (UIController.instance.hSelectorController.gameObject.activeSelf) {
			UIController.instance.hSelectorController.FreshUI();
		}
	}

	/// <summary>
	/// Toggles Debuger.EnableLog, which Awake checks on later loads.
	/// </summary>
	private void AffordFree(GameObject gameobject){
		Debuger.EnableLog = !Debuger.EnableLog;
	}

	public void AddOneTranKey(GameObject gameobject){
		ScriptManager.getInstance().hAnimateKeyMgr.AddKeysNum( 1);
	}

	public void AddFreeTrial(GameObject go){
		string curAddCharacter = CharacterFreeTrial.instance.RandomAddFreeTrialNum (1);
		// An empty string means no character received a trial, and then no message is shown.
		if (curAddCharacter != string.Empty) {
			string str = "获得 " + curAddCharacter + " 免费试用1次！";
			UIController.instance.hUIMsgView.ShowMsg (str);
			Toast.makeText (str, Toast.LENGTH_LONG).show ();
		}
	}

	public void UI_ShowObstaclesPool(GameObject go){
		m_PFHandlesGroup.SetActive(!m_PFHandlesGroup.active);
	}

	public void UI_DelPlayerPrefs(GameObject go){
		// Saving through DataSave runs after the deletion.
		PlayerPrefs.DeleteAll ();
		DataSave.Save ();
	}

	public void AddDiamond(GameObject go){
		CharacterMgr.instance.AddDiamond (1000);
		if (UIController.instance.hSelectorController.gameObject.activeSelf) {
			UIController.instance.hSelectorController.FreshUI();
		}
	}

	// Update is called once per frame
	void Update () {
	}
		
	public void UpdateCurrentPatchInfo(string msg){
		labelPatchInfo.text = msg;
	}

	public void UpdateSocreMult(float mult){
		labelScoreMult.text = "分数:" + mult + "倍";
	}

	/// <summary>
	/// The counter is incremented first, so numbering starts at 1: the first item reads "1. "
	/// followed by its text. The prefab needs a "progress" child with a UILabel, and the click
	/// handler is attached to that child, not the root.
	/// </summary>
	private void addDebugItem(string text, UIEventListener.VoidDelegate onClick)
	{
		iItemNum++;

		GameObject go = NGUITools.AddChild (m_DebugGrid, m_DebugItemPrefab);
		Transform progress = go.transform.FindChild ("progress");
		UILabel label = (UILabel)progress.GetComponent (typeof(UILabel));
		label.text = iItemNum + ". " + text;
		UIEventListener.Get (progress.gameObject).onClick += onClick;
	}

	public void SetActive(bool active){
		// Clearing the flag requires calling SetActive(true); once false is passed, every later
		// Awake disables the panel.
		DebugData.UIDebugClosed = !active;
		gameObject.SetActive(active);
	}

	/// <summary>
	/// The scroll view starts hidden in Start; this toggles it.
	/// </summary>
	public void UI_DebugScrollView(){
		m_DebugScrollView.SetActive(!m_DebugScrollView.active);
	}

}
