/*
 * Shows a difficulty picker built from six buttons, one pair per difficulty, and reports choices
 * through two one-shot callbacks. Awake hooks each button to a handler that writes
 * GameDifficulty.Instance.CurDifficulty. The handler then refreshes which button of each pair is
 * visible and fires ChoiceFunc. Closing hides the panel and fires CloseFunc, or shows the start
 * layer when CloseFunc is unset.
 */
using UnityEngine;

public class UIDifficulty : MonoBehaviour {
    public GameObject buttonEasy_0;
    public GameObject buttonEasy_1;
    public GameObject buttonNormal_0;
    public GameObject buttonNormal_1;
    public GameObject buttonHard_0;
    public GameObject buttonHard_1;

    private DelegateFunction.DoThing _choiceFunc;
    private DelegateFunction.DoThing _closeFunc;

    public DelegateFunction.DoThing ChoiceFunc
    {
        get { return _choiceFunc; }
        set { _choiceFunc = value; }
    }
    public DelegateFunction.DoThing CloseFunc
    {
        get { return _closeFunc; }
        set { _closeFunc = value; }
    }

    void Awake() {
        UIEventListener.Get(buttonEasy_0).onClick += UIClickButtonEasy;
        UIEventListener.Get(buttonEasy_1).onClick += UIClickButtonEasy;
        UIEventListener.Get(buttonNormal_0).onClick += UIClickButtonNormal;
        UIEventListener.Get(buttonNormal_1).onClick += UIClickButtonNormal;
        UIEventListener.Get(buttonHard_0).onClick += UIClickButtonHard;
        UIEventListener.Get(buttonHard_1).onClick += UIClickButtonHard;

        // Hiding after the listeners are attached makes the panel start closed, so its first
        // SetActive(true) runs UpdateDifficultyContent.
        SetActive(false);
    }

    public void SetActive(bool active) {
        gameObject.SetActive(active);

        if (active) {
            UpdateDifficultyContent();
        }
    }

    /// <summary>
    /// Within each pair, the _0 object shows only while that difficulty is current and the _1
    /// object shows otherwise; with Normal current, Easy_1, Normal_0 and Hard_1 are visible.
    /// </summary>
    public void UpdateDifficultyContent() {
        buttonEasy_0.SetActive(GameDifficulty.Instance.IsEasy);
        buttonEasy_1.SetActive(!GameDifficulty.Instance.IsEasy);

        buttonNormal_0.SetActive(GameDifficulty.Instance.IsNormal);
        buttonNormal_1.SetActive(!GameDifficulty.Instance.IsNormal);

        buttonHard_0.SetActive(GameDifficulty.Instance.IsHard);
        buttonHard_1.SetActive(!GameDifficulty.Instance.IsHard);
    }

    void ChoiceEvent() {
        UpdateDifficultyContent();

        if (ChoiceFunc != null) {
            ChoiceFunc();
            // Clearing makes the callback one-shot: later picks still change the difficulty but
            // notify nobody until a caller sets a new one.
            ChoiceFunc = null;
        }
    }
    void CloseEvent() {
        if(CloseFunc != null) {
            CloseFunc();
            CloseFunc = null;
        } else {
            UIController.instance.ShowStartLayer();
        }
    }

    public void UIClickButtonEasy(GameObject go) {
        GameDifficulty.Instance.CurDifficulty = GameDifficulty.Type.Easy;
        ChoiceEvent();
    }

    public void UIClickButtonNormal(GameObject go) {
        GameDifficulty.Instance.CurDifficulty = GameDifficulty.Type.Normal;
        ChoiceEvent();
    }

    public void UIClickButtonHard(GameObject go) {
        GameDifficulty.Instance.CurDifficulty = GameDifficulty.Type.Hard;
        ChoiceEvent();
    }

    public void UIClickButtonClose() {
        SetActive(false);
        CloseEvent();
    }
}
