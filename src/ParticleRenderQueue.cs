using UnityEngine;

public class ParticleRenderQueue : MonoBehaviour {
    public int renderQueue = 4000;	
	// Use this for initialization
	void Start () 
	{ 
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

    /// <summary>
    /// This sets sharedMaterial, so every renderer using the same material gets this queue value.
    /// </summary>
    void OnEnable()
    {
        Debuger.Log("this.render is " + renderer);
        if (renderer != null && renderer.sharedMaterial != null)
        renderer.sharedMaterial.renderQueue = renderQueue;
    }
}
