/*
 * Drives one pooled black-suited killer. Shoot fires a pooled bullet from the killer's position
 * unless it has been hit. BeCrashed records the hit and picks a point to fling the killer toward,
 * and Update moves it there each frame while the game runs. AnimateBKillerMgr places, groups and
 * fires these killers, and it calls IsBehidePlayer to tell whether a wave has been outrun.
 */
using UnityEngine;

public class AnimateBKiller : AnimateObs
{
    public Animation animation;
    private Vector3 targetPos;
    /// <summary>
    /// Set by BeCrashed and cleared by Init when the killer is reused from the pool; while true the
    /// killer no longer shoots and flies toward targetPos at 20 units per second.
    /// </summary>
    private bool beCrashed;

    private void Start()
    {

    }

    public void Init()
    {
        beCrashed = false;
    }

    void Update()
    {
        if (!ScriptManager.getInstance().hInGameScript.isGameStart())
        {
            return;
        }

        if (beCrashed)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, targetPos, Time.deltaTime * 20);
        }
    }

    public void BeCrashed()
    {
        //统计
        BI.instance.add(BI.Event.KillByCar, 1f);
        BI.instance.add(BI.Event.KillBlackMen, 1f);
        // Killers come only in gun mode, the bullet time.
        BI.instance.add(BI.Event.KillFromBullet, 1f);

        this.PlayAnimationByName("zhuangfei");

        beCrashed = true;

        // With r of -1, 0 or 1, the killer flies 350 ahead and 100 up, and 50 to one side,
        // straight on, or 50 to the other side.
        int r = iTools.random(3) - 1;

        targetPos = new Vector3(this.transform.position.x + 350, this.transform.position.y + 100, this.transform.position.z + 50 * r);

        ScoreMng.Instance.KillBlackMan(1);

        SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.MenInBlackDie);
    }

    public void PlayAnimationByName(string name)
    {
        animation.Play(name);
    }

    public void PlayAddAnimationByName(string name)
    {
        animation.PlayQueued(name);
    }

    //射击
    public void Shoot()
    {
        if (beCrashed)
        {
            return;
        }

        SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Talk_Shoot);

        PlayAnimationByName("standshoot");

        Transform bulletTranform = ScriptManager.getInstance().hElementsGenerator.GetBullet();
        // The bullet gets a fixed yaw of 90 degrees and starts 1 unit above the killer's position.
        bulletTranform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));

        AnimateBullet bulletScript = (AnimateBullet)bulletTranform.GetComponent(typeof(AnimateBullet));
        bulletScript.StartFly(new Vector3(this.transform.position.x, this.transform.position.y + 1, this.transform.position.z));
    }

    public bool IsBehidePlayer()
    {
        float distance = this.transform.position.x - ScriptManager.getInstance().tPlayer.position.x;
        // True once the killer is more than 10 units behind the player on x; a killer at 90 and a
        // player at 101 give -11.
        return distance < -10;
    }
}
