/*
 * Tests the table layer: every name that dataManage.cs compares className against must give a
 * table whose rows are as wide as its key list, and cells must read as typed values whatever the
 * current culture. Text lookups must give an empty string for unknown or null keys, and the roster
 * must build a property for every level of every player.
 */
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class TableTests
{
	[Fact]
	public void DataManageGivesATableForEveryNameItMaps()
	{
		string source = File.ReadAllText(Path.Combine(TestPaths.Src, "dataManage.cs"));
		// Pulls each quoted name from comparisons of the form className == "..." in the source
		// text, so a newly mapped table is checked without editing this test.
		MatchCollection names = Regex.Matches(source, "className == \"([^\"]+)\"");
		// A floor on the count fails the test if the pattern stops matching because the source's
		// layout changed.
		Assert.True(names.Count > 150);
		foreach (Match m in names) {
			csvDataParent table = dataManage.Instance(m.Groups[1].Value);
			Assert.NotNull(table);
			Assert.Equal(table.keynum(), table.getKeyArray().Length);
			foreach (string[] row in table.getDataArray()) {
				Assert.Equal(table.keynum(), row.Length);
			}
		}
		Assert.Null(dataManage.Instance("pathdata98"));
	}

	[Fact]
	public void TableReadsTypedCellsAndFlagsUnknownColumns()
	{
		csvDataParent t = dataManage.Instance("LvProperty_zhoudongyu_lv_1");
		Assert.Equal(5, t.getInt(4, "hp"));
		Assert.Equal(0.2f, t.getFloat(0, "doubleGoldPercentage"));
		// An unknown column reads as the string "-1" rather than throwing.
		Assert.Equal("-1", t.get(0, "nope"));
		Assert.Equal("Lv", t.getKeyFromData("1"));

		// A device whose locale writes decimals with a comma reads "0.2" all the same.
		CultureInfo device = CultureInfo.CurrentCulture;
		// German formatting writes decimals with a comma, so a culture-dependent parse would
		// misread "0.2"; the finally block puts the culture back for later tests.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try {
			Assert.Equal(0.2f, t.getFloat(0, "doubleGoldPercentage"));
		} finally {
			CultureInfo.CurrentCulture = device;
		}
	}

	[Fact]
	public void LangMgrLooksUpTextAndGivesEmptyForUnknownKeys()
	{
		Assert.Equal("杀马特", LangMgr.instance.GetMsgContent("zhoudongyu_b1_name"));
		Assert.Equal(string.Empty, LangMgr.instance.GetMsgContent("no_such_key"));
		Assert.Equal(string.Empty, LangMgr.instance.GetMsgContent(null));
		Assert.Null(LangMgr.instance.GetMsgProp("no_such_key"));
	}
}

public class RosterTests
{
	[Fact]
	public void RosterLoadsWhole()
	{
		PlayerDataMgr.LoadPropertyTable();
		Assert.Equal(6, PlayerDataMgr.behaviourDic.Count);
		Assert.Equal(13, PlayerDataMgr.playerBehaviourList.Count);
		foreach (var player in PlayerDataMgr.playerBehaviourList) {
			// Level tables are keyed by playerId_behaviourId, and each key inside is a level
			// number in text form.
			foreach (string lv in PlayerDataMgr.lvPropertyDic[player.playerId + "_" + player.behaviourId].Keys) {
				CharacterProperty p = PlayerDataMgr.GetPlayerProperty(player.playerId, int.Parse(lv), player.behaviourId);
				Assert.Equal(player.behaviourId, p.behaviour.behaviourId);
				Assert.False(string.IsNullOrEmpty(p.behaviour.name));
			}
		}
		CharacterProperty girl = PlayerDataMgr.GetPlayerProperty("beautifulgirl", 1, "1");
		Assert.Equal(1, girl.autoReliveNum);
	}
}
