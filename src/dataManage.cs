/// <summary>
/// Maps a table's name to the shared instance of the class with that name, under one static lock.
/// Instance compares the argument with a fixed chain of string literals, one per table. On the
/// first equal literal it calls that class's static Instance method. For the classes shown, that
/// method builds the table on first use and returns the same object after that. A name that matches
/// no literal gives null. The class holds no state besides the lock and cannot be created from
/// outside.
/// </summary>
public class dataManage
{
    /// <summary>
    /// The constructor is private and empty, so the class is used only through the static Instance
    /// method.
    /// </summary>
    private dataManage() { }

    /// <summary>
    /// Every call to Instance shares this lock. It is static and readonly, so all threads lock the
    /// same object for the life of the program.
    /// </summary>
    private static readonly object lockHelper = new object();

    /// <summary>
    /// The declared result is csvDataParent. Callers can still call print, getKeyArray, get,
    /// getInt, getFloat and the other members through it, because the classes shown override them.
    /// Matching uses string ==, which is an exact, case-sensitive, ordinal comparison. So
    /// "tunnelparam" or "tunnelParam " gives null, not the tunnelParam table.
    /// </summary>
    public static csvDataParent Instance(string className)
    {
       // Only one thread at a time runs the chain. The first time a table is requested, its
       // constructor runs while this lock is held, so a request for any other name waits until
       // that table is built. On this path the classes shown take their own lock inside their
       // Instance after this one, never before it.
       lock (lockHelper)
       {
        // Each comparison is of the whole string, so the order of the branches never changes which
        // table is returned. It only changes how many comparisons run before a match.
        if(className == "tunnelParam"){
            // The first call through this branch constructs tunnelParam's single-row table, and
            // later calls get the same object back. For example, getFloat(0, "catchRadius") on it
            // returns 0.3.
            return tunnelParam.Instance();
        }
        // The tunnelCoinData1 table has a column whose name is the literal "-1". That same text is
        // what get returns for an unknown column name.
        if(className == "tunnelCoinData1"){
            return tunnelCoinData1.Instance();
        }
        if(className == "Transport_key_Frequency"){
            return Transport_key_Frequency.Instance();
        }
        if(className == "Transport_AddSpeed"){
            return Transport_AddSpeed.Instance();
        }
        if(className == "Table_Tricycle_Property"){
            return Table_Tricycle_Property.Instance();
        }
        if(className == "Table_scene_maps"){
            return Table_scene_maps.Instance();
        }
        if(className == "Table_scene_lvselect_normal"){
            return Table_scene_lvselect_normal.Instance();
        }
        if(className == "Table_scene_lvselect_hard"){
            return Table_scene_lvselect_hard.Instance();
        }
        if(className == "Table_scene_lvselect_easy"){
            return Table_scene_lvselect_easy.Instance();
        }
        if(className == "Table_scene_lvselect"){
            return Table_scene_lvselect.Instance();
        }
        if(className == "Table_PatchPathes"){
            return Table_PatchPathes.Instance();
        }
        // Only the exact names Table_map_0 to Table_map_4 match these branches. Any other number
        // after the prefix matches nothing here and ends at the null return.
        if(className == "Table_map_4"){
            return Table_map_4.Instance();
        }
        if(className == "Table_map_3"){
            return Table_map_3.Instance();
        }
        if(className == "Table_map_2"){
            return Table_map_2.Instance();
        }
        if(className == "Table_map_1"){
            return Table_map_1.Instance();
        }
        if(className == "Table_map_0"){
            return Table_map_0.Instance();
        }
        if(className == "Table_LayerObj"){
            return Table_LayerObj.Instance();
        }
        if(className == "Table_Car_Property"){
            return Table_Car_Property.Instance();
        }
        if(className == "Table_Bike_Property"){
            return Table_Bike_Property.Instance();
        }
        if(className == "Table_AutoBike_Property"){
            return Table_AutoBike_Property.Instance();
        }
        if(className == "StartUpParam"){
            return StartUpParam.Instance();
        }
        if(className == "Shop_500026"){
            return Shop_500026.Instance();
        }
        if(className == "Shop_000054"){
            return Shop_000054.Instance();
        }
        if(className == "Shop_000032"){
            return Shop_000032.Instance();
        }
        if(className == "Shop_000000"){
            return Shop_000000.Instance();
        }
        if(className == "Pro_PowerUp"){
            return Pro_PowerUp.Instance();
        }
        if(className == "PlayerSpeed"){
            return PlayerSpeed.Instance();
        }
        if(className == "PlayerProperty_Table"){
            return PlayerProperty_Table.Instance();
        }
        // The pathData branches run from pathData99 down to pathData1 in descending string order,
        // not numeric order. That is why pathData9 sits between pathData90 and pathData89, and
        // pathData109 to pathData100 come after pathData11.
        if(className == "pathData99"){
            return pathData99.Instance();
        }
        // pathData98 and pathData99 both hold 35 rows under the same 13 column names, so the same
        // row index and column name work on either one.
        if(className == "pathData98"){
            return pathData98.Instance();
        }
        if(className == "pathData97"){
            return pathData97.Instance();
        }
        if(className == "pathData96"){
            return pathData96.Instance();
        }
        if(className == "pathData95"){
            return pathData95.Instance();
        }
        if(className == "pathData94"){
            return pathData94.Instance();
        }
        if(className == "pathData93"){
            return pathData93.Instance();
        }
        if(className == "pathData92"){
            return pathData92.Instance();
        }
        if(className == "pathData91"){
            return pathData91.Instance();
        }
        if(className == "pathData90"){
            return pathData90.Instance();
        }
        // "pathData9" does not match the pathData99 or pathData90 branches above it. A name that
        // is a prefix of a longer name never equals it, so each name reaches only its own branch.
        if(className == "pathData9"){
            return pathData9.Instance();
        }
        if(className == "pathData89"){
            return pathData89.Instance();
        }
        if(className == "pathData88"){
            return pathData88.Instance();
        }
        if(className == "pathData87"){
            return pathData87.Instance();
        }
        if(className == "pathData86"){
            return pathData86.Instance();
        }
        if(className == "pathData85"){
            return pathData85.Instance();
        }
        if(className == "pathData84"){
            return pathData84.Instance();
        }
        if(className == "pathData83"){
            return pathData83.Instance();
        }
        if(className == "pathData82"){
            return pathData82.Instance();
        }
        if(className == "pathData81"){
            return pathData81.Instance();
        }
        if(className == "pathData80"){
            return pathData80.Instance();
        }
        if(className == "pathData8"){
            return pathData8.Instance();
        }
        if(className == "pathData79"){
            return pathData79.Instance();
        }
        if(className == "pathData78"){
            return pathData78.Instance();
        }
        if(className == "pathData77"){
            return pathData77.Instance();
        }
        if(className == "pathData76"){
            return pathData76.Instance();
        }
        if(className == "pathData75"){
            return pathData75.Instance();
        }
        if(className == "pathData74"){
            return pathData74.Instance();
        }
        if(className == "pathData72"){
            return pathData72.Instance();
        }
        if(className == "pathData71"){
            return pathData71.Instance();
        }
        if(className == "pathData70"){
            return pathData70.Instance();
        }
        if(className == "pathData7"){
            return pathData7.Instance();
        }
        if(className == "pathData69"){
            return pathData69.Instance();
        }
        if(className == "pathData68"){
            return pathData68.Instance();
        }
        if(className == "pathData67"){
            return pathData67.Instance();
        }
        if(className == "pathData66"){
            return pathData66.Instance();
        }
        if(className == "pathData65"){
            return pathData65.Instance();
        }
        if(className == "pathData64"){
            return pathData64.Instance();
        }
        if(className == "pathData63"){
            return pathData63.Instance();
        }
        if(className == "pathData62"){
            return pathData62.Instance();
        }
        if(className == "pathData61"){
            return pathData61.Instance();
        }
        if(className == "pathData60"){
            return pathData60.Instance();
        }
        if(className == "pathData6"){
            return pathData6.Instance();
        }
        if(className == "pathData59"){
            return pathData59.Instance();
        }
        if(className == "pathData58"){
            return pathData58.Instance();
        }
        if(className == "pathData57"){
            return pathData57.Instance();
        }
        if(className == "pathData56"){
            return pathData56.Instance();
        }
        if(className == "pathData55"){
            return pathData55.Instance();
        }
        if(className == "pathData54"){
            return pathData54.Instance();
        }
        if(className == "pathData53"){
            return pathData53.Instance();
        }
        if(className == "pathData52"){
            return pathData52.Instance();
        }
        if(className == "pathData51"){
            return pathData51.Instance();
        }
        if(className == "pathData50"){
            return pathData50.Instance();
        }
        if(className == "pathData5"){
            return pathData5.Instance();
        }
        if(className == "pathData49"){
            return pathData49.Instance();
        }
        if(className == "pathData48"){
            return pathData48.Instance();
        }
        if(className == "pathData47"){
            return pathData47.Instance();
        }
        if(className == "pathData46"){
            return pathData46.Instance();
        }
        if(className == "pathData45"){
            return pathData45.Instance();
        }
        if(className == "pathData44"){
            return pathData44.Instance();
        }
        if(className == "pathData43"){
            return pathData43.Instance();
        }
        if(className == "pathData42"){
            return pathData42.Instance();
        }
        if(className == "pathData41"){
            return pathData41.Instance();
        }
        if(className == "pathData40"){
            return pathData40.Instance();
        }
        if(className == "pathData4"){
            return pathData4.Instance();
        }
        if(className == "pathData39"){
            return pathData39.Instance();
        }
        if(className == "pathData38"){
            return pathData38.Instance();
        }
        if(className == "pathData37"){
            return pathData37.Instance();
        }
        if(className == "pathData36"){
            return pathData36.Instance();
        }
        if(className == "pathData35"){
            return pathData35.Instance();
        }
        if(className == "pathData34"){
            return pathData34.Instance();
        }
        if(className == "pathData33"){
            return pathData33.Instance();
        }
        if(className == "pathData32"){
            return pathData32.Instance();
        }
        if(className == "pathData31"){
            return pathData31.Instance();
        }
        if(className == "pathData30"){
            return pathData30.Instance();
        }
        if(className == "pathData3"){
            return pathData3.Instance();
        }
        if(className == "pathData29"){
            return pathData29.Instance();
        }
        if(className == "pathData28"){
            return pathData28.Instance();
        }
        if(className == "pathData27"){
            return pathData27.Instance();
        }
        if(className == "pathData26"){
            return pathData26.Instance();
        }
        if(className == "pathData25"){
            return pathData25.Instance();
        }
        if(className == "pathData24"){
            return pathData24.Instance();
        }
        if(className == "pathData23"){
            return pathData23.Instance();
        }
        if(className == "pathData22"){
            return pathData22.Instance();
        }
        if(className == "pathData21"){
            return pathData21.Instance();
        }
        if(className == "pathData20"){
            return pathData20.Instance();
        }
        if(className == "pathData2"){
            return pathData2.Instance();
        }
        if(className == "pathData19"){
            return pathData19.Instance();
        }
        if(className == "pathData18"){
            return pathData18.Instance();
        }
        if(className == "pathData17"){
            return pathData17.Instance();
        }
        if(className == "pathData16"){
            return pathData16.Instance();
        }
        if(className == "pathData15"){
            return pathData15.Instance();
        }
        if(className == "pathData14"){
            return pathData14.Instance();
        }
        if(className == "pathData13"){
            return pathData13.Instance();
        }
        if(className == "pathData12"){
            return pathData12.Instance();
        }
        if(className == "pathData11"){
            return pathData11.Instance();
        }
        if(className == "pathData109"){
            return pathData109.Instance();
        }
        if(className == "pathData108"){
            return pathData108.Instance();
        }
        if(className == "pathData107"){
            return pathData107.Instance();
        }
        if(className == "pathData106"){
            return pathData106.Instance();
        }
        // Worked count: this pathData105 branch is preceded by 128 others. A request for
        // pathData105 therefore makes 128 failed comparisons, all under the lock, before it
        // matches.
        if(className == "pathData105"){
            return pathData105.Instance();
        }
        if(className == "pathData104"){
            return pathData104.Instance();
        }
        if(className == "pathData103"){
            return pathData103.Instance();
        }
        if(className == "pathData102"){
            return pathData102.Instance();
        }
        if(className == "pathData101"){
            return pathData101.Instance();
        }
        if(className == "pathData100"){
            return pathData100.Instance();
        }
        if(className == "pathData10"){
            return pathData10.Instance();
        }
        // pathData1 is the last pathData branch, so it is reached only after every other pathData
        // name has been compared and failed.
        if(className == "pathData1"){
            return pathData1.Instance();
        }
        if(className == "PatchesRandomizerList"){
            return PatchesRandomizerList.Instance();
        }
        if(className == "MenInBlackStrategy"){
            return MenInBlackStrategy.Instance();
        }
        if(className == "MenInBlackModeParam"){
            return MenInBlackModeParam.Instance();
        }
        if(className == "LvProperty_zhoudongyu_lv_2"){
            return LvProperty_zhoudongyu_lv_2.Instance();
        }
        if(className == "LvProperty_zhoudongyu_lv_1"){
            return LvProperty_zhoudongyu_lv_1.Instance();
        }
        if(className == "LvProperty_xuzheng_lv_3"){
            return LvProperty_xuzheng_lv_3.Instance();
        }
        if(className == "LvProperty_xuzheng_lv_2"){
            return LvProperty_xuzheng_lv_2.Instance();
        }
        if(className == "LvProperty_xuzheng_lv_1"){
            return LvProperty_xuzheng_lv_1.Instance();
        }
        if(className == "LvProperty_shenminv_lv_1"){
            return LvProperty_shenminv_lv_1.Instance();
        }
        if(className == "LvProperty_huangbo_lv_3"){
            return LvProperty_huangbo_lv_3.Instance();
        }
        if(className == "LvProperty_huangbo_lv_2"){
            return LvProperty_huangbo_lv_2.Instance();
        }
        if(className == "LvProperty_huangbo_lv_1"){
            return LvProperty_huangbo_lv_1.Instance();
        }
        if(className == "LvProperty_beautifulgirl_lv_1"){
            return LvProperty_beautifulgirl_lv_1.Instance();
        }
        if(className == "Lang_ch"){
            return Lang_ch.Instance();
        }
        if(className == "GunModeMechanism"){
            return GunModeMechanism.Instance();
        }
        if(className == "GuideTrigger"){
            return GuideTrigger.Instance();
        }
        if(className == "guideData"){
            return guideData.Instance();
        }
        if(className == "gainConfig"){
            return gainConfig.Instance();
        }
        if(className == "feicheParam"){
            return feicheParam.Instance();
        }
        if(className == "Error"){
            return Error.Instance();
        }
        if(className == "Data_Surpass"){
            return Data_Surpass.Instance();
        }
        if(className == "Data_SignIn"){
            return Data_SignIn.Instance();
        }
        if(className == "Data_Score"){
            return Data_Score.Instance();
        }
        if(className == "Data_Mission_CT"){
            return Data_Mission_CT.Instance();
        }
        if(className == "Data_Mission"){
            return Data_Mission.Instance();
        }
        if(className == "Data_Lottery_Orange"){
            return Data_Lottery_Orange.Instance();
        }
        if(className == "Data_Lottery_Normal"){
            return Data_Lottery_Normal.Instance();
        }
        if(className == "Data_Experience"){
            return Data_Experience.Instance();
        }
        if(className == "Data_AchievementBonus"){
            return Data_AchievementBonus.Instance();
        }
        if(className == "Data_Achievement_CT"){
            return Data_Achievement_CT.Instance();
        }
        if(className == "Data_Achievement"){
            return Data_Achievement.Instance();
        }
        if(className == "CurrencyTable"){
            return CurrencyTable.Instance();
        }
        if(className == "BlackModle_Killers"){
            return BlackModle_Killers.Instance();
        }
        if(className == "BehaviourProperty_zhoudongyu"){
            return BehaviourProperty_zhoudongyu.Instance();
        }
        if(className == "BehaviourProperty_yuanquan"){
            return BehaviourProperty_yuanquan.Instance();
        }
        if(className == "BehaviourProperty_xuzheng"){
            return BehaviourProperty_xuzheng.Instance();
        }
        if(className == "BehaviourProperty_shenminv"){
            return BehaviourProperty_shenminv.Instance();
        }
        if(className == "BehaviourProperty_huangbo"){
            return BehaviourProperty_huangbo.Instance();
        }
        // This is the last of the 175 branches. A name that gets past it has failed all 175
        // comparisons.
        if(className == "BehaviourProperty_beautifulgirl"){
            return BehaviourProperty_beautifulgirl.Instance();
        }



        // This is reached for any name that no branch matches, including a different case, extra
        // whitespace, an empty string or null. string == returns false rather than throwing when
        // one side is null. Callers get null, not an exception, and need to check for it before
        // using the result.
        return null;
       }
    }
}
