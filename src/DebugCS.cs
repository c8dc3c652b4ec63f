using UnityEngine;

public class DebugCS : MonoBehaviour {

    public GameObject text3dPre;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// 设置3dTextMesh内容
	/// </summary>
	public void SetText3dContent(GameObject text3d , string content){
		// The object must carry a TextMesh; its text is replaced, not appended.
		text3d.GetComponent<TextMesh>().text = content;
	}
}
