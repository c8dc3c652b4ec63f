/*
 * Runs the gun-mode chase of black-suited killers. As the run passes each GunModeMechanism row's
 * distance, Update rolls once to switch ControllerScriptCS.bGunMode on, and it counts the waves in
 * the chosen MenInBlackStrategy column; any change of bGunMode starts or stops the waves, the fire
 * booms and the panel. Each wave spawns killers ahead of the player in random lanes and groups
 * them by lane in killerDic, and one lane fires every second. Once all killers are behind the
 * player, the next wave comes after half a second, and after the last wave gun mode ends.
 * StopKillers cancels every scheduled call and returns pooled killers, bullets and booms.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimateBKillerMgr : MonoBehaviour
{
    /// <summary>
    /// Lists keyed by the lane text "-1", "0" and "1", the same values used as directions;
    /// LineShoot and IsHaveKillerAlive read them, and each new wave empties them.
    /// </summary>
    private Dictionary<string, List<AnimateBKiller>> killerDic;
    private int bkillersIndex;
    /// <summary>
    /// Killer count per wave, taken from the first data row of BlackModle_Killers with its first
    /// column skipped.
    /// </summary>
    private int[] indexNums;
    private float deltaTime;
    private bool repeatCreateKillers;
    private float boomTotalDistance;
    /// <summary>
    /// Keeps RecreateKillers idle until a wave has spawned, and again during the half-second delay
    /// before the next wave, so the survive check cannot fire twice.
    /// </summary>
    private bool isReCreateKillers = true;
    private bool isGunMode = false;
    // GunModeMechanism: past a row's distance the run turns to gun mode at the row's frequence
    // (percent); the mode lasts the waves its strategy (a MenInBlackStrategy column) lists before -1.
    private int gunModeRow;
    private int gunModeWaves;

    void Awake()
    {
        killerDic = new Dictionary<string, List<AnimateBKiller>>();
        killerDic["-1"] = new List<AnimateBKiller>();
        killerDic["0"] = new List<AnimateBKiller>();
        killerDic["1"] = new List<AnimateBKiller>();

        string[][] Killers = dataManage.Instance("BlackModle_Killers").getDataArray();
        indexNums = new int[Killers[0].Length - 1];
        for (int i = 0; i < indexNums.Length; i++)
        {
            indexNums[i] = int.Parse(Killers[0][(i + 1)]);
        }

        repeatCreateKillers = false;
    }

    void Update()
    {
        if (!ScriptManager.getInstance().hInGameScript.isGameStart())
        {
            return;
        }

        ControllerScriptCS controller = ScriptManager.getInstance().hControllerScript;
        csvDataParent gunModeTable = dataManage.Instance("GunModeMechanism");
        // Rows are checked in order and only outside gun mode; gunModeRow moves on whether the
        // roll succeeds or not, so each row gets one chance.
        if (!controller.bGunMode && gunModeRow < gunModeTable.num() && controller.GetPlayerDistance() >= gunModeTable.getInt(gunModeRow, "distance"))
        {
            if (iTools.random(100) < gunModeTable.getInt(gunModeRow, "frequence"))
            {
                string strategy = gunModeTable.get(gunModeRow, "strategy");
                csvDataParent strategyTable = dataManage.Instance("MenInBlackStrategy");
                gunModeWaves = 0;
                // Counts the strategy column's entries before the first -1; a column of 3, 5, -1
                // gives two waves.
                while (gunModeWaves < strategyTable.num() && strategyTable.getInt(gunModeWaves, strategy) != -1)
                {
                    gunModeWaves++;
                }
                controller.bGunMode = true;
            }
            gunModeRow++;
        }

        // Gun mode starts the killer waves and fire booms and puts the men-in-black (hyr) panel in
        // place of the props; its end stops them and brings the props back.
        if (isGunMode != controller.bGunMode)
        {
            // Acts only when bGunMode changes, so each setup or teardown runs once per switch.
            isGunMode = !isGunMode;
            if (isGunMode)
            {
                UIController.instance.HideGameRunningAdditionLayer();
                CreateKillersRepeat();
                CreateFireBoomRepeat();
            }
            else
            {
                UIController.instance.ShowGameRunningAdditionLayer();
                StopKillers();
            }
        }

        if (repeatCreateKillers)
        {
            RecreateKillers();
        }
    }

    private void InitKillerSetting()
    {
        repeatCreateKillers = true;
        bkillersIndex = -1;
    }

    private void ClearOnceKillers()
    {
        foreach (KeyValuePair<string, List<AnimateBKiller>> kv in killerDic)
        {
            kv.Value.Clear();
        }
    }

    private bool IsHaveKillerAlive()
    {
        foreach (KeyValuePair<string, List<AnimateBKiller>> kv in killerDic)
        {
            List<AnimateBKiller> list = kv.Value;
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].IsBehidePlayer())
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void LineShoot()
    {
        if (!ScriptManager.getInstance().hInGameScript.isGameStart())
        {
            return;
        }

        // Each call makes the killers of only one randomly keyed lane shoot.
        int r = iTools.random(3) - 1;
        List<AnimateBKiller> list = killerDic[r.ToString()];
        for (int i = 0; i < list.Count; i++)
        {
            list[i].Shoot();
        }
    }

    public void CreateKillersRepeat()
    {
        InitKillerSetting();
        CreateServalKillers();
    }

    void RecreateKillers()
    {
        if (!isReCreateKillers && !IsHaveKillerAlive())
        {
            // Every killer of the wave is behind the player: the chase is shaken off.
            BI.instance.add(BI.Event.AttacksSurvived, 1);
            // The strategy's last wave is past: gun mode ends, and Update stops the killers.
            if (gunModeWaves <= 0)
            {
                ScriptManager.getInstance().hControllerScript.bGunMode = false;
                ScoreMng.Instance.SurviveBulletTime();
                BI.instance.add(BI.Event.BulletsSurvived, 1);
                return;
            }
            // Blocks this check during the 0.5-second wait, while the old wave's shooting stops at
            // once.
            isReCreateKillers = true;
            CancelInvoke("LineShoot");

            Invoke("CreateServalKillers", 0.5f);
        }
    }

    void CreateServalKillers()
    {
        isReCreateKillers = false;
        // Each spawn uses up one counted wave; with two waves, the value reaches 0 after the
        // second spawn, and the next survive check ends gun mode.
        gunModeWaves--;

        ClearOnceKillers();

        bkillersIndex++;
        // bkillersIndex starts at -1, so the first wave uses indexNums[0]; later waves step up and
        // then stay on the last entry, so with three entries the waves use 0, 1, 2, 2.
        bkillersIndex = bkillersIndex >= indexNums.Length - 1 ? indexNums.Length - 1 : bkillersIndex;

        int r;
        int killersNum = indexNums[bkillersIndex];
        for (int i = 0; i < killersNum; i++)
        {
            r = iTools.random(3) - 1;
            // Killers stand 80, 85, 90 and so on units ahead of the player, each in a random lane.
            CreateOneBlackKillers(80f + i * 5, r);
        }

        float firstShotDelay = 0.3f;
        if (ScriptManager.getInstance().hControllerScript.bGuideMode)
        {
            // Guide mode waits longer before the first volley.
            firstShotDelay = 1.8f;
        }
       
        InvokeRepeating("LineShoot", firstShotDelay, 1f);
    }

    public void CreateFireBoomRepeat()
    {
        InvokeRepeating("CreateOneFireBoom", 0.8f, 1.3f);
    }

    private void CreateOneFireBoom()
    {
        if (!ScriptManager.getInstance().hInGameScript.isGameStart())
        {
            return;
        }

        int r = iTools.random(2);
        r = r == 1 ? 1 : -1;

        int deltaLocation = iTools.random(60, 80);

        // boomTotalDistance is never reset in this class, so the chance of skipping a boom shrinks
        // as it grows.
        boomTotalDistance += deltaLocation;

        float randomRange = 50;
        if (boomTotalDistance < 100)
        {
            randomRange = 80;
        }
        else if (boomTotalDistance < 240)
        {
            randomRange = 60;
        }
        else if (boomTotalDistance < 500)
        {
            randomRange = 30;
        }
        else if (boomTotalDistance < 700)
        {
            randomRange = 15;
        }
        else if (boomTotalDistance < 800)
        {
            randomRange = 5;
        }
        else
        {
            randomRange = 0;
        }

        int roll = iTools.random(100);
        // randomRange is the skip chance in percent: at a total of 250, a roll of 30 or below
        // skips the boom, and past 800 only a roll of 0 or less skips it.
        if (roll > randomRange)
        {
            CreateFireBoom(deltaLocation, r);
        }
    }

    private void CreateOneBlackKillers(float deltaLocation, int direction)
    {
        ControllerScriptCS hControllerScript = ScriptManager.getInstance().hControllerScript;
        UnityEngine.Transform blackKillerTransform = ScriptManager.getInstance().hElementsGenerator.GetBlackKiller();
        blackKillerTransform.gameObject.SetActive(true);
        // fLocation is the patch fraction plus the offset divided by the patch length; at 0.9 with
        // 80 units on a 400-unit patch it is 1.1, which SetTransform places at 0.1 of the next
        // patch.
        float fLocation = hControllerScript.GetCurrentDistancePercent() + (deltaLocation / ScriptManager.getInstance().hPathLengthMgr.GetCurrentPatchLength());
        AnimateBKiller bkillerScript = (AnimateBKiller)blackKillerTransform.GetComponent(typeof(AnimateBKiller));
        bkillerScript.Init();
        bkillerScript.SetTransform(direction, fLocation);
        bkillerScript.PlayAnimationByName("runwithganOne");
        // The run-with-gun clip plays first, and idle is queued to follow it.
        bkillerScript.PlayAddAnimationByName("idle");

        killerDic[direction.ToString()].Add(bkillerScript);
    }

    private void CreateFireBoom(float deltaLocation, int direction)
    {
        ControllerScriptCS hControllerScript = ScriptManager.getInstance().hControllerScript;
        UnityEngine.Transform fireBoomTransform = ScriptManager.getInstance().hElementsGenerator.GetFireBoomForBlack();
        fireBoomTransform.gameObject.SetActive(true);
        float fLocation = hControllerScript.GetCurrentDistancePercent() + (deltaLocation / ScriptManager.getInstance().hPathLengthMgr.GetCurrentPatchLength());
        AnimateObs obsScript = (AnimateObs)fireBoomTransform.GetComponent(typeof(AnimateObs));;
        obsScript.SetTransform(direction, fLocation);

        switch (direction)
        {
            case 1:
                // Direction 1 turns the boom 180 degrees and -1 sets it to 0, replacing the
                // rotation SetTransform gave.
                obsScript.transform.localRotation = UnityEngine.Quaternion.Euler(new Vector3(0, 180, 0));
                break;
            case -1:
                obsScript.transform.localRotation = UnityEngine.Quaternion.Euler(new Vector3(0, 0, 0));
                break;
        }

        // Local z is zeroed, replacing the lane offset that SetTransform set.
        obsScript.transform.localPosition = new UnityEngine.Vector3(obsScript.transform.localPosition.x, obsScript.transform.localPosition.y, 0);
    }      

    public void StopKillers()
    {
        repeatCreateKillers = false;
        isReCreateKillers = false;

        CancelInvoke("LineShoot");
        CancelInvoke("CreateServalKillers");
        CancelInvoke("CreateOneFireBoom");

        HideAllKillers();
        HideAllBullets();
        HideAllFireBoom();
    }

    private void HideAllKillers()
    {
        // Only active children are collected, and then each is handed back through PushToPool.
        Transform parent = ScriptManager.getInstance().hElementsGenerator.GetBlackKillersParent();
        List<Transform> childList = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                childList.Add(parent.GetChild(i));
            }
        }

        foreach (Transform child in childList)
        {
            ElementTypeScript blackKiller = (ElementTypeScript)child.GetComponent(typeof(ElementTypeScript));
            blackKiller.PushToPool();
        }
    }

    private void HideAllBullets()
    {
        Transform parent = ScriptManager.getInstance().hElementsGenerator.GetBilletParent();
        List<Transform> childList = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                childList.Add(child);
            }
        }

        foreach (Transform child in childList)
        {
            ElementTypeScript bullet = (ElementTypeScript)child.GetComponent(typeof(ElementTypeScript));
            bullet.PushToPool();
        }
    }

    private void HideAllFireBoom()
    {
        Transform parent = ScriptManager.getInstance().hElementsGenerator.GetFireBoomParent();
        List<Transform> childList = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                childList.Add(child);
            }
        }

        foreach (Transform child in childList)
        {
            ElementTypeScript fireboom = (ElementTypeScript)child.GetComponent(typeof(ElementTypeScript));
            fireboom.PushToPool();
        }
    }

    void OnDisable()
    {
        // Stops the per-frame wave check when this object is disabled.
        repeatCreateKillers = false;
    }
}
