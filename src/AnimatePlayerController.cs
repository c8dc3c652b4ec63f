/*
 * Routes player input to transport vehicles. Each AnimateTransCS reports through
 * NotifyPlayerAbleJump and NotifyPlayerAbleSwipe whether the player may board or steer it, and
 * this class keeps only the vehicles that currently allow it. JumpToTransport makes the
 * ControllerScriptCS on the same object jump onto a vehicle in the player's lane, and
 * SwipeMovementController passes a swipe to the one vehicle being ridden. Awake must run before
 * the static accessor i is used, and Init empties both tables for a new run.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimatePlayerController : MonoBehaviour
{
    public enum SwipeDirection
    {
        Left = -1,
        Right = 1,
        JumpA = 2,
        JumpB = 3,
        JumpC = 4
    }

    public struct RunningTransAttr
    {
        public bool isAbelJumpToTransport;
        public Vector3 jumpToTargetPos;
    }

    private ControllerScriptCS hControllerScriptCS;
    public Dictionary<AnimateTransCS, RunningTransAttr> runningTransDic;    //key是可滑行的transCS,value标志此transCS是否可以跳上
    public Dictionary<AnimateTransCS, bool> ableSwipeTransDic;              //key是可滑行的transCS,value标志是否可以滑行转弯
    /// <summary>
    /// While true, JumpToTransport refuses every boarding jump.
    /// </summary>
    public bool isMissJumpTo;

    private static AnimatePlayerController _i;
    public static AnimatePlayerController i
    {
        get
        {
            return _i;
        }
    }

    private void Awake()
    {
        _i = this;
       runningTransDic= new Dictionary<AnimateTransCS, RunningTransAttr>();
        ableSwipeTransDic = new Dictionary<AnimateTransCS, bool>();
        hControllerScriptCS = (ControllerScriptCS)transform.GetComponent(typeof(ControllerScriptCS));
    }

    public  void Init()
    {
        runningTransDic.Clear();
        ableSwipeTransDic.Clear();
        isMissJumpTo = false;
    }

    public void NotifyPlayerAbleJump(AnimateTransCS animateTrans, bool ableJump, Vector3 targetPos)
    {
        if (runningTransDic.ContainsKey(animateTrans))
        {
            RunningTransAttr rta = runningTransDic[animateTrans];
            rta.isAbelJumpToTransport = ableJump;
            rta.jumpToTargetPos = targetPos;
            // RunningTransAttr is a struct, so the changed copy must be written back into the
            // dictionary.
            runningTransDic[animateTrans] = rta;
        }
        else
        {
            RunningTransAttr rta = new RunningTransAttr();
            rta.isAbelJumpToTransport = ableJump;
            rta.jumpToTargetPos = targetPos;
            runningTransDic.Add(animateTrans, rta);
        }
        // The entry is stored first and then removed, so a refusal drops the vehicle whatever
        // state it had before.
        if (!ableJump)
        {
            runningTransDic.Remove(animateTrans);
        }
    }

    public void NotifyPlayerAbleSwipe(AnimateTransCS animateTransCS, bool ableSwipe)
    {
        ableSwipeTransDic[animateTransCS] = ableSwipe;
        if (!ableSwipe)
        {
            ableSwipeTransDic.Remove(animateTransCS);
        }
    }

    public bool SwipeMovementController(SwipeDirection direction)
    {
        int ableSwipeTranceNum = 0;
        foreach (KeyValuePair<AnimateTransCS, bool> kv in ableSwipeTransDic)
        {
            ableSwipeTranceNum += kv.Value ? 1 : 0;
        }
        // More than one steerable vehicle is logged as an error, and the swipe is dropped.
        if (ableSwipeTranceNum > 1)
        {
            Debug.LogError("[AnimatePlayerController.SwipeMovementController] : only one trans  is able to run at the same tiem !");
            return false;
        }

        AnimateTransCS transCS = GetAbleSwipeTrans();
        if (transCS != null)
        {
            transCS.SwipeMovementController(direction);
            return true;
        }
        return false;
    }

    public bool JumpToTransport()
    {
        if (isMissJumpTo)
        {
            return false;
        }
        foreach (KeyValuePair<AnimateTransCS, RunningTransAttr> kv in runningTransDic)
        {
			bool able=kv.Value.isAbelJumpToTransport;
			int laneDir = hControllerScriptCS.getLaneDirection();
			int direction= kv.Key.GetTransInitDirection();
			// Only a vehicle that started in the player's current lane can be boarded, and the
			// first match wins.
			if(able && laneDir==direction)
			{
				hControllerScriptCS.bezierJumpTo(kv.Value.jumpToTargetPos);
				return true;
			}
		}

		return false;
    }

	public void JumpFromTransport()
	{
		hControllerScriptCS.bezierJump();
	}

    public int getLaneDirection()
    {
        return hControllerScriptCS.getLaneDirection();
    }

    public bool IsAnimateSwipe()
    {
        return hControllerScriptCS.playermodel == ControllerScriptCS.PlayerModel.TransPort;
    }

    private AnimateTransCS GetAbleSwipeTrans()
    {
        AnimateTransCS transCS = null;
        foreach (KeyValuePair<AnimateTransCS, bool> kv in ableSwipeTransDic)
        {
            if (kv.Value)
            {
                transCS = kv.Key;
                break;
            }
        }
        return transCS;
    }
}
