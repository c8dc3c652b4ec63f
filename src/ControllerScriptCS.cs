using UnityEngine;

/// <summary>
/// The runner on "Player". While InGameScriptCS is in GameStart it runs along x on the track of
/// CheckPointsMainCS at the PlayerSpeed table's speed for the distance run (plus the difficulty's
/// RoleSpeedAddition), in lane -1, 0 or 1 (z 3.2, 0, -3.2 as AnimateObs places them); swipes change
/// lane, jump and duck. The metres run go to ScoreMng.Parkour and BI ParkourDistance. Bezier jumps
/// (to a point, onto a moving target, the automatic double jump, the ropeway) move it on a curve
/// whose middle control point is BezierUtil.fMidCtrlPointDis above the middle of the jump. When
/// CharacterMgr's hp is zero it ends the run through InGameScriptCS.GameOver.
/// </summary>
[RequireComponent(typeof(ClearRadiusObj))]
public class ControllerScriptCS : MonoBehaviour
{
	public enum PlayerModel
	{
		Run,
		TransPort
	}

	// Lane offset on z, as AnimateObs places lanes -1, 0 and 1 at z 3.2, 0 and -3.2.
	private const float LANE_WIDTH = 3.2f;
	// Smallest pointer move in pixels that counts as a swipe, as UISelectController takes it.
	private const float MIN_SWIPE = 5f;

	public static ControllerScriptCS instance;

	[HideInInspector]
	public bool bGuideMode;
	[HideInInspector]
	public bool bControlsEnabled = true;
	[HideInInspector]
	public bool bGunMode;
	[HideInInspector]
	public bool bFeiche;
	[HideInInspector]
	public bool bTunnel;
	[HideInInspector]
	public bool bAllowClickTranspot;
	[HideInInspector]
	public bool bCableBezierjumpTo;
	[HideInInspector]
	public float fCurrentWalkSpeed;
	[HideInInspector]
	public PlayerModel playermodel = PlayerModel.Run;
	[HideInInspector]
	public ClearRadiusObj hClearRadiusObj;

	public Vector3 tStartPoint;				// 助跑终点，过了它开始跑
	public ParticleSystem qichetuowei;		// 汽车拖尾
	public float fJumpHeight = 3f;
	public float fJumpTime = 0.8f;
	public float fDuckTime = 0.8f;
	public float fLaneChangeSpeed = 20f;
	public float fSpeedUpRate = 1.5f;		// 飞车、冲刺时的速度倍数

	private InGameScriptCS hInGameScript;
	private CheckPointsMainCS hCheckPointsMain;

	private int[] speedDistances;
	private float[] speedValues;

	private Quaternion qRunRotation;
	private Vector3 v3RunUpStart;

	private float fRunDistance;
	private int iReportedDistance;
	private int iLane;
	private bool bSwipeLocked;
	private bool bSpeedUp;

	private float fJumpTimer;
	private float fDuckTimer;

	private bool bBezierJump;
	private Vector3 v3BezierStart;
	private Vector3 v3BezierEnd;
	private Transform tBezierTarget;
	private float fBezierTime;
	private float fBezierDuration;

	private Transform tMovingTarget;
	private bool bReadyMovingJumpTo;

	private Vector3 v3AutoDoubleJumpPos1;
	private Vector3 v3AutoDoubleJumpPos2;
	private bool bAutoDoubleJumpTo;
	private int iAutoDoubleJumpStep;

	private Transform tLancheM1;
	private Transform tLancheM2;
	private bool bOnCable;
	private bool bMissCable;

	private Vector3 v3TunnelReturn;
	private float fTunnelForwardSpeed;
	private float fTunnelMaxAngle;
	private float fTunnelRadius;

	private Vector2 v2SwipeStart;
	private bool bSwipeStarted;

	void Awake()
	{
		instance = this;
		hClearRadiusObj = (ClearRadiusObj)GetComponent(typeof(ClearRadiusObj));
		// The scene faces the player along the track; the select screen turns it to the camera.
		qRunRotation = transform.rotation;

		csvDataParent speedData = dataManage.Instance("PlayerSpeed");
		speedDistances = new int[speedData.num()];
		speedValues = new float[speedData.num()];
		for (int i = 0; i < speedData.num(); i++)
		{
			speedDistances[i] = speedData.getInt(i, "distance");
			speedValues[i] = speedData.getFloat(i, "speed");
		}

		csvDataParent tunnelData = dataManage.Instance("tunnelParam");
		fTunnelForwardSpeed = tunnelData.getFloat(0, "playerForwardSpeed");
		fTunnelMaxAngle = tunnelData.getFloat(0, "maxAngle");
		fTunnelRadius = tunnelData.getFloat(0, "tunnelRadius");
	}

