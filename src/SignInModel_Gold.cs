/*
 * Sign-in reward that, on its first claim only, stores the claimed flag, shows the row's
 * description as claimed and credits Param gold.
 */
using System.Collections.Generic;
using UnityEngine;

public class SignInModel_Gold : SignInModel
{
    public SignInModel_Gold(Dictionary<string, string> modelDic) : base(modelDic) { }

    public override string IconName
    {
        get { return "ui_icon_coins"; }
    }

    public override void SignIn()
    {
        if (!SignFlag)
        {
            base.SignIn();
            UIController.instance.hUIMsgView.ShowMsg(Desc + "  已领取");
            CharacterMgr.instance.AddGold(Param);
        }
    }
}
