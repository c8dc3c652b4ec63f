/*
 * Lazy singleton: the first read of instance loads the Lang_ch table through dataManage and keys
 * each row's content by its key column. GetMsgProp returns null, and GetMsgContent returns an
 * empty string, for an empty or unknown id.
 */
using System.Collections.Generic;

public class LangMgr 
{
	private static LangMgr i;
	public Dictionary<string,LangProp> msgPropDict = new Dictionary<string, LangProp>();

	public static LangMgr instance
	{
		get {
			if(i == null)
			{
				i = new LangMgr();
				i.LoadLangData();
			}

			return i;
		}
	}

	public void Init()
	{

	}

	#region 数据驱动业务逻辑
	//加载模式表
	public void LoadLangData()
	{
		csvDataParent dataContainer = dataManage.Instance("Lang_ch");//读取配置表

		for(int i = 0 ; i < dataContainer.getDataArray().Length ; i++)
		{
			LangProp lp = new LangProp();

			lp.msgID = dataContainer.get(i,"key");
			lp.msgContent = dataContainer.get(i,"content");

			// Dictionary.Add throws ArgumentException on a repeated key, so each key in the table
			// must be unique or loading fails.
			msgPropDict.Add(lp.msgID,lp);
		}
	}

	public LangProp GetMsgProp(string id)
	{
		if(!CommonUtils.IsEmpty(id))
		{
			if(msgPropDict.ContainsKey(id))
			{
				return msgPropDict[id];
			}
		}

		return null;
	}

	public string GetMsgContent(string id)
	{
		if(!CommonUtils.IsEmpty(id))
		{
			if(msgPropDict.ContainsKey(id))
			{
				return msgPropDict[id].msgContent;
			}
		}

		return string.Empty;
	}
	#endregion
}

public class LangProp
{
	private string m_strMsgID;
	private string m_strContent;

	public string msgID
	{
		get {
			return m_strMsgID;
		}
		set {
			m_strMsgID = value;
		}
	}
	
	public string msgContent
	{
		get {
			return m_strContent;
		}
		set {
			m_strContent = value;
		}
	}
}
