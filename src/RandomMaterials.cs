using UnityEngine;

// 特效随机材质
public class RandomMaterials : MonoBehaviour {
	public Material[] Materials;

	// Use this for initialization
	void Start () {
		int count = Materials.Length;

		// Chosen once when the object starts; Materials needs at least one entry.
		int result = iTools.random(count);

		renderer.material = Materials[result];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
