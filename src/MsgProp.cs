/*
 * Holds the settings for one queued popup message: its type, id, title and content text, plus the
 * label, callback and argument for each of the ok and cancel buttons.
 */
using System;

public class MsgProp
{
    private int      type;
    private String id;
    private String content;
    private String title;
    public BtnClickCall okCall;
    public Object okparam;
    public String strOk;
    public BtnClickCall cancelCall;
    public Object cancelParam;
    public String strCancel;
    public Object[] contentparam; 
    public MsgProp()
    {
    }

    public int Type
    {
        get
        {
            return type;
        }
        set
        {
            this.type = value;
        }
    }

    public String Id
    {
        get
        {
            return id;
        }
        set
        {
            this.id = value;
        }
    }
    public String Content
    {
        get
        {
            return GetContentWithParam(contentparam);
        }
        set
        {
            this.content = value;
        }
    }
    public String Title
    {
        get
        {
            return title;
        }
        set
        {
            this.title = value;
        }
    }

    /// <summary>
    /// Returns the raw content when param is null or empty; otherwise fills its placeholders, e.g.
    /// content "Got {0} coins" with param {5} gives "Got 5 coins". The Content getter always passes
    /// contentparam here.
    /// </summary>
    public String GetContentWithParam(Object[] param)
    {
        if (null == param || param.Length == 0)
            return content;
        return String.Format(content, param);
    }
}
