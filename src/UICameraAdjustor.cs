/*
 * Sets the orthographic camera size at Awake from the screen aspect against a 640x960 reference:
 * screens narrower than 2:3 get rate1 / rate2, e.g. 640x1136 gives about 1.18, and wider screens
 * keep their size.
 */
using UnityEngine;
[RequireComponent(typeof(UICamera))]
public class UICameraAdjustor : MonoBehaviour
{
    private float device_width;
    private float device_height;
    float standard_width = 640f;
    float standard_height = 960f;
    // Use this for initialization
    void Awake()
    {
        device_width = Screen.width;
        device_height = Screen.height;
        SetCameraSize();
    }

    private void SetCameraSize()
    {
        float rate1 = standard_width/standard_height;
        float rate2 = device_width/device_height;
        if (rate2 < rate1)
        {
            camera.orthographicSize = rate1 / rate2;

         }
    }
}
