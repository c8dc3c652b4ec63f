using System;
using UnityEngine;

public class UIAbout : MonoBehaviour
{
    public GameObject bClose;
    public UILabel labelAssert;
    public UILabel  labelVersion;

    private string defaultTxt = "本游戏的版权归示例工作室所有，游戏中的文字、图片等内容均为游戏版权所有者的个人态度或立场。";
    private string ctTxt = "本游戏的版权归示例工作室所有，游戏中的文字、图片等内容均为游戏版权所有者的个人态度或立场，中国电信对此不承担任何法律责任。";
    void Awake()
    {
        UIEventListener.Get(bClose).onClick += UIClickClose;
        SetActive(false); 
    }

    void UIClickClose(GameObject gameobject)
    {
        SetActive(false);
        UIController.instance.hSetting.SetActive(true);
    }

    public void SetActive(Boolean active)
    {
        gameObject.SetActive(active);
        if (active)
            FreshUI();
    }

    private void FreshUI()
    {
        // Shows the channel's version name after a "V" prefix.
        labelVersion.text = "V" + ChannelMgr.instance.Version_Name;

        string notice = string.Empty;
        if (ChannelMgr.instance.IsCT)
        {
            notice = ctTxt;
        }
        else
        {
            notice = defaultTxt;
        }

        labelAssert.text = notice;

    }

}
