/*
 * Runs the in-game state machine for one run and links the player controller, camera and UI to it.
 * Start caches the controllers and adds two camera path times into startPointDuration. launchGame
 * prepares the managers and the intro camera, StartPoint enters the StartPoint state, and Update
 * eases the player in until BeginToRun switches to GameStart. Obstacle hits cost HP or force
 * death; GameOver waits two seconds in Update before HandlerDeath either spends an auto-revive or
 * opens the death menu, and Relive returns to GameStart. Pause and resume flip the state and save
 * player data.
 */
using UnityEngine;
using Holoville.HOTween;

public class InGameScriptCS : MonoBehaviour {

	public enum GameState {
		GameOver,
		GameOverWait,
		GameMenu,
		GameStart,
		GamePaused,
		GameResume,
		StartPoint,
	};
	
	/// <summary>
	/// HP removed per small obstacle hit in collidedWithObstacle; for example HP 3 drops to 2.
	/// </summary>
	private	int SubEnergy = 1;

	private  int iLevelScore;//游戏内分数，炸毁金币等或穿过检查点增加。
	private ControllerScriptCS hControllerScriptCS;
	private CameraControllerCS hCameraControllerCS;
	private CameraViewController cameraViewController;
	
	/// <summary>
	/// Update switches on this field, and only methods of this class change it.
	/// </summary>
	private GameState gamestate;
	
	private float fDeathAnimStartTime ;//死亡动画开始时间
	private int   iDeathAnimDuration = 2;//死亡动画持续时间
	
	/// <summary>
	/// Progress from 0 to 1 through the start-point phase, passed to PlayerStartRun each frame and
	/// reset by Init.
	/// </summary>
	private float fStartPointPercent = 0; 
	
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null before Awake runs and after this object
	/// is destroyed.
	/// </summary>
	public static InGameScriptCS instance;
	
	/* Miscellaneous variables */
	
	[HideInInspector]
	public bool bStartRunning;
	
	/// <summary>
	/// Sum of two camera path times, added once in Start; Init leaves it as is, so the intro length
	/// carries over between runs.
	/// </summary>
	private float startPointDuration;

	/* Awake is called before Start */
	void Awake()
	{
		instance = this;
		Application.targetFrameRate = 60;
	}

    void OnDestroy()
    {
        instance = null;
    }

	// Use this for initialization
	void Start () 
	{
		// On phones that fail iTools.isHighPhone, a masterTextureLimit of 2 drops the two largest
		// mip levels, so textures render at a quarter of their width and height, and fog is turned
		// off.
		if(!iTools.isHighPhone())
		{
			QualitySettings.masterTextureLimit = 2;

			RenderSettings.fog = false;
		}
		
        fStartPointPercent = 0;
		
		/* Get a reference to our Controller Script */
		hControllerScriptCS = (ControllerScriptCS) this.GetComponent(typeof(ControllerScriptCS));

		/* Get a reference to our Camera Controller Script */
		hCameraControllerCS = (CameraControllerCS) GameObject.Find("ViewRoot").GetComponent(typeof(CameraControllerCS));

		cameraViewController = (CameraViewController) GameObject.Find("ViewRoot/CameraPath").GetComponent(typeof(CameraViewController));
		
		gamestate = GameState.GameMenu;
		
		// These scene objects must exist under these paths, because GameObject.Find returns null
		// otherwise and the GetComponent call throws. Example: path times of 1.5 and 2.5 give a
		// start phase of 4 seconds.
		startPointDuration += GameObject.Find("ViewRoot/CameraPath/beginEnd3").GetComponent<CameraPathBezierAnimator>().pathTime;
		
		startPointDuration += GameObject.Find("ViewRoot/CameraPath/beginEnd").GetComponent<CameraPathBezierAnimator>().pathTime;

		// 非重写方式发起登录 与服务器交换信息暂用
		if (ChannelMgr.instance.IsLoginXiaoMi)
		{
			ChannelMgr.instance.IsLoginXiaoMi = true;
			AndroidJavaClass jc = new AndroidJavaClass("com.dordenex.pay.outinterface.PayOutInterface");
			jc.CallStatic("LoginXiaoMi");
		}
		if (ChannelMgr.instance.IsToLoginYY)
		{
			ChannelMgr.instance.IsToLoginYY = true;
			AndroidJavaClass jc = new AndroidJavaClass("com.dordenex.pay.outinterface.PayOutInterface");
			jc.CallStatic("LoginYY");
		}
	}

    /// <summary>
    /// Resets the death timer, the start progress and the state to GameMenu; iLevelScore and
    /// startPointDuration are left untouched.
    /// </summary>
    public void Init()
    {
        fDeathAnimStartTime = 0;
        fStartPointPercent = 0;
        gamestate = GameState.GameMenu;
    }

