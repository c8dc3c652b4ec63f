/*
 * Sign-in reward that, on its first claim only, stores the claimed flag, shows the row's
 * description as claimed and adds Param magnets.
 */
using System.Collections.Generic;

public class SignInModel_Magent : SignInModel
{
    public SignInModel_Magent(Dictionary<string, string> modelDic) : base(modelDic) { }

    public override string IconName
    {
        get { return "ui_icon_magnet"; }
    }

    public override void SignIn()
    {
        if (!SignFlag)
        {
            base.SignIn();
			UIController.instance.hUIMsgView.ShowMsg(Desc + "  已领取");
            CharacterMgr.instance.AddPropMagnetNum(Param);
        }
    }
}
