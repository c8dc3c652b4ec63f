/*
 * Runs a seven-day daily sign-in cycle whose state lives in DataSave: the last sign-in date as
 * ticks, the current day number and a running sign-in count. First access to Instance builds one
 * SignInModel per row of the Data_SignIn table and then calls UpdateSignInDate. That call moves
 * the day forward once per calendar day and resets the cycle after a missed day. TodaySignInModel
 * picks the model for the current day, and SignInToday grants its reward and records counts
 * through BI.
 */
using System;
using System.Collections.Generic;

public class SignInMng
{
    #region Publicconst
    /// <summary>
    /// 最大签到天数
    /// </summary>
    public const int SIGNIN_MAXDAY = 7;
    /// <summary>
    /// 是否本地验证
    /// </summary>
    public const bool SIGNIN_VERIFYLOCAL = true;
    #endregion

    #region PersistKeys
    /// <summary>
    /// 上一次登录时间
    /// </summary>
    public const string SIGNIN_LASTDATE = "SignIn_LastDate";
    /// <summary>
    /// 上一次签到第几天
    /// </summary>
    public const string SIGNIN_LASTDAY = "SignIn_LastDay";
    /// <summary>
    /// 每日签到次数计数器
    /// </summary>
    public const string SIGNIN_DAILYCOUNT = "SignIn_DailyCount";
    #endregion


    /// <summary>
    /// One model per table row in row order; TodaySignInModel reads index n as day n+1.
    /// </summary>
    private readonly List<SignInModel> _modelList = new List<SignInModel>();
    public SignInMng() { }

    private static SignInMng _instance = null;
    public static SignInMng Instance
    {
        get
        {
            if (_instance == null)
            {
                // Models must exist before UpdateSignInDate, because the cycle wrap and cleanup
                // clear flags on every model.
                _instance = new SignInMng();
                _instance.InitSignIn();
                _instance.UpdateSignInDate();
            }
            return _instance;
        }
    }

    private void InitSignIn()
    {
        string[][] valuesArray = dataManage.Instance("Data_SignIn").getDataArray();
        string[] keysArray = dataManage.Instance("Data_SignIn").getKeyArray();

        for (int i = 0; i < valuesArray.Length; i++)
        {
            // 第六天，需要解锁所有角色才填加 免费试用 
            if (!CharacterFreeTrial.instance.IsAllCharacterUnlock() && i == 5)
            {
                // Row index 5, the sixth day, is replaced by a three-use free trial model while
                // any character is still locked; once all are unlocked the table row is used.
                SignInDelegate.ModelDelegate modelDelegate = SignInDelegate.Instance().GetModelDelegate(SignInType.FreeTrial);
                Dictionary<string, string> modelDic = new Dictionary<string, string>();
                modelDic.Add("day", "5");
                modelDic.Add("type", "FreeTrial");
                modelDic.Add("param", "3");
                modelDic.Add("desc", "获得3次免费试用！");
                _modelList.Add(modelDelegate(modelDic));
            }
            else
            {
                Dictionary<string, string> modelDic = new Dictionary<string, string>();
                // Maps column names to this row's values, taking the column count from the first
                // row.
                for (int j = 0; j < valuesArray[0].Length; j++)
                {
                    modelDic.Add(keysArray[j], valuesArray[i][j]);
                }
                // The type column must name a SignInType member, else Enum.Parse throws.
                SignInType signInType = (SignInType)Enum.Parse(typeof(SignInType), modelDic["type"]);
                SignInDelegate.ModelDelegate modelDelegate = SignInDelegate.Instance().GetModelDelegate(signInType);
                _modelList.Add(modelDelegate(modelDic));
            }

        }
    }

    public List<SignInModel> SignInModelList
    {
        get { return _modelList; }
    }

    public SignInModel TodaySignInModel
    {
        get
        {
            int dayIndex = TodaySignIn;
            // Day 0 means no day has started and gives null; day 3 returns the third model.
            if (dayIndex > 0 && dayIndex <= SignInMng.SIGNIN_MAXDAY)
            {
                return SignInModelList[dayIndex - 1];
            }
            return null;
        }
    }

