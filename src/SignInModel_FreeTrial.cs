/*
 * Sign-in reward that, on its first claim, stores the flag and asks CharacterFreeTrial to add
 * Param free trials to a random character; a non-empty returned id is announced by message and
 * toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class SignInModel_FreeTrial : SignInModel
{
    public SignInModel_FreeTrial(Dictionary<string, string> modelDic) : base(modelDic) { }

    public override string IconName
    {
        get { return "ui_icon_trial2"; }
    }

    public override void SignIn()
    {
        if (!SignFlag)
        {
            base.SignIn();
            string characterId = CharacterFreeTrial.instance.RandomAddFreeTrialNum(Param);

            if (characterId != string.Empty)
            {
                string msg = "获得 " + characterId + " 免费试用3次！";
                // 弹出獲得消息
                UIController.instance.hUIMsgView.ShowMsg(msg);
                Toast.makeText(msg, Toast.LENGTH_LONG).show();
            }
        }
    }
}
