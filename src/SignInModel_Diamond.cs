/*
 * Sign-in reward that, on its first claim only, stores the claimed flag, shows the row's
 * description as claimed and credits Param diamonds.
 */
using System.Collections.Generic;

public class SignInModel_Diamond : SignInModel
{
    public SignInModel_Diamond(Dictionary<string, string> modelDic) : base(modelDic) { }

    public override string IconName
    {
        get { return "ui_icon_diamonds"; }
    }

    public override void SignIn()
    {
        if (!SignFlag)
        {
            base.SignIn();
            UIController.instance.hUIMsgView.ShowMsg(Desc + "  已领取");
            CharacterMgr.instance.AddDiamond(Param);
        }
    }
}