    private DateTime DateLast
    {
        get
        {
            // Stored as a tick count string; a missing value reads as DateTime.MinValue, which
            // later counts as many days ago and resets the cycle.
            string dateStr = DataSave.GetString(SIGNIN_LASTDATE, string.Empty);
            if (dateStr == null || dateStr == string.Empty)
            {
                return DateTime.MinValue;
            }
            return new DateTime(long.Parse(dateStr));
        }
        set { DataSave.SetString(SIGNIN_LASTDATE, value.Ticks.ToString()); }
    }

    public int TodaySignIn
    {
        get
        {
            return DataSave.GetInt(SIGNIN_LASTDAY, 0);
        }
        private set
        {
            // Values outside 0 to 7 are dropped, such as the 8 written by ContinuousSignIn at the
            // end of a cycle before it resets to 1.
            if (value >= 0 && value <= SIGNIN_MAXDAY)
            {
                DataSave.SetInt(SIGNIN_LASTDAY, value);
            }
        }
    }

    private int DailyCount
    {
        // Count of sign-ins since the last CleanupSignIn; only SignInToday increases it.
        get { return DataSave.GetInt(SIGNIN_DAILYCOUNT, 0); }
        set { DataSave.SetInt(SIGNIN_DAILYCOUNT, value); }
    }

    public void UpdateSignInDate()
    {
        DateTime dateLast = DateLast;
        TimeSpan timeSpan = DateTime.Now - dateLast;
        // In the first few minutes after the stored time nothing changes, so repeated calls right
        // after a reset or advance do nothing.
        if (timeSpan.Days == 0 && timeSpan.Hours == 0 && timeSpan.Minutes >= 0 && timeSpan.Minutes <= 3)
        {
            return;
        }
        // 转化为年月日类型的时间
        DateTime dateLastDay = new DateTime(dateLast.Year, dateLast.Month, dateLast.Day);
        // Compares calendar days, not elapsed hours: last date yesterday at 23:59 and now 00:01
        // gives 1.
        TimeSpan timeSpanLast = DateTime.Today - dateLastDay;
        // A gap of 2 or more days resets to day 0, then the next block moves it to day 1; a gap of
        // exactly 1 only moves the day forward, so day 3 becomes day 4.
        if (timeSpanLast.Days > 1)
        {
            // 超过两天，清空签到
            CleanupSignIn();
        }
        if (timeSpanLast.Days > 0)
        {
            // 隔天签到
            ContinuousSignIn();
        }
    }

    public void ContinuousSignIn()
    {
        // Stamps now as the last date, so the next check measures from today.
        DateLast = DateTime.Now;

        int nextDay = TodaySignIn + 1;
        TodaySignIn = nextDay;
        // 如果超过签到的最大值，重新轮回每日物资
        if (nextDay > SIGNIN_MAXDAY)
        {
            // Past day 7 the setter ignored the 8, so every model's flag is cleared and the cycle
            // restarts at day 1.
            foreach (SignInModel signInModel in SignInModelList)
            {
                signInModel.Cleanup();
            }
            TodaySignIn = 1;
        }
    }

    public void CleanupSignIn()
    {
        // Clears every day's claimed flag and restarts at day 0 with a zero count, dated now.
        foreach (SignInModel signInModel in SignInModelList)
        {
            signInModel.Cleanup();
        }
        DateLast = DateTime.Now;
        TodaySignIn = 0;
        DailyCount = 0;
    }

    /// <summary>
    /// 当前日是否能签到
    /// </summary>
    public bool HaveSignIn()
    {
        // True only when a current day exists and its reward is not yet claimed.
        if (TodaySignInModel != null)
        {
            return !TodaySignInModel.SignFlag;
        }
        return false;
    }
    /// <summary>
    /// 签到
    /// </summary>
    public void SignInToday()
    {
        if (TodaySignInModel == null)
        {
            return;
        }
        // Each subclass grants its reward only if not already claimed, but the counter and BI
        // calls below run either way.
        TodaySignInModel.SignIn();

        DailyCount++;

        // Adds one to the total sign-in days in BI.
        BI.instance.add(BI.Event.SignInDays, 1f);

        int dailyCount = DailyCount;
        long maxCount = BI.instance.getLocal(BI.Event.SignInDaily);
        // Keeps the highest running count in BI's SignInDaily: a stored 5 and a count of 6 stores
        // 6.
        if (dailyCount > maxCount)
        {
            BI.instance.set(BI.Event.SignInDaily, dailyCount);
        }
    }

}
