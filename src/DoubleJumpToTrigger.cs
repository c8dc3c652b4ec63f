/*
 * Turns the player's automatic double jump on, with two target points, while something is inside
 * this trigger, and turns it off when that thing leaves.
 */
using UnityEngine;

public class DoubleJumpToTrigger : MonoBehaviour
{
    ControllerScriptCS hControllerScriptCS;
    Transform tPlayer;
    public Transform pos1, pos2;



    void Start()
    {
        tPlayer = GameObject.Find("Player").transform;
        // If the player has no ControllerScriptCS, the field stays null and both trigger handlers
        // do nothing.
        hControllerScriptCS = (ControllerScriptCS)tPlayer.GetComponent(typeof(ControllerScriptCS));
    }


    void Update()
    {
    }


    void OnTriggerEnter()
    {
        if (hControllerScriptCS)
        {
            // Both points are set before the status flag is turned on.
            hControllerScriptCS.setAutoDoubleJumpToPos1(pos1.position);
            hControllerScriptCS.setAutoDoubleJumpToPos2(pos2.position);
            hControllerScriptCS.setStatusAutoDoubleJumpTo(true);
        }
    }

    void OnTriggerExit()
    {
        if (hControllerScriptCS)
        {
            hControllerScriptCS.setStatusAutoDoubleJumpTo(false);
        }
    }
}
