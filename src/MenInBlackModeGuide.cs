using UnityEngine;

/// <summary>
/// Gun-mode tip, shown once per save the first time the run is in gun mode: key "needMIBMGuide"
/// (written by GuideMgr.initial) is 0 while the tip is still owed and 1 once shown. Until then the
/// pause button is refused in gun mode.
/// </summary>
public class MenInBlackModeGuide : MonoBehaviour
{
	[HideInInspector]
	public bool bNeedGuide = false;
	public GameObject toptip;
	private Countdown cd;
	private Countdown cdDisappear;
	public static MenInBlackModeGuide instance;

	void Awake()
	{
		MenInBlackModeGuide.instance = this;
		if (DataSave.HasKey("needMIBMGuide"))
		{
			bNeedGuide = DataSave.GetInt("needMIBMGuide", 0) == 0;
		}
		else
		{
			// A missing key counts as "tip still owed" and is saved as 0.
			DataSave.SetInt("needMIBMGuide", 0);
			DataSave.Save();
			bNeedGuide = true;
		}
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	/// <summary>
	/// Same timing as MenInBlackTransGuide: the tip appears 0.2 s after gun mode starts and hides
	/// 3 s later.
	/// </summary>
	private void StartGuide()
	{
		cd = (Countdown)this.gameObject.AddComponent(typeof(Countdown));
		cd.setTimer(0.2f);
		cdDisappear = (Countdown)this.gameObject.AddComponent(typeof(Countdown));
		cdDisappear.setTimer(3.2f);
	}

	private void GuideEnter()
	{
		toptip.SetActive(true);
		toptip.GetComponentInChildren<UILabel>().text = LangMgr.instance.GetMsgContent("Guide09");
	}

	private void GuideExit()
	{
		toptip.SetActive(false);
		DataSave.SetInt("needMIBMGuide", 1);
		DataSave.Save();
		bNeedGuide = false;
	}

	void Update()
	{
		if (!bNeedGuide || InGameScriptCS.instance == null)
		{
			return;
		}

		if (cdDisappear == null)
		{
			if (ControllerScriptCS.instance.bGunMode && InGameScriptCS.instance.isGameStart())
			{
				StartGuide();
			}
			return;
		}

		if (cd != null && !cd)
		{
			GuideEnter();
			Destroy(cd);
			cd = null;
		}

		if (!cdDisappear)
		{
			GuideExit();
			Destroy(cdDisappear);
			cdDisappear = null;
		}
	}
}
