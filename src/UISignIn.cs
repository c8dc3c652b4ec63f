/*
 * Shows the daily sign-in panel and fills each UISignInItem from SignInMng's models whenever it is
 * shown. On confirmation it records today's sign-in and passes control to a one-shot EnterFunc or,
 * if none is set, to the start layer.
 */
using UnityEngine;

public class UISignIn : MonoBehaviour
{

    public UISignInItem[] signInItems;

    public GameObject buttonSignIn;

    private UIStartController.EnterCallback _enterFunc;

    public UIStartController.EnterCallback EnterFunc
    {
        get
        {
            return _enterFunc;
        }
        set
        {
            _enterFunc = value;
        }
    }


    void Awake()
    {
        UIEventListener.Get(buttonSignIn).onClick += RealClickSignInBtn;

        SetActive(false);
    }


    public void SetActive(bool active)
    {
        this.gameObject.SetActive(active);
        if (active)
        {
            var models = SignInMng.Instance.SignInModelList;
            // Items and models pair by index, so the model list needs at least signInItems.Length
            // entries.
            for (int i = 0; i < signInItems.Length; i++)
            {
                signInItems[i].ReloadSignInContent(models[i]);
            }
        }
    }

    /// <summary>
    /// Wired to the button in Awake; it only plays the sign-in sound.
    /// </summary>
    public void RealClickSignInBtn(GameObject go)
    {
        SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.UI_SignIn);
    }

    public void UIClickSignInBtn()
    {
        SetActive(false);
        if (EnterFunc != null)
        {
            // Cleared after running so a later confirmation falls back to the start layer.
            EnterFunc();
            EnterFunc = null;
        }
        else
        {
            UIController.instance.ShowStartLayer();
        }
        SignInMng.Instance.SignInToday();
    }

}
