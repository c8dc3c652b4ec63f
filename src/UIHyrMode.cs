/*
 * Countdown bar for a timed mode: Awake registers the component with UIController, empties both
 * bars and hides the panel. Update shrinks the bar as fTime / fTotalTime while fTime is positive,
 * clamping it to zero and clearing the background bar once it runs out.
 */
using UnityEngine;

public class UIHyrMode : MonoBehaviour
{
    private UISprite progressBar;
    private UISprite progressBarBackground;
    private float fTime;
    private float fTotalTime;

    void Awake()
    {
        UIController.instance.hUIHyrMode = this;

        progressBar = (UISprite)transform.FindChild("right/progress").GetComponent(typeof(UISprite));
        progressBar.fillAmount = 0.0f;

        progressBarBackground = (UISprite)transform.FindChild("right/progressbackground").GetComponent(typeof(UISprite));
        progressBarBackground.fillAmount = 0.0f;

        SetActive(false);
    }

    void Update()
    {
        if (fTime <= 0.0f)
        {
            return;
        }

        fTime -= Time.deltaTime;

        if (fTime < 0.0f)
        {
            fTime = 0.0f;
            progressBarBackground.fillAmount = 0f;
        }


        progressBar.fillAmount = fTime / fTotalTime;
    }

    public void setTimer(float time)
    {
    }

    public void SetActive( bool active )
    {
        gameObject.SetActive( active );
    }
}