	void Update () 
	{
		switch(gamestate)
		{
		case GameState.GameMenu:
			break;
		
		case GameState.GameStart:
			break;
		
		case GameState.GamePaused:
			break;
		
		case GameState.GameResume:
			break;
		
		case GameState.GameOver:
			// First GameOver frame records the time. After iDeathAnimDuration seconds (2) the state
			// moves to GameOverWait, so the death is logged and handled only once.
			if(fDeathAnimStartTime == 0)
				fDeathAnimStartTime = Time.time;
			else if( fDeathAnimStartTime != 0 && (Time.time - fDeathAnimStartTime) >= iDeathAnimDuration)
			{
				gamestate = GameState.GameOverWait;
                BI.instance.LogEvent("Die", ScriptManager.getInstance().hPlayerColliderScript.collisionName);
                BI.instance.GameEventSave();
				HandlerDeath();
			}
			break;
		
		case GameState.GameOverWait:
			break;
		
		case GameState.StartPoint:
			// PlayerStartRun gets the progress from before this frame's step, so the first call
			// gets 0. With startPointDuration 4 at 60 fps, each frame adds about 0.0042, and the
			// value caps at 1 after about 240 frames.
			hControllerScriptCS.PlayerStartRun(fStartPointPercent);

			fStartPointPercent += Time.deltaTime/startPointDuration;

			if(fStartPointPercent > 1)
				fStartPointPercent = 1;

			// Leaving the phase needs both the transform's x at or past tStartPoint.x and
			// bStartRunning set from outside; progress reaching 1 does not start the run by
			// itself.
			if(transform.position.x >= hControllerScriptCS.tStartPoint.x && bStartRunning)
			{
				BeginToRun();
			}
			break;

		default:
			break;
			
		}
		
	}

    public void DispatchKeyBack()
    {
        // Back during a run, or while the ready-go panel is showing, hides that panel and pauses;
        // in any other state, GamePaused included, it quits through AndroidScript.
        if (gamestate == GameState.GameStart || UIReadyGo.i.gameObject.activeSelf)
        {
            UIReadyGo.i.gameObject.SetActive(false);
            pauseGame();
        }
        else
        {
            AndroidScript.i.QuitGame();
        }
    }

	/// <summary>
	/// Full pause: state and saves through SetToPauseState, then the pause UI, the daily distance
	/// save, and pause-screen ads when IsWDJ is set.
	/// </summary>
	public void pauseGame()
	{
		SetToPauseState();
		
		UIController.instance.ShowPauseController();

		if(!hControllerScriptCS.bGunMode)//枪车不保存(枪车在保存当前距离是会强制清零)
		{
			DistanceMgr.i.SaveMaxDistanceToday();//保存历史记录
		}

		if(ChannelMgr.instance.IsWDJ)
		{
			AndroidScript.i.ShowAdsOnPauseUI();
		}
	}
	
	/// <summary>
	/// Stops the player animation, sets GamePaused, then saves event and player data; it shows no
	/// UI, so callers that need the pause screen use pauseGame.
	/// </summary>
	public void SetToPauseState()
	{
		hControllerScriptCS.togglePlayerAnimation(false);
		gamestate = GameState.GamePaused;
		BI.instance.GameEventSave();
		CharacterMgr.instance.SavePlayerInfo();
	}
	
	public void SetToResumeState()
	{
		gamestate = GameState.GameStart;
		hControllerScriptCS.togglePlayerAnimation(true);
	}

	/// <summary>
	/// Resume from the pause screen: back to GameStart with animation on, then the running layer is
	/// shown.
	/// </summary>
	public void StartResumeGame()
	{
		SetToResumeState();
		UIController.instance.ShowGameRunningLayer();
	}

	public void ReliveResumeGame()
	{
		// Used by the auto-revive in HandlerDeath as well as by outside callers; the hit objects
		// held by hClearRadiusObj are cleared before Relive resets the state.
		hControllerScriptCS.hClearRadiusObj.DestoryHitObjs();
		// As after a pause: GameOver hid the running layer and a paid revive leaves the death screen.
		UIController.instance.ShowGameRunningLayer();
		Relive();
	}
	
	/// <summary>
	/// Prepares a new run without changing the state. It clears the score and orange managers,
	/// records the round, starts mission tracking, reloads the frequency table, plays the beginEnd2
	/// camera path and sets both path textures to index 0; the state stays GameMenu until
	/// StartPoint is called.
	/// </summary>
	public void launchGame()
	{
		ScoreMng.Instance.Cleanup();
		OrangeMng.Instance.Cleanup();
		BI.instance.GameEventStart();
		BI.instance.add(BI.Event.RoundCount, 1);
		MissionMng.Instance.GameLevelStart();
		PatchMgr.i.LoadSelectFrequencyTable();

		cameraViewController.playBezierAnimation("beginEnd2");

		GameFind.instance.rPath1.sharedMaterial.mainTexture = GameFind.instance.pathTextures1[0];
		GameFind.instance.rPath2.sharedMaterial.mainTexture = GameFind.instance.pathTextures2[0];
	}
	
	public void StartPoint()
	{
		gamestate = GameState.StartPoint;
		hControllerScriptCS.PlayerStartRotate();
	}

	public void BeginToRun()
	{
		// This is the only way from the start phase into GameStart; the controller and camera
		// launch after the state is set.
		gamestate = GameState.GameStart;
		BI.instance.add(BI.Event.StartRace, 1);
		hControllerScriptCS.launchGame();
		hCameraControllerCS.launchGame();
	}

