/*
 * Fires once when the player is behind this object on x by less than furthestDesireDistance. It
 * sends each target getOff and then OnTrigger1 with this object's position, and enabling the
 * object re-arms it.
 */
using UnityEngine;
using System.Collections.Generic;

public class DistanceTrigger1 : MonoBehaviour {

	float fDistanceX;
	public float furthestDesireDistance;
	public bool triggerOnce;
	public bool triggered;
	public List<GameObject> target = new List<GameObject>();
	
	private GameObject tPlayer;
	// Use this for initialization
	void Start ()
	{
		tPlayer = GameObject.Find("Player");
		target.Add(tPlayer);
	}
	
	// Update is called once per frame
	void Update () 
	{
        ToggleTrigger(tPlayer.transform);
	}
	
	
	public void ToggleTrigger(Transform tPlayer)
	{
		if(triggered)
			return;
			
		fDistanceX = transform.position.x - tPlayer.position.x;

        // With furthest 10 and this object at x 50, a player at x 45 gives 5 and fires. A player
        // at x 55 gives -5 and does not fire.
        if (fDistanceX > 0F &&
            fDistanceX < furthestDesireDistance)
	{
	foreach (GameObject v in target) 
{	
v.SendMessage("getOff");
	v.SendMessage("OnTrigger1", transform.position);
	}		
		triggered = true;
			if (triggerOnce) 
			{
				target.Clear();
			}
		}
		
	}
	
	
	 public void OnEnable()
		{
			triggered = false;
		}
		
		

}
