/*
 * Base behaviour for track obstacles that move once the player is near. init stores a path
 * percentage and a sideways offset, derives a lane of -1, 0 or 1 from the offset's sign, and
 * measures a child collider. Start finds the Player object and its InGameScriptCS and
 * CheckPointsMainCS components, which FixedUpdate reads every step. While the game runs and the
 * player is close, FixedUpdate turns on a particle child once, spins another child, and steers
 * toward a path point that is dropped onto the ground by a linecast and shifted in z. Followers
 * and coins are collected through add methods and cleared on disable; only subclasses dequeue the
 * followers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimateObstacles : MonoBehaviour {
    
    public ElementsGeneratorCS.ElementType AnimateObstacleAreaType;
    public int frequency;
    protected Transform tPlayer;
    /// <summary>
    /// Other obstacles queued by addFllower; subclass FixedUpdate methods drain this queue and set
    /// each follower's bStartToMove.
    /// </summary>
    protected Queue<Transform> tFollowers = new Queue<Transform>();
    
    Transform tRolingMach;
    Transform pParticle;
    /// <summary>
    /// Subclass FixedUpdate methods treat true as a reason to move whatever the player distance;
    /// OnDisable resets it.
    /// </summary>
    [HideInInspector]
    public bool bStartToMove;
    
    
    
    public bool coinOnTop;
    
    /// <summary>
    /// Collider box width times the child's x scale, set by ChildInit; stays 0 when no child named
    /// collider exists.
    /// </summary>
    [HideInInspector]
    public float length = 0;
    [HideInInspector]
    public float height = 0;

    public int numberOfCoins;	// 金币数量
    public int frequencyOfCoins;	// 金币频率
    protected List<Transform> tCoins = new List<Transform>();

    protected Vector3  v3DistanceVector;
    protected Vector3  v3CurrencyLerpPosition;
    
    /// <summary>
    /// Percentage handed to getCurrentWSPointBasedOnPercent to pick the path point this obstacle
    /// steers toward.
    /// </summary>
    protected float fLocation;
    /// <summary>
    /// Subtracted from the path point's z, so it sets the sideways offset; its sign also chooses
    /// iLanePosition.
    /// </summary>
    protected float fDisplacement;
    /// <summary>
    /// -1, 0, 1
    /// </summary>
    protected int iLanePosition;

    bool isOpenParticle = false;
    protected RaycastHit hitInfo; //计算得到的碰撞检测点 

    protected InGameScriptCS hInGameScriptCS;
    protected CheckPointsMainCS hCheckPointsMainCS;

    /// <summary>
    /// For example, init(0.4f, -2) stores 0.4 as the path percentage and sets lane -1, while
    /// displacement 0 gives lane 0.
    /// </summary>
    public void init(float fdis, float displacement)
    {
        v3DistanceVector = new Vector3(0, 0, 0);
        v3CurrencyLerpPosition = new Vector3(0, 0, 0);
        fLocation = fdis;
        fDisplacement = displacement;
        if (displacement < 0)
        {
            iLanePosition = -1;
        }
        else if (displacement > 0)
        {
            iLanePosition = 1;
        }
        else
        {
            iLanePosition = 0;
        }
        // ChildInit is not virtual, so this call binds to AnimateObstacles.ChildInit even on
        // subclasses.
        ChildInit();
    }

    protected void ChildInit()
    {
        Transform tr = transform.FindChild("collider");
        if (tr != null)
        {
            // Box size is scaled by the child's local scale; for example, size.x 2 with scale.x
            // 1.5 gives length 3.
            length = ((((BoxCollider)tr.GetComponent(typeof(BoxCollider))).size.x) * tr.transform.localScale.x);
            height = ((((BoxCollider)tr.GetComponent(typeof(BoxCollider))).size.y) * tr.transform.localScale.y);
        }
    }
    
    // Use this for initialization
    void Start () {
        pParticle = transform.Find("gunshi");
        tPlayer = GameObject.Find("Player").transform;
        tRolingMach = transform.Find("bj_hide_m2");
        hInGameScriptCS = (InGameScriptCS)GameObject.Find("Player").GetComponent(typeof(InGameScriptCS));
        hCheckPointsMainCS = (CheckPointsMainCS)GameObject.Find("Player").GetComponent(typeof(CheckPointsMainCS));
    }

    private void FixedUpdate()
    {
        // Nothing moves or animates until the game reports that it has started.
        if (!hInGameScriptCS.isGameStart()) return;
        v3DistanceVector = this.transform.position - tPlayer.position;                
        // 1000 is a squared distance, so this branch runs within about 31.6 units of the player in
        // any direction.
        if (v3DistanceVector.sqrMagnitude <= 1000)
        {
            // 开启烟雾
            if (!isOpenParticle)
            {
                // The flag is set even when there is no gunshi child, so the lookup isn't retried,
                // and OnDisable doesn't reset it.
                if (pParticle)
                {
                    pParticle.gameObject.SetActive(true);
                }
                isOpenParticle = true;
            }
            // 光环
            if (tRolingMach)
            {
                // Spins at 500 degrees per second around local z.
                tRolingMach.Rotate(0, 0, Time.deltaTime * 500f);
            }
            
            // 移动地板
            if (this.transform.position == v3CurrencyLerpPosition)
            {
                // When the obstacle has reached the last target, the percentage is lowered by
                // 0.001 so that the next path point differs and movement continues.
                fLocation -= 0.001f;
            }
            v3CurrencyLerpPosition = hCheckPointsMainCS.getCurrentWSPointBasedOnPercent(fLocation);
            // 碰撞点  
            hitInfo = this.getHitInfo(v3CurrencyLerpPosition);
            // If the linecast missed, hitInfo is the default struct, and the target's y becomes 0.
            v3CurrencyLerpPosition.y = hitInfo.point.y;
            // For example, displacement 2 places the target 2 units toward negative z from the
            // path point.
            v3CurrencyLerpPosition.z -= fDisplacement;
            // Moves at most 20 units per second toward the target.
            this.transform.position = Vector3.MoveTowards(this.transform.position, v3CurrencyLerpPosition, Time.deltaTime * 20);
        }
    }

    #region 数值接口
    public void setDis(float fdis)
    {
        fLocation = fdis;
    }
    public float getDis()
    {
        return fLocation;
    }
    public void setDisplacement(float displacement)
    {
        fDisplacement = displacement;
    }
    public float getDisplacement()
    {
        return fDisplacement;
    }
    /// <summary>
    /// -1, 0, 1
    /// </summary>
    public int getCurrentLane()
    {
        return iLanePosition;
    }
    #endregion

    #region 碰撞函数
    protected RaycastHit getHitInfo(Vector3 v3Position)
    {
        bool rayBool = false;
        RaycastHit hit;
        // The line runs from 100 units above the point to 100 units below it; the mask 512 is 1 <<
        // 9, so only layer 9 is tested.
        Vector3 v3End = new Vector3(0, -100, 0) + v3Position;
        int iLayer = 512;
        rayBool = Physics.Linecast(v3Position + new Vector3(0, 100, 0), v3End, out hit, iLayer);
        if (!rayBool)
        {
            Debuger.Log("RaycastHit getHitInfo error");
        }
        return hit;
    }
    #endregion

    #region Follower
    /// <summary>
    /// A re-enabled obstacle starts with no followers, no coins and no move flag, but it keeps
    /// fLocation and isOpenParticle.
    /// </summary>
    private void OnDisable()
    {
        bStartToMove = false;
        if (tFollowers != null)
        {
            tFollowers.Clear();
        }
        if (tCoins != null)
        {
            tCoins.Clear();
        }
    }
    public void addFllower(Transform t)
    {
        tFollowers.Enqueue(t);
    }

    // 金币处理函数开始
    public void addCoin(Transform t)
    {
        // Appends without checking for duplicates.
        tCoins.Add(t);
    }
    #endregion
}
