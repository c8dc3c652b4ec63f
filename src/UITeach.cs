/*
 * Tutorial panel whose close button hides it and returns to the start layer.
 */
using UnityEngine;

/// <summary>
/// 教程界面
/// </summary>
public class UITeach : MonoBehaviour
{
    public GameObject bClose;

    void Start()
    {
        UIEventListener.Get(this.bClose).onClick += this.UIClickClose;
    }

    void Update()
    {

    }

    public void UIClickClose(GameObject gameobject)
    {
        this.SetActive(false);
        UIController.instance.ShowStartLayer();
    }

    public void SetActive(bool active)
    {

        this.gameObject.SetActive(active);

    }


}
