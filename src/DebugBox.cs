/*
 * Drives an in-game debug menu: it toggles between a "show debug" object and the debug panel,
 * switches the player between a see-through pass-through state and its normal state, and shows or
 * hides a debug camera. Start calls ShowDebug, so the scene opens with the button visible and the
 * panel hidden.
 */
using UnityEngine;

public class DebugBox : MonoBehaviour {
    public GameObject _ShowDebug;
    public GameObject _DebugPanel;
    public Collider _PlayerCollider;
    public Renderer _PlayerRenderer;

    public GameObject DebugCamera;

	// Use this for initialization
	void Start () {
        ShowDebug();
	}

    public void ShowMenu()
    {
        // Both objects must be assigned; if either is missing, nothing is toggled, so the two can
        // never end up both visible or both hidden.
        if (_ShowDebug == null || _DebugPanel == null)
            return;

        _ShowDebug.SetActive(false);
        _DebugPanel.SetActive(true);
    }

    public void ShowDebug()
    {
        if (_ShowDebug == null || _DebugPanel == null)
            return;

        _ShowDebug.SetActive(true);
        _DebugPanel.SetActive(false);
    }

    public void Hero()
    {
        // A trigger collider stops blocking physics contacts, so the player passes through
        // obstacles. Reading renderer.material gives this renderer its own material instance, so
        // the alpha change affects only this player. XuZheng undoes both changes.
        _PlayerCollider.isTrigger = true;

        Color playerColor = _PlayerRenderer.material.color;
        _PlayerRenderer.material.color = new Color(playerColor.r, playerColor.g, playerColor.b, 0.5f);
    }

    public void XuZheng()
    {
        _PlayerCollider.isTrigger = false;
  
        Color playerColor = _PlayerRenderer.material.color;
        _PlayerRenderer.material.color = new Color(playerColor.r, playerColor.g, playerColor.b, 1f);
    }

    public void showDebugCamera(){
        // The Unity object test is false for an unassigned or destroyed camera, so the call then
        // does nothing.
        if(DebugCamera){
            DebugCamera.SetActive(true);
        }
    }

    public void closeDebugCamera(){
        if(DebugCamera){
            DebugCamera.SetActive(false);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
