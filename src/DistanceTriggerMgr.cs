/*
 * Keeps a list of DistanceTrigger components and calls each one's ToggleTrigger with the player
 * transform every frame, in addition to each trigger's own Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class DistanceTriggerMgr : MonoBehaviour
{
    Transform tPlayer;
    public List<DistanceTrigger> distanceTriggers = new List<DistanceTrigger>();
    /// <summary>
    /// Overwrites the trigger's far radius with the given distance before registering it. Adding
    /// the same trigger twice makes it run twice per frame.
    /// </summary>
    public void AddDistanceTrigger(DistanceTrigger trigger ,float distance)
    {
        trigger.furthestDesireDistance = distance;
        distanceTriggers.Add(trigger);
    }

    public void RemoveDistanceTrigger(DistanceTrigger trigger)
    {
        distanceTriggers.Remove(trigger);
    }

    void Start()
    {
        tPlayer = GameObject.Find("Player").transform;
    }

    void Update()
    {
        // Unity's overloaded null check also treats a destroyed player as missing.
        if (!tPlayer)
        {
            return;
        }

        if (distanceTriggers.Count == 0)
        {
            return;  
        }



        foreach (DistanceTrigger trigger in distanceTriggers)
        {
            trigger.ToggleTrigger(tPlayer);
        }
    }



   
}