	void Start()
	{
		hInGameScript = (InGameScriptCS)GetComponent(typeof(InGameScriptCS));
		hCheckPointsMain = (CheckPointsMainCS)GetComponent(typeof(CheckPointsMainCS));
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	#region run

	/// <summary>
	/// The run-up ends: running starts from the distance 0 in the middle lane, with the running
	/// layer shown. Out of the tutorial the character's perk is turned on.
	/// </summary>
	public void launchGame()
	{
		fRunDistance = 0;
		iReportedDistance = 0;
		iLane = 0;
		fCurrentWalkSpeed = GetWalkSpeed();
		// Nothing else brings the running layer up at the start (StartResumeGame does after a pause).
		UIController.instance.hGameRunningCtr.SetActive(true);
		if (!bGuideMode)
		{
			characterSpec(true);
		}
	}

	/// <summary>
	/// The run-up starts: the player turns from the select screen to the track.
	/// </summary>
	public void PlayerStartRotate()
	{
		v3RunUpStart = transform.position;
		transform.rotation = qRunRotation;
	}

	/// <summary>
	/// The run-up: at percent 0..1 of the camera's intro the player is that far from where it stood
	/// to tStartPoint.
	/// </summary>
	public void PlayerStartRun(float percent)
	{
		transform.position = Vector3.Lerp(v3RunUpStart, tStartPoint, percent);
	}

	void Update()
	{
		if (!hInGameScript.isGameStart())
		{
			return;
		}
		if (CharacterMgr.instance.IsHpZero())
		{
			Die();
			return;
		}

		fCurrentWalkSpeed = GetWalkSpeed();
		float fStartX = transform.position.x;

		if (bTunnel)
		{
			TunnelUpdate();
			return;
		}

		if (bAutoDoubleJumpTo && !bBezierJump)
		{
			bAutoDoubleJumpTo = false;
			iAutoDoubleJumpStep = 1;
			StartBezierJump(v3AutoDoubleJumpPos1, null);
		}

		if (bBezierJump)
		{
			BezierUpdate();
		}
		else if (bOnCable)
		{
			CableUpdate();
		}
		else
		{
			RunUpdate();
		}

		AddDistance(transform.position.x - fStartX);
	}

	private void RunUpdate()
	{
		Vector3 v3Position = transform.position;
		v3Position.x += fCurrentWalkSpeed * Time.deltaTime;
		Vector3 v3Track = hCheckPointsMain.getCurrentWSPointBasedOnPercent(hCheckPointsMain.getCurrentPercent(v3Position.x));
		v3Position.z = Mathf.MoveTowards(v3Position.z, v3Track.z - iLane * LANE_WIDTH, fLaneChangeSpeed * Time.deltaTime);
		v3Position.y = v3Track.y;

		if (fJumpTimer > 0)
		{
			fJumpTimer -= Time.deltaTime;
			float t = Mathf.Clamp01(1 - fJumpTimer / fJumpTime);
			v3Position.y += 4 * fJumpHeight * t * (1 - t);
		}
		if (fDuckTimer > 0)
		{
			fDuckTimer -= Time.deltaTime;
		}
		transform.position = v3Position;
	}

	/// <summary>
	/// Speed of the PlayerSpeed row reached by the distance, with the difficulty's addition; the
	/// flying car and the sprint raise it by fSpeedUpRate.
	/// </summary>
	private float GetWalkSpeed()
	{
		float speed = 0;
		for (int i = 0; i < speedDistances.Length; i++)
		{
			if (fRunDistance >= speedDistances[i])
			{
				speed = speedValues[i];
			}
		}
		speed += GameDifficulty.Instance.RoleSpeedAddition;

		if (bSpeedUp || ScriptManager.getInstance().hPowerupController.isPowerupActive(PowerupsMainControllerCS.PowerUps.Sprint))
		{
			speed *= fSpeedUpRate;
		}
		return speed;
	}

	private void AddDistance(float fDistance)
	{
		if (fDistance <= 0)
		{
			return;
		}
		fRunDistance += fDistance;
		ScoreMng.Instance.Parkour(fDistance, "Parkour");
		int iDistance = (int)fRunDistance;
		if (iDistance > iReportedDistance)
		{
			BI.instance.add(BI.Event.ParkourDistance, iDistance - iReportedDistance);
			iReportedDistance = iDistance;
		}
	}

	/// <summary>
	/// Metres run this game. The gun vehicle's distance is forced to zero (InGameScriptCS does not
	/// save it).
	/// </summary>
	public int GetPlayerDistance()
	{
		return bGunMode ? 0 : (int)fRunDistance;
	}

	public float GetCurrentDistancePercent()
	{
		return hCheckPointsMain.getCurrentPercent(transform.position.x);
	}

	private void Die()
	{
		hInGameScript.GameOver();
		CameraViewController cameraViewController = ScriptManager.getInstance().cameraViewController;
		cameraViewController.SetAnimatorMode("death", CameraPathBezierAnimator.modes.once);
		cameraViewController.playBezierAnimation("death");
	}

	/// <summary>
	/// After a relive: back on the ground of its lane with nothing pending, controls on.
	/// </summary>
	public void ReLive()
	{
		fJumpTimer = 0;
		fDuckTimer = 0;
		bBezierJump = false;
		tBezierTarget = null;
		iAutoDoubleJumpStep = 0;
		bOnCable = false;
		bSpeedUp = false;
		bFeiche = false;
		bSwipeLocked = false;
		bControlsEnabled = true;
		iLane = getCurrentLane();
	}

	public void togglePlayerAnimation(bool bPlay)
	{
		GameFind.instance.tPlayerAnimation.gameObject.animation.enabled = bPlay;
	}

	/// <summary>
	/// Turns the character's perk on for this run: a character with AddOneBikeAtStart starts
	/// riding a bicycle.
	/// </summary>
	public void characterSpec(bool bOn)
	{
		if (bOn && CharacterMgr.instance.IsHaveOneBike())
		{
			AnimateTransCS bike = ScriptManager.getInstance().hAnimateTrigger.CreateTransport(ElementsGeneratorCS.AllType.Transport_Bicycle.ToString());
			AnimateTransMgr.i.HandlerNewAnimateTrans(bike);
		}
	}

	/// <summary>
	/// The flying car: faster until its jump lands.
	/// </summary>
	public void playerSpeedUp()
	{
		bSpeedUp = true;
		OutEffectManage.instance.StartSpeedLine();
	}

	#endregion

	#region lanes and input

	/// <summary>
	/// The lane the player is in now, from where it stands on z.
	/// </summary>
	public int getCurrentLane()
	{
		Vector3 v3Track = hCheckPointsMain.getCurrentWSPointBasedOnPercent(hCheckPointsMain.getCurrentPercent(transform.position.x));
		return Mathf.Clamp(Mathf.RoundToInt((v3Track.z - transform.position.z) / LANE_WIDTH), -1, 1);
	}

	/// <summary>
	/// The lane the player runs to (the last swipe's).
	/// </summary>
	public int getLaneDirection()
	{
		return iLane;
	}

	public void setCurrentLane(int lane)
	{
		iLane = lane;
	}

	public void lockPlayerSwipe()
	{
		bSwipeLocked = true;
	}

	public void unlockPlayerSwipe()
	{
		bSwipeLocked = false;
	}

	public void lockAllControl()
	{
		bControlsEnabled = false;
	}

	private bool IsControllable()
	{
		return hInGameScript.isGameStart() && bControlsEnabled;
	}

	public void swipeLeft()
	{
		ChangeLane(-1);
	}

	public void swipeRight()
	{
		ChangeLane(1);
	}

	private void ChangeLane(int direction)
	{
		if (!IsControllable() || bSwipeLocked || bOnCable)
		{
			return;
		}
		int lane = Mathf.Clamp(iLane + direction, -1, 1);
		if (lane == iLane)
		{
			return;
		}
		// While riding, the swipe goes to the vehicle, which sets the lane for both.
		if (AnimatePlayerController.i.IsAnimateSwipe())
		{
			AnimatePlayerController.i.SwipeMovementController((AnimatePlayerController.SwipeDirection)direction);
		}
		else
		{
			iLane = lane;
		}
		BI.instance.add(BI.Event.MoveCount, 1);
	}

	/// <summary>
	/// Jumps; with a moving target armed (JiedaTriggerV2) the jump goes onto it.
	/// </summary>
	public void jump()
	{
		if (!IsControllable() || bTunnel || bBezierJump || bOnCable || fJumpTimer > 0)
		{
			return;
		}
		if (bReadyMovingJumpTo && tMovingTarget != null)
		{
			bReadyMovingJumpTo = false;
			bezierMovingJumpTo(tMovingTarget);
		}
		else
		{
			fDuckTimer = 0;
			fJumpTimer = fJumpTime;
		}
		BI.instance.add(BI.Event.JumpCount, 1);
	}

	/// <summary>
	/// Rolls; in the air it drops to the ground first.
	/// </summary>
	public void duck()
	{
		if (!IsControllable() || bTunnel || bBezierJump || bOnCable || fDuckTimer > 0)
		{
			return;
		}
		fJumpTimer = 0;
		fDuckTimer = fDuckTime;
		BI.instance.add(BI.Event.RollCount, 1);
	}

	/// <summary>
	/// Swipes from the pointer, as UISelectController reads them: press, then release more than
	/// MIN_SWIPE pixels away; up (screen y falls) jumps and down ducks.
	/// </summary>
	void OnGUI()
	{
		if (Event.current.type == EventType.MouseDown)
		{
			v2SwipeStart = Event.current.mousePosition;
			bSwipeStarted = true;
		}
		else if (Event.current.type == EventType.MouseUp && bSwipeStarted)
		{
			bSwipeStarted = false;
			Vector2 v2Move = Event.current.mousePosition - v2SwipeStart;
			if (Mathf.Abs(v2Move.x) >= Mathf.Abs(v2Move.y))
			{
				if (v2Move.x > MIN_SWIPE)
					swipeRight();
				else if (v2Move.x < -MIN_SWIPE)
					swipeLeft();
			}
			else
			{
				if (v2Move.y < -MIN_SWIPE)
					jump();
				else if (v2Move.y > MIN_SWIPE)
					duck();
			}
		}
	}

	#endregion

	#region bezier jumps

	public void bezierJump()
	{
		float fForward = GetWalkSpeed() * fJumpTime;
		Vector3 v3Target = transform.position + new Vector3(fForward, 0, 0);
		v3Target.y = hCheckPointsMain.getCurrentWSPointBasedOnPercent(hCheckPointsMain.getCurrentPercent(v3Target.x)).y;
		StartBezierJump(v3Target, null);
	}

	public void bezierJumpTo(Vector3 v3Target)
	{
		StartBezierJump(v3Target, null);
	}

	public void bezierMovingJumpTo(Transform target)
	{
		// The moving target is the car JiedaTrigger and JiedaTriggerV2 (the Jetta) send the player onto.
		BI.instance.add(BI.Event.TreadCars, 1);
		StartBezierJump(target.position, target);
	}

	public void setMovingTarget(Transform target)
	{
		tMovingTarget = target;
	}

	public void setStatusReadyMovingJumpTo(bool bReady)
	{
		bReadyMovingJumpTo = bReady;
	}

	public void setAutoDoubleJumpToPos1(Vector3 pos)
	{
		v3AutoDoubleJumpPos1 = pos;
	}

	public void setAutoDoubleJumpToPos2(Vector3 pos)
	{
		v3AutoDoubleJumpPos2 = pos;
	}

	/// <summary>
	/// Armed, the player jumps to pos1 and from there to pos2 on its own.
	/// </summary>
	public void setStatusAutoDoubleJumpTo(bool bAuto)
	{
		bAutoDoubleJumpTo = bAuto;
	}

	/// <summary>
	/// A jump that takes as long as running its straight length would.
	/// </summary>
	private void StartBezierJump(Vector3 v3Target, Transform target)
	{
		bBezierJump = true;
		fJumpTimer = 0;
		fDuckTimer = 0;
		v3BezierStart = transform.position;
		v3BezierEnd = v3Target;
		tBezierTarget = target;
		fBezierTime = 0;
		fBezierDuration = Vector3.Distance(v3BezierStart, v3BezierEnd) / GetWalkSpeed();
	}

	private void BezierUpdate()
	{
		fBezierTime += Time.deltaTime;
		float t = fBezierDuration > 0 ? Mathf.Clamp01(fBezierTime / fBezierDuration) : 1;
		if (tBezierTarget != null)
		{
			v3BezierEnd = tBezierTarget.position;
		}
		Vector3 v3Control = (v3BezierStart + v3BezierEnd) / 2 + new Vector3(0, BezierUtil.fMidCtrlPointDis, 0);
		transform.position = v3BezierStart * ((1 - t) * (1 - t)) + v3Control * (2 * (1 - t) * t) + v3BezierEnd * (t * t);
		if (t >= 1)
		{
			BezierLanded();
		}
	}

	/// <summary>
	/// Landing: the lane is where it landed; a ropeway jump lands on the cable (unless it was
	/// missed or the cable was left), a flying car's jump ends its boost, and the first of the
	/// automatic double jump goes on to the second.
	/// </summary>
	private void BezierLanded()
	{
		bBezierJump = false;
		tBezierTarget = null;
		iLane = getCurrentLane();

		if (bCableBezierjumpTo)
		{
			bCableBezierjumpTo = false;
			if (tLancheM1 != null && tLancheM2 != null && !bMissCable)
			{
				bOnCable = true;
			}
			else
			{
				// The ropeway is over: controls and the props DistanceTrigger hid come back.
				bMissCable = false;
				bControlsEnabled = true;
				UIController.instance.hGameRunningCtr.ShowAdditionLayer();
			}
		}

		if (bFeiche)
		{
			bFeiche = false;
			bSpeedUp = false;
			OutEffectManage.instance.EndSpeedLine();
			if (!AnimateTransMgr.i.CurrentTransIsNone())
			{
				ScoreMng.Instance.FlyCarEnd();
			}
		}

		if (iAutoDoubleJumpStep == 1)
		{
			iAutoDoubleJumpStep = 2;
			StartBezierJump(v3AutoDoubleJumpPos2, null);
		}
		else
		{
			iAutoDoubleJumpStep = 0;
		}
	}

	#endregion

	#region ropeway

	public void setLancheM1(Transform t)
	{
		tLancheM1 = t;
	}

	public void setLancheM2(Transform t)
	{
		tLancheM2 = t;
	}

	public void setStatusMissCabale()
	{
		bMissCable = true;
	}

	/// <summary>
	/// Leaves the cable; the jump down that follows gives the controls back on landing.
	/// </summary>
	public void dettachCableCar()
	{
		bOnCable = false;
		tLancheM1 = null;
		tLancheM2 = null;
	}

	/// <summary>
	/// On the cable the player goes along the line from M1 to M2 at the running speed.
	/// </summary>
	private void CableUpdate()
	{
		Vector3 v3From = tLancheM1.position;
		Vector3 v3To = tLancheM2.position;
		float x = transform.position.x + fCurrentWalkSpeed * Time.deltaTime;
		float t = v3To.x != v3From.x ? (x - v3From.x) / (v3To.x - v3From.x) : 1;
		Vector3 v3Position = v3From + (v3To - v3From) * Mathf.Clamp01(t);
		v3Position.x = x;
		transform.position = v3Position;
	}

	#endregion

	#region tunnel

	/// <summary>
	/// Into the tunnel (sent to "Player" by the tunnel's entrance): the player runs the TunnelMap
	/// path at the tunnel's forward speed, its lane a turn of maxAngle on the tunnel wall, and the
	/// tunnel's coins are laid; at the end it is back where it went in.
	/// </summary>
	public void enterTunnel()
	{
		if (bTunnel)
		{
			return;
		}
		bTunnel = true;
		v3TunnelReturn = transform.position;
		fJumpTimer = 0;
		fDuckTimer = 0;
		bBezierJump = false;
		TunnelMap.instance.CurrentPercent = 0;
		TunnelModeCoinGenerator generator = (TunnelModeCoinGenerator)TunnelMap.instance.GetComponent(typeof(TunnelModeCoinGenerator));
		generator.StartGenerateCoins(generator.dataNames.Length > 0 ? generator.dataNames[iTools.random(generator.dataNames.Length)] : "tunnelCoinData1");
		BI.instance.add(BI.Event.GoIntoSewers, 1);
	}

	private void TunnelUpdate()
	{
		TunnelMap tunnelMap = TunnelMap.instance;
		float fStep = fTunnelForwardSpeed * Time.deltaTime;
		tunnelMap.CurrentPercent += fStep / tunnelMap.Length;
		if (tunnelMap.CurrentPercent >= 1)
		{
			bTunnel = false;
			transform.position = v3TunnelReturn;
			return;
		}
		// Same wall point as TunnelModeCoinGenerator's coins: one radius above the path, then one
		// radius out at the angle (positive towards -z).
		float fAngle = iLane * fTunnelMaxAngle / 57.3f;
		Vector3 v3Centre = tunnelMap.GetCurrentPointBasedOnPercent(tunnelMap.CurrentPercent) + new Vector3(0, fTunnelRadius, 0);
		transform.position = v3Centre + new Vector3(0, -Mathf.Cos(fAngle), -Mathf.Sin(fAngle)) * fTunnelRadius;
		AddDistance(fStep);
	}

	#endregion
}