	public void HandlerDeath()
	{
		// Example: with 2 stored auto-revives, the first two deaths revive at once and the third
		// opens the death menu. The count is saved right after it drops.
		if(CharacterMgr.instance.GetAutoAliveNum() > 0)
		{
			// 死亡自动复生
			CharacterMgr.instance.DecreaseAutoAliveNum();
			CharacterMgr.instance.SavePlayerInfo();
			ReliveResumeGame();
			Toast.makeText(LocalLang.AutoReliveIns, Toast.LENGTH_LONG).show();
		}
		else
		{
			// 显示死亡菜单
			setupDeathMenu();
		}
	}
	
	private void setupDeathMenu()
	{
		// The menu display is passed to Loom.QueueOnMainThread, while the distance and player
		// saves run directly in this call; the state stays GameOverWait.
		Loom.QueueOnMainThread(() => { UIController.instance.ShowDeathController(); });

		if(!hControllerScriptCS.bGunMode)//枪车不保存(枪车在保存当前距离是会强制清零)
		{
			DistanceMgr.i.SaveMaxDistanceToday();
		}

		CharacterMgr.instance.SavePlayerInfo();
	}
	
	public void collidedWithObstacle()
	{
		// Guide mode plays the hit animation and the shake but costs no HP.
		if (ControllerScriptCS.instance.bGuideMode)
		{
			AnimationMgr.instance.PlayAnimationByName("trip");
			hCameraControllerCS.setCameraShakeImpulseValue(5);
			return;
		}

		// 检验玩家的生命数量
		int nCurrEnergy = CharacterMgr.instance.DecreaseHp(SubEnergy);
		
		// The trip animation plays only while HP remains; a hit that takes HP from 1 to 0 gives
		// only the camera shake here.
		if(nCurrEnergy > 0)//有命
		{
			// 玩家受伤动画
			AnimationMgr.instance.PlayAnimationByName("trip");
		}
		
		hCameraControllerCS.setCameraShakeImpulseValue(5);
	}

	public void collidedWithBigObstacle()
	{
		// Outside guide mode a big obstacle kills whatever the HP; the shake of 5 happens either
		// way.
		if (!ControllerScriptCS.instance.bGuideMode)
		{
			CharacterMgr.instance.ForceToDeath();
		}
		
		hCameraControllerCS.setCameraShakeImpulseValue(5);
	}
	
	void OnApplicationPause(bool pause)
    {
        // Acts only when the app comes back from pause outside the editor: a running game is put
        // on the pause screen, then a full garbage collection runs.
        if (!Application.isEditor && !pause)
        {
            if (gamestate == GameState.GameStart || gamestate == GameState.GameResume)
                pauseGame();
            
            System.GC.Collect();
        }
    }

	public bool isGameStart() { return (gamestate == GameState.GameStart) ? true : false; }
	public bool isGameMenu() { return (gamestate == GameState.GameMenu) ? true : false; }
	public bool isGameOver() { return (gamestate == GameState.GameOver) ? true : false; }
	
	public void SetGameStateToMenu() { gamestate = GameState.GameMenu; }
	
	public bool isGamePaused() { return (gamestate == GameState.GamePaused) ? true : false; }
	
	public GameState getCurrentGameStste() { return gamestate; }
	public int getLevelScore() { return iLevelScore; }
	/// <summary>
	/// Adds to the run score; Init does not reset this total.
	/// </summary>
	public void incrementLevelScore(int iValue) { iLevelScore += iValue; }

	/* Lock and unlock the control buttons on and off the level */
	public void UnlockSwipe() 
	{
		/* Get a reference to our controller and block, swipes on it */
		hControllerScriptCS.unlockPlayerSwipe();
	}

	public void LockSwipe()
	{
		/* Get a reference to our controller and block, swipes on it */
		hControllerScriptCS.lockPlayerSwipe();
	}
	
	public void GameOver()
	{
        // Setting GameOver starts the timer in Update, which calls HandlerDeath two seconds later.
        // The running layer hidden below is shown again by ReliveResumeGame.
        gamestate = GameState.GameOver;

        AnimateTransMgr.i.GetOffCurrentTrans();

		// 玩家撞到大型障碍物后死亡的声音
		SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Die_BigObstacles);
		
		if(CharacterMgr.instance.isWomen())
			SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Talk_Die_Women);
		
		UIController.instance.hGameRunningCtr.SetActive(false);
	}

	private void ReStartGame()
	{	
		gamestate = GameState.GameStart;
	}
	
	void Relive()
	{
		cameraViewController.SetAnimatorMode("death",CameraPathBezierAnimator.modes.reverse);
		cameraViewController.playBezierAnimation("death");

		CharacterMgr.instance.ForceHpToMax();
		Debuger.Log("[InGameScript.Relive] hp : " + CharacterMgr.instance.GetPlayerHp());
		// Setting the timer back to 0 lets the next GameOver record a fresh start time.
		fDeathAnimStartTime = 0;
		ReStartGame();
		hControllerScriptCS.ReLive();
	}
}
