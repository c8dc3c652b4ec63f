using UnityEngine;

public class PlayerSelectionAnim : MonoBehaviour {
	public Transform[] paths;
	
	
	
	// Draw the Gizmo Paths for the Editor Screen to view
	void OnDrawGizmos(){
		
		// Yellow is the straight point-to-point line, and red is the curved path iTween follows.
		iTween.DrawLine(paths,Color.yellow);
		iTween.DrawPath(paths,Color.red);
		
	}
	
	public void PutOnPath (float percent)
	{
		// percent runs from 0 at the first path point to 1 at the last.
		iTween.PutOnPath(gameObject,paths,percent);
	}
}
