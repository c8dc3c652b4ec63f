/*
 * Holds one day's sign-in reward read from a data row, with its day, amount and description, plus
 * a claimed flag kept in DataSave under a per-day key. Subclasses supply the icon and grant the
 * reward in SignIn.
 */
using System.Collections.Generic;

/// <summary>
/// 签到model
/// </summary>
public class SignInModel
{
    private readonly int _day;
    private readonly int _param;
    private readonly string _desc;
    private bool _signFlag;

    public SignInModel(Dictionary<string, string> modelDic)
    {
        // day and param must parse as integers; _day is set before Key is read below, because Key
        // is built from Day.
        _day = int.Parse(modelDic["day"]);
        _param = int.Parse(modelDic["param"]);
        _desc = modelDic["desc"];
        string signInFlag = DataSave.GetString(Key, string.Empty);
        // No stored value means unclaimed; otherwise the stored text is parsed as a bool.
        if (signInFlag == null || signInFlag == string.Empty)
        {
            _signFlag = false;
        }
        else
        {
            _signFlag = bool.Parse(signInFlag);
        }
    }

    /// <summary>
    /// 花费当前天数
    /// </summary>
    public int Day
    {
        get { return _day; }
    }

    /// <summary>
    /// 参数
    /// </summary>
    public int Param
    {
        get { return _param; }
    }
    /// <summary>
    /// 描述
    /// </summary>
    public string Desc
    {
        get { return _desc; }
    }
    /// <summary>
    /// 获取Icon路径
    /// </summary>
    public virtual string IconName
    {
        get { return string.Empty; }
    }
    /// <summary>
    /// 持久化Key
    /// </summary>
    public string Key
    {
        // Day 3 uses the key SignIn_Flag_3, so models with the same day share one flag.
        get { return "SignIn_Flag_" + Day; }
    }
    /// <summary>
    /// 签到标识符
    /// </summary>
    public bool SignFlag
    {
        get { return _signFlag; }
        protected set { _signFlag = value; }
    }

    /// <summary>
    /// 清除标识符
    /// </summary>
    public void Cleanup()
    {
        SignFlag = false;
        // Writes False so the unclaimed state survives restarts.
        DataSave.SetString(Key, SignFlag.ToString());

    }
    /// <summary>
    /// 签到
    /// </summary>
    public virtual void SignIn()
    {
        // The base version only marks and stores the claim; subclasses add the reward.
        SignFlag = true;
        DataSave.SetString(Key, SignFlag.ToString());
    }

    public override string ToString()
    {
        return "[SignInModel Info]" +
               "  Day = " + Day +
               ", Param = " + Param +
               ", Desc = " + Desc +
               ", SignIn = " + SignFlag;
    }
}
