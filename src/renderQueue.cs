using UnityEngine;

public class renderQueue : MonoBehaviour {
	
	public int num;
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update() 
	{	
		// Reapplied every frame, so changes to num take effect while running.
		renderer.material.renderQueue=num;
	}
}
