using UnityEngine;

/// <summary>
/// 延时消失
/// </summary>
public class DelayDisable : MonoBehaviour
{
    public float fixedDisableTime = 5f;

    float time;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        time -= Time.deltaTime;
        if (time < 0)
        {
            gameObject.SetActive(false);
        }
	}


    /// <summary>
    /// Resets the countdown, so each reactivation stays visible for fixedDisableTime seconds again.
    /// </summary>
    void OnEnable()
    {
        time = fixedDisableTime;
    }
}
