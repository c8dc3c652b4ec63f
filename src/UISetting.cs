/*
 * Keeps three on/off settings (music, sound and push notifications) in a bool array stored in
 * PlayerPrefs, and shows them on the settings panel. Awake loads or seeds the array, wires the
 * click handlers, draws once and hides the panel. Each toggle flips one entry and calls
 * drawSetting, which recolours the buttons and also passes the music and sound flags to
 * SoundManagerCS. The array is only written by saveSetting, which runs in Awake, on close and on
 * the tutorial reset, not in the toggles themselves.
 */
using UnityEngine;

/// <summary>
/// 设置界面
/// </summary>
public class UISetting : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key that holds the whole settings array.
    /// </summary>
    private const string SettingKey = "SaveData_SettingKey";
    public GameObject bAbout;
    public GameObject bNovice;
    public GameObject bCall;
    public GameObject tipCallClose;
    public GameObject bClose;

    public GameObject bMusic;
    public GameObject bSound;
    public GameObject bIosNovice;
    public GameObject bIosRecover;

    public UIButton bMusicButton;
    public UIButton bSoundButton;
    public UIButton bCallButton;

    public Transform tCallClosePos;
    public Transform tCallShowPos;

    public Color openColor;
    public Color closeColor;

    public GameObject notifyLable;

    /// <summary>
    /// Indexed by ESettingType; eEnd gives the required length, 3.
    /// </summary>
    public bool[] bSettingData;
    public enum ESettingType
    {
        eMusic,
        eSound,
        eCall,
        eEnd,
    }

    void Awake()
    {
        // A missing key or a shorter stored array (length 0 or 2, say) fails the length test and
        // is replaced by all-true defaults, which are written back at once.
        bSettingData = PlayerPrefsX.GetBoolArray(SettingKey);
        if (bSettingData.Length < (int)ESettingType.eEnd)
        {
            bSettingData = new bool[(int)ESettingType.eEnd];
            bSettingData[(int)ESettingType.eMusic] = true;
            bSettingData[(int)ESettingType.eSound] = true;
            bSettingData[(int)ESettingType.eCall] = true;
            saveSetting();
        }
        // On the CM channel the music and sound entries are overwritten from the Android side
        // every time Awake runs.
        if (ChannelMgr.instance.IsCM)
        {
            bSettingData[(int)ESettingType.eMusic] = AndroidScript.i.MusicEnabled();
            bSettingData[(int)ESettingType.eSound] = AndroidScript.i.MusicEnabled();
        }

        saveSetting();

        // 使用统一的回调函数
        UIEventListener.Get(this.bAbout).onClick += this.UIClickAbout;
        UIEventListener.Get(this.bCall).onClick += this.UIClickCall;
        UIEventListener.Get(this.bMusic).onClick += this.UIClickMusic;
        UIEventListener.Get(this.bSound).onClick += this.UIClickSound;
        UIEventListener.Get(this.bNovice).onClick += this.UIClickNovice;

        drawSetting();

        // Because drawSetting runs before the panel is hidden, the sound manager gets the stored
        // flags even if the panel is never opened.
        this.SetActive(false);
    }

    /// <summary>
    /// Writes the array under SettingKey and then calls DataSave.Save; toggles changed since the
    /// last call are kept only once one of its callers runs.
    /// </summary>
    private void saveSetting()
    {
        PlayerPrefsX.SetBoolArray(SettingKey, bSettingData);
        DataSave.Save();
    }

    /// <summary>
    /// 重置为第一次进游戏的状态
    /// </summary>
    /// <param name="gameobject"></param>
    private void UIClickNovice(GameObject gameobject)
    {
        // Resets the guide state and sets isAutoGuide so the start screen offers the tutorial
        // after the restart; settings are saved before restarting.
        Toast.makeText("重置教学成功", Toast.LENGTH_LONG).show();
        GuideMgr.instance.initial();
        GuideStatic.instance.isAutoGuide = true;
        saveSetting();
        MyApplication.i.RestartToStart();
    }

    private void UIClickAbout(GameObject gameobject)
    {
        this.SetActive(false);
        UIController.instance.hAbout.SetActive(true);
    }

    private void UIClickCall(GameObject gameobject)
    {

        // The push state is flipped, redrawn, announced by toast and sent to the Android side at
        // once; only storing it waits for saveSetting.
        bSettingData[(int)ESettingType.eCall] = !bSettingData[(int)ESettingType.eCall];
        drawSetting();

        string bcast = string.Empty;
        if (bSettingData[(int)ESettingType.eCall])
        {
            bcast = LocalLang.TurnOnPush;
        }
        else
        {
            bcast = LocalLang.TurnOffPush;
        }
        Toast.makeText(bcast, Toast.LENGTH_SHORT).show();
        AndroidScript.i.SetPushOnOff(bSettingData[(int)ESettingType.eCall]);
    }


    private void UIClickMusic(GameObject gameobject)
    {

        bSettingData[(int)ESettingType.eMusic] = !bSettingData[(int)ESettingType.eMusic];
        drawSetting();

    }


    private void UIClickSound(GameObject gameobject)
    {

        bSettingData[(int)ESettingType.eSound] = !bSettingData[(int)ESettingType.eSound];

        drawSetting();
    }


    /// <summary>
    /// Hides the panel, returns to the start layer, then saves any toggles changed while it was
    /// open.
    /// </summary>
    public void UIClickClose()
    {

        this.SetActive(false);
        UIController.instance.ShowStartLayer();
        saveSetting();

    }


    public void UIClickRecover(GameObject gameobject)
    {


    }


    void Update()
    {


    }



    /// <summary>
    /// Each flag picks openColor or closeColor as the button's default colour and tweens toward it
    /// over 0.1 s; the call button also jumps between the two anchor transforms.
    /// </summary>
    void drawSetting()
    {
        bMusicButton.defaultColor = bSettingData[(int)ESettingType.eMusic] ? this.openColor : this.closeColor;
        TweenColor.Begin(this.bMusic, 0.1f, bMusicButton.defaultColor);
        bSoundButton.defaultColor = bSettingData[(int)ESettingType.eSound] ? this.openColor : this.closeColor;
        TweenColor.Begin(this.bSound, 0.1f, bSoundButton.defaultColor);
        bCallButton.defaultColor = bSettingData[(int)ESettingType.eCall] ? this.openColor : this.closeColor;

        bCallButton.transform.position = bSettingData[(int)ESettingType.eCall] ? this.tCallShowPos.position : this.tCallClosePos.position;
        TweenColor.Begin(this.bCall, 0.1f, bCallButton.defaultColor);


        // Exactly one of notifyLable and tipCallClose is visible, matching the push flag.
        if (bSettingData[(int)ESettingType.eCall])
        {
            notifyLable.SetActive(true);
            tipCallClose.SetActive(false);
        }
        else
        {
            notifyLable.SetActive(false);
            tipCallClose.SetActive(true);
        }

        SoundManagerCS.Instence().toggleMusicEnabled(bSettingData[(int)ESettingType.eMusic]);
        SoundManagerCS.Instence().toggleSoundEnabled(bSettingData[(int)ESettingType.eSound]);
    }

    /// <summary>
    /// Showing redraws first, so the panel matches the array before it becomes visible.
    /// </summary>
    public void SetActive(bool active)
    {

        if (active)
        {
            this.drawSetting();
        }
        this.gameObject.SetActive(active);


    }

}
