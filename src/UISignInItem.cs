/*
 * Renders one day of the sign-in calendar from a SignInModel. It instantiates its prefab once,
 * highlights and animates today's entry, and fills in the day label, reward icon, claimed marker
 * and reward count.
 */
using UnityEngine;

public class UISignInItem : MonoBehaviour {

    public GameObject myPrefab;
    private GameObject myObject;


    public void ReloadSignInContent(SignInModel model)
    {

        if (myObject == null)
        {
            // Created on the first reload only; later reloads reuse the same child.
            myObject = NGUITools.AddChild(this.gameObject, myPrefab);
        }

        // TodaySignIn minus 1 is compared with model.Day, which starts at 0; with TodaySignIn 3,
        // the item whose Day is 2 is highlighted.
        int currentDay = SignInMng.Instance.TodaySignIn - 1;

        var go_did_current = myObject.transform.FindChild("did_current").gameObject;
        var go_not_current = myObject.transform.FindChild("not_current").gameObject;
        go_did_current.SetActive(currentDay == model.Day);
        go_not_current.SetActive(currentDay != model.Day);

        // Scale is reset to 1 before the tween is toggled, so an item that is no longer current
        // does not keep a tweened scale.
        myObject.transform.localScale = new Vector3(1, 1, 1);
        var tweenScale = myObject.GetComponent<TweenScale>();
        tweenScale.enabled = currentDay == model.Day;

        // 天数是第几天
        string[] toDayStr = new string[] { "一", "二", "三", "四", "五", "六", "七" };
        // model.Day indexes the seven numerals, so only 0–6 is valid; Day 2 gives 第三天.
        string dayNote = "第" + toDayStr[model.Day] + "天";
        Color noteColor = currentDay == model.Day ? Color.yellow : Color.white;
        var go_label_day = myObject.transform.FindChild("label_day").gameObject;
        UILabel label_day = (UILabel)go_label_day.GetComponent(typeof(UILabel));
        label_day.text = dayNote;
        label_day.color = noteColor;

        // 奖品的种类是什么
        var go_bonus_icon = myObject.transform.FindChild("bonus_icon").gameObject;
        UISprite bonus_icon = (UISprite)go_bonus_icon.GetComponent(typeof(UISprite));
        bonus_icon.spriteName = model.IconName;

        var go_did_reward = myObject.transform.FindChild("did_reward").gameObject;
        // The claimed marker follows SignFlag, independent of the highlight.
        go_did_reward.SetActive(model.SignFlag);

        // 奖品的个数到底是多少
        var go_label_count = myObject.transform.FindChild("label_count").gameObject;
        UILabel label_count = (UILabel)go_label_count.GetComponent(typeof(UILabel));
        label_count.text = model.Param + "" ;
    }
}
