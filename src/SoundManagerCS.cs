/*
 * Central audio player for the game; Instence finds it on the scene object named SoundManager and
 * caches it. Each SoundType value is an index into aSound, so the array order must match the enum,
 * and Null stays -1 to mean no sound. Sound and music switches gate playback, and music control
 * only touches the menu track. playCoinStep steps through the seven Coin_Step clips for coins
 * collected close together.
 */
using UnityEngine;

public class SoundManagerCS : MonoBehaviour {

	public enum SoundType {
		/// <summary>
		/// -1 so the first real sound maps to index 0; play, stop and isPlaying check for it first,
		/// since -1 is not a valid array index.
		/// </summary>
		Null = -1,
		Hero_JumpEnd,//主角 滚动完成
		Hero_Slide,  //主角 翻页转换场景
		Hero_Currency,//主角 移动吃币
		Die_Obstacles,//主角死于障碍物1
		Die_BigObstacles,//主角死于障碍物2
		Talk_Jetta,		//主角咒骂什么福利券
		Talk_Cyclecar,	//主角咒骂摩托车
		LevelUp_Add,//升级Add文字音效    
		LevelUp_Max,//升级Max文字音效 
		Hero_SwitchPath,	//角色切换轨道
		Hero_Bounce,		//角色旋转轨道
		Hero_GetPower,		//角色跳到火箭道具
		Talk_Bad,			//角色冲撞自己的车子
		Talk_Shoot,			//角色被坦克击中
		Player_Hurt1,		//角色受伤1（摩托猪）
		Player_Hurt2,		//角色受伤2（福特车）
		MIBM_DropBanana,	//MIBM掉落香蕉皮
		MIBM_DropDog,		//MIBM掉落狗屎	
		Obtacle_Pengzi1,	//板砖车碰撞1
		Obtacle_Pengzi2,	//板砖车碰撞2
		Feiche_Feiche,		//飞棚空中飞行
		Obtacle_GasBomb,	//煤气罐爆破音
		Obtacle_Hydrant1,	//消火栓碰撞音1
		Obtacle_Hydrant2,	//消火栓碰撞音2
		Hero_sidelImpact,		//角色侧面碰撞音效（隙纳了车，拯救世界，加油）
        Sel_huangbo01,		// “想要吗？拿去啊！”
        Sel_huangbo02,		// “休对怕，向太阳！”
        Sel_huangbo03,      // “椅子上会居然美女！”
        Sel_YeDianNv,          // 夜店女
        Talk_Cyclecar_Women,	//温柔输出的女人骂人声
		Obtacle_Blowy,		//爆保险丝
		MamaSang,			//主角反复阅读部分语言
		Player_Hurt_Women,
		Hero_JumpEnd_Women,
		Talk_ShaMaTeThrow,	//少女抛石块
		UI_Pause321,		//游戏暂停，三二一倒计时
		Speed_UP,			//速度加快吹风声音
		MenInBlackDie,		//追赶者死亡
		UI_Dice,			// 甩色子
		UI_NewRecord,		// 新记录
        UI_SignIn,      // 签到
        UI_PaySuc,     // 購買成功
        Sel_xuzheng01,
        Sel_xuzheng02,
        Sel_xuzheng03,
        UI_LotteryReward, // 转盘奖励
        UI_MissionFinish,

        Obtacle_Moto,       // 摩托车撞到障碍
        UI_LogoAnim,            // 启动画面晃动
        Sel_ShengMiNv,          // 生米女

        Coin_Step_0,
        Coin_Step_1,
        Coin_Step_2,
        Coin_Step_3,
        Coin_Step_4,
        Coin_Step_5,
        Coin_Step_6,

        Sel_ZhouDongYu1,
        Sel_ZhouDongYu2,

        Talk_Die_Women,         //苗苗自言自语
        Obtacle_Fly,            //快闪苍蝇噗噗声

        Sel_YuanQuan01,
        Sel_YuanQuan02,
	};

    /// <summary>
    /// Indexes into aMusic; only Menu is played, paused or stopped in this class.
    /// </summary>
    public enum MusicType {
		Menu = 0,
		Game = 1,
	};

    /// <summary>
    /// Offset from Coin_Step_0 for the next coin sound, capped at iCoinStepMax.
    /// </summary>
    private int iCoinStep = 0;
    private int iCoinStepMax = 6;
    /// <summary>
    /// Seconds since the last coin sound, advanced in FixedUpdate.
    /// </summary>
    private float fTimeSinceCoinStep = 0;

    public AudioSource aButton;         // 按钮

    private bool bSoundEnabled = true;
	private bool bMusicEnabled = true;

	public AudioSource[] aMusic;	// 音乐
	public AudioSource[] aSound;	// 音效

