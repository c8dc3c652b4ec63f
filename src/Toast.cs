/*
 * Singleton NGUI toast: makeText wraps the text into lines of at most 18 characters, sizes the
 * label and background to fit, and returns the shared instance. show then makes it visible and
 * schedules FadeOut after the duration in seconds, which tweens alpha down and deactivates the
 * object. Only one toast exists, so a new makeText overwrites the current text and show restarts
 * the timer.
 */
using System;
using UnityEngine;

public class Toast : MonoBehaviour
{
    public const int fontWidth = 40;
    public const int fontHeight = 50;
    public const int sizePerLine = 18;

    /// <summary>
    /// Durations are seconds, passed straight to Invoke.
    /// </summary>
    public const int LENGTH_SHORT = 1;
    public const int LENGTH_LONG = 2;

    private static Toast _i;
    private UILabel labelContent;
    private UISprite spriteBg;

    private int line = 0;
    private int contentSize = 0;
    private int duration = 0;

    void Awake()
    {
        _i = this;
        spriteBg = (UISprite)transform.FindChild("center/Sprite").GetComponent(typeof(UISprite));
        labelContent = (UILabel)transform.FindChild("center/Label").GetComponent(typeof(UILabel));

        gameObject.SetActive(false);
    }


    public static Toast makeText(string content, int duration)
    {
        _i.duration = duration;
        _i.transform.localPosition = new Vector3(0,-Screen.height/4);
        string contentNew = _i.GetNewContent(content);
        _i.SetUISize();
        _i.labelContent.text = contentNew;
        // This overwrites the position set above, so the toast ends at local (0, 0, -4500) unless
        // SetPosition is called afterwards.
        _i.transform.localPosition = new Vector3(0, 0,-4500); 
        return _i;
    }

    public Toast SetPosition( Vector3 position)
    {
        _i.transform.localPosition = position;
        return _i;
    }

    public void show()
    {
        gameObject.SetActive(true);
        UIWidget widget = (UIWidget)GetComponent(typeof(UIWidget));
        widget.alpha = 1;

        TweenAlpha alpha = (TweenAlpha)GetComponent(typeof(TweenAlpha));
        alpha.enabled = false;


        // Cancelling a pending FadeOut lets a repeated toast restart the countdown rather than be
        // hidden early by the previous one.
        CancelInvoke("FadeOut");
        Invoke("FadeOut", duration);
    }

    private void FadeOut()
    {
        TweenAlpha alpha = TweenAlpha.Begin(gameObject, 0.5f, 0.1f);
        alpha.AddOnFinished(new EventDelegate.Callback(() =>
        {
            gameObject.SetActive(false);
        }));
    }






    #region 处理文字拆行
    private String GetNewContent(String content)
    {
        contentSize = content.Length;
        // Line count is the ceiling of length over 18: 40 characters give 2 + 1 = 3 lines of 18,
        // 18 and 4. Empty content gives zero lines and an empty result.
        line = contentSize / sizePerLine + ((contentSize % sizePerLine == 0) ? 0 : 1);
        string result = String.Empty;
        for (int i = 0; i < line; i++)
        {
            result += content.Substring(i * sizePerLine, ((contentSize - i * sizePerLine) >= sizePerLine) ? sizePerLine : (contentSize - i * sizePerLine));
            if (i != line - 1)
            {
                result += "\n";
            }

        }

        Debuger.Log("contentSize : " + contentSize + " , line : " + line + " ,content : "+ result);
        return result;
    }

    private void SetUISize()
    {
        // A single line is its character count times 40 wide; more lines use the full 18 × 40 =
        // 720. Height is 50 per line, and the background adds 2 and 5 of padding.
        int lenth = line == 1 ? contentSize * fontWidth : (sizePerLine * fontWidth);
        int height = line * fontHeight;
        labelContent.SetDimensions(lenth, height);
        
        spriteBg.SetDimensions(lenth + 2, height + 5);
    }
    #endregion
}
