using UnityEngine;

/// <summary>
/// 负责Logo界面的声音处理
/// </summary>
public class UILogoSound : MonoBehaviour
{
    /// <summary>
    /// logo 界面的声音
    /// </summary>
    public AudioSource aSound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Plays each time the object is enabled, not only once, and only when sound is on.
    /// </summary>
    void OnEnable()
    {
        if (SoundManagerCS.Instence().isSoundEnabled())
        {
            aSound.Play();
        }
    }
}