	//-----------------------------------------
	// 关闭 - 开启 声音
	public void toggleSoundEnabled( bool state )
	{
		bSoundEnabled = state;
	}
	// 关闭 - 开启 音乐
	public void toggleMusicEnabled( bool state )
	{
		// An unchanged state returns early, so the menu track is not restarted.
		if (bMusicEnabled == state)
            return;

		if ( state )
		{
			aMusic[(int)MusicType.Menu].Play();
		}
		else
		{
			aMusic[(int)MusicType.Menu].Stop();
		}

		bMusicEnabled = state;
	}
	// 获取 - 声音
	public bool isSoundEnabled()
	{
		return bSoundEnabled;
	}
	// 获取 - 音乐
	public bool isMusicEnabled()
	{
		return bMusicEnabled;
	}
	//-----------------------------------------

	// 初始化 音乐播放
	void Start ()
	{
        // 停止所有声音
        stopAllSounds();

        // 播放主菜单音乐
        if ( bMusicEnabled )
            aMusic[(int)MusicType.Menu].Play();
    }

    /// <summary>
    /// Time.deltaTime read in FixedUpdate gives the fixed step, so this tracks game time between
    /// coin sounds.
    /// </summary>
    void FixedUpdate()
    {
        this.fTimeSinceCoinStep += Time.deltaTime;
    }

    // 播放金币累加音效
    public void playCoinStep()
    {
        // A gap of a second or more starts again from Coin_Step_0; coins 0.2 s apart play steps 0,
        // 1, 2 up to 6, and then 6 repeats.
        if(this.fTimeSinceCoinStep >= 1.0)
        {
            this.iCoinStep = 0;
        }
        this.fTimeSinceCoinStep = 0f;

        playSound((SoundType)((int)(SoundType.Coin_Step_0) + this.iCoinStep));
        this.iCoinStep++;
        if (this.iCoinStep >= this.iCoinStepMax)
        {
            this.iCoinStep = this.iCoinStepMax;
        }
    }

	// 播放
	public void playSound( SoundType soundType )
	{

        // 没有声音 || 无效类型
        if (! bSoundEnabled)
            return;

        if (soundType == SoundType.Null)
            return;

        // Play on an already playing AudioSource restarts it, so a sound never overlaps with
        // itself.
        aSound[(int)soundType].Play();
	}
	
	// 停止
	public void stopSound( SoundType soundType )
	{
		// Stopping ignores bSoundEnabled, so clips still stop after sound is turned off.
		if(soundType == SoundType.Null)
			return ;
		aSound[(int)soundType].Stop();
	}
	
	// 是否不能被停掉的声音
	public bool isNotStop(SoundType soundType)
	{
		// The level-up Add and Max clips are exempt from stopAllSounds.
		SoundType[] unstoppable = { SoundType.LevelUp_Add , SoundType.LevelUp_Max } ;
		
		for( int i = 0 ; i < unstoppable.Length ; i++ )
		{
			if( soundType == unstoppable[i] )
				return true;
		}
		return false;
	}
	
	// 停止所有声音
	public void stopAllSounds(){
		// Walks every enum value, so aSound needs an entry for each one.
		foreach( SoundType soundType in ( SoundType[] )System.Enum.GetValues( typeof( SoundType ) ) )
		{
			if( soundType != SoundType.Null && !isNotStop( soundType ) )
				aSound[(int)soundType].Stop();
		}
	}

    // 播放按键声音
    public void PlayButtonSound()
    {
        if (!bSoundEnabled)
            return;
        aButton.Play();
    }

    // 播放支付成功声音
    public void PlayPaySucSound()
    {
        if (!bSoundEnabled)
            return;
        aSound[(int)SoundType.UI_PaySuc].Play();
    }

    // 暂停音乐
    public void pauseMusic(){
		// Only pauses when the menu track is actually playing.
		if( aMusic[(int)MusicType.Menu].isPlaying)
		{
			aMusic[(int)MusicType.Menu].Pause();
		}
	}
	
	// 回复音乐
	public void playMusic()
	{
		if(isMusicEnabled ())
		{
			aMusic[(int)MusicType.Menu].Play();
		}
	}
	// 是否在播放
	public bool isPlaying( SoundType sound )
	{
		if (sound != SoundType.Null && aSound[(int)sound].isPlaying)
			return true;
		return false;
	}

    #region 单例模式
    static SoundManagerCS g_SoundManagerCS = null;
	
    public static  SoundManagerCS Instence()
    {
        if(g_SoundManagerCS == null)
        {
            // Looked up once by object name and cached statically; if no such object exists, Find
            // returns null and the chained call throws.
            g_SoundManagerCS = (SoundManagerCS)GameObject.Find("SoundManager").GetComponent(typeof(SoundManagerCS));
        }
        return g_SoundManagerCS;
    }
    #endregion
}
