/*
 * Runs a two-stage approach trigger against the player. Entering the far radius locks each
 * target's controls, passes it two transforms, calls GetOffCurrentTrans and hides the addition
 * layer. Entering the near radius then sends each target the jump point. The check runs from
 * Update and can also be driven by DistanceTriggerMgr, and OnEnable re-arms both stages.
 */
using UnityEngine;
using System.Collections.Generic;

public class DistanceTrigger : MonoBehaviour {

	public Transform lancheM1;
	public Transform lancheM2;
	public Transform JumpLanChe;
	
	Vector3 v3DistanceVector;
	public float furthestDesireDistance;
    public float nearestDesireDistance;
    public bool triggerOnce;
	public bool triggered;
    public bool bInvalid;
	public List<GameObject> target = new List<GameObject>();
	
	private GameObject tPlayer;
	// Use this for initialization
	void Start ()
	{
		tPlayer = GameObject.Find("Player");
		// The player is always added as a target, after any targets set in the inspector.
		target.Add(tPlayer);
	}
	
	// Update is called once per frame
	void Update () 
	{
        ToggleTrigger(tPlayer.transform);
	}
	
	
	public void ToggleTrigger(Transform tPlayer)
	{
        if (bInvalid)
        {
            return;
        }
		v3DistanceVector = transform.position - tPlayer.position;
		// Comparing squared lengths avoids a square root, so a furthest distance of 30 compares
		// sqrMagnitude with 900.
		if(!triggered 
           && v3DistanceVector.sqrMagnitude < Mathf.Pow(furthestDesireDistance, 2)
           )
		{
			foreach (GameObject v in target) 
			{	
				v.SendMessage("lockAllControl");
				v.SendMessage("setLancheM1", lancheM1);
				v.SendMessage("setLancheM2", lancheM2);
			}

            AnimateTransMgr.i.GetOffCurrentTrans();

            UIController.instance.hGameRunningCtr.HideAdditionLayer();
		
			triggered = true;
		}
		
		// This runs in the same frame as the first stage, so a player already inside both radii
		// receives both stages at once.
		if (triggered)
        {
            if (v3DistanceVector.sqrMagnitude < Mathf.Pow(nearestDesireDistance, 2))
            {
                // bInvalid stops all further checks until OnEnable clears it.
                bInvalid = true;
				foreach (GameObject v in target) 
				{
					v.SendMessage("OnTrigger", JumpLanChe.position);
				}
				// triggerOnce empties target once both stages have been sent.
				if (triggerOnce)
				{
					target.Clear();
				}
			}
			return;
		}
		
	}
	
	
	 public void OnEnable()
    {
        triggered = false;
        bInvalid = false;
    }
}
