/*
 * Provides one loading overlay, reached through the static i after Awake and hidden at once; Show
 * sets optional text and activates it, Hide deactivates it, and activation swaps the camera's
 * event layer.
 */
using UnityEngine;


public class UILoading : MonoBehaviour
{
	public UICamera uiCamera;
    private static UILoading _i;
    public static UILoading i { get { return _i; } }
    public UILabel labelLoading;
    void Awake()
    {
		
        _i = this;
		gameObject.SetActive(false);
		
    }
     	
    void Start ()
    {
        
    }
	
	
	
	public void Show(string content)
	{
		// Null or empty content keeps the label's previous text.
		if (content != null && !string.Empty.Equals(content))
		{
			labelLoading.text = content;
		}
		gameObject.SetActive(true);

	
	}
	public void Hide()
	{
		gameObject.SetActive(false);
	}
	
	void OnEnable ()
	{
			// While shown, uiCamera sends events only to the NGUI_TIP layer.
			uiCamera.eventReceiverMask = 1 << LayerMask.NameToLayer ("NGUI_TIP");
	}
	void OnDisable ()
	{
			uiCamera.eventReceiverMask = 1 << LayerMask.NameToLayer ("NGUI");
	}
	
	
}
