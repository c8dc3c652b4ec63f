/*
 * Plays one randomly picked source from asStereoSounds each time the object is enabled.
 */
using UnityEngine;

public class StereoRandom : MonoBehaviour {

    public AudioSource[] asStereoSounds;

    void Start()
    {
	
    }
	
    void Update()
    {
	
    }

    void OnEnable()
    {
        int index = iTools.random( asStereoSounds.Length );
        asStereoSounds[index].Play();
    }
}
