/*
 * Scrolls the main texture of this object's material along x or y at scrollSpeed, reversing the
 * direction once at start when isBackwards is set.
 */
using UnityEngine;

public class fog : MonoBehaviour {
   
    float offset = 0;
    public bool isBackwards;
    public float scrollSpeed = 0.15f;//滚动速度
    public bool isOffsetX = true;//是否是X方向滚动

    void Start() {
    	if (isBackwards)//如果朝后滚动则反转滚动速度值
        {
            scrollSpeed = -scrollSpeed;
        }
    }

    void Update() {
        // The offset is derived from total time rather than added up each frame. For example, at
        // 10 s with speed 0.15 the offset is 1.5. A speed changed at runtime rescales the whole
        // offset at once.
        offset = Time.time * scrollSpeed;
        
        if (isOffsetX)
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(offset, 0)); 
        }
        else
        {
            renderer.material.SetTextureOffset("_MainTex", new Vector2(0, offset));  
        }
       
    }

}
