/*
 * Animates up to tDices.Length dice falling into place and then floats a score popup. dropOut
 * hides everything, spreads the needed dice evenly across the span and gives each the face
 * rotation for its score. It sets the popup text and arms the state machine. Update moves through
 * waitToRun, run, runToStop and stop. The run state advances a per-frame progress that drives a
 * bouncing drop and an easing spin. Stop floats and fades the popup until its timer runs out, then
 * returns to wait. The fixed-repair panel's experience animation is started both when the drop
 * begins and when it lands.
 */
using UnityEngine;

/*
 *骰子旋转效果
 * 
 */
public class UIDiceManage : MonoBehaviour {
    private enum DiceState
    {
        wait,
        waitToRun,
        run,
        runToStop,
        stop,
    }
    public Transform[] tDices;
    public Transform tSceneCenter;
    public Transform tSceneTopLeft;

    public static UIDiceManage instance;

    public Transform tScoreTip;
    public UILabel lTipLabel;

    private int diceNum;
    /// <summary>
    /// Indexed by score value, so scores must be 0–5.
    /// </summary>
    private Vector3[] scoreVector = new Vector3[6];
    private Vector3[] diceStartVector = new Vector3[6];
    private Vector3[] diceEndVector = new Vector3[6];
    private Vector3[] diceRotationVector = new Vector3[6];
    private Vector3[] diceRotationEndVector = new Vector3[6];
    /// <summary>
    /// stop subtracts deltaTime × 10 from a start of 10, so the popup lasts about one second.
    /// </summary>
    float showTime = 10;
    float currentlyShowTime;

    private DiceState diceState;
    private float percent;
    void Awake()
    {
        diceState = DiceState.wait;
        instance = this;
        diceNum = tDices.Length;

        scoreVector[0] = new Vector3(90, 0, 0);
        scoreVector[1] = new Vector3(0, 0, 0);
        scoreVector[2] = new Vector3(0, -90, 0);
        scoreVector[3] = new Vector3(180, 0, 0);
        scoreVector[4] = new Vector3(0, 90, 0);
        scoreVector[5] = new Vector3(-90, 0, 0);

        tScoreTip.gameObject.SetActive(false);
    }

    public void hideAll()
    {
        for (int i = 0; i < diceNum; i++)
        {
            tDices[i].gameObject.SetActive(false);
        }
        tScoreTip.gameObject.SetActive(false);
        diceState = DiceState.wait;
    }

    public void dropOut(int[] score, Vector3 startPos,Vector3 endPos)
    {
        SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.UI_Dice);
        UIController.instance.hFixCarFactory.startExpAnim();
        hideAll();
        // Only the horizontal distance between the two positions is used for spacing.
        float length = Mathf.Abs(startPos.x - endPos.x);
        int getScoreCount = score.Length;
        if (getScoreCount > diceNum)
        {
            Debug.LogError(" dice error (MAX 6 dice) ");
            return;
        }

        int sumScore = 0;
        for (int i = 0; i < diceNum; i++)
        {
            if (i < getScoreCount)
            {

                diceRotationVector[i] = scoreVector[score[i]];
                diceRotationEndVector[i] = new Vector3(randomAngles(), randomAngles(), randomAngles());
                // Die i sits at startPos.x + length / (n + 1) × (i + 1). With start 0, end 8 and n
                // = 3, the spacing is 2, giving x = 2, 4, 6.
                tDices[i].position = new Vector3(startPos.x + length /( getScoreCount + 1) * (i + 1), 0, 0);
                // Keeps the spread x but zeroes y and z relative to the parent.
                tDices[i].localPosition = new Vector3(tDices[i].localPosition.x, 0, 0);
                // Quaternion.Slerp clamps t to 1, so 360 simply snaps the die to its face
                // rotation.
                tDices[i].rotation = Quaternion.Slerp(tDices[i].rotation, Quaternion.Euler(diceRotationVector[i]), 360f);
                tDices[i].gameObject.SetActive(true);
                diceStartVector[i] = tDices[i].position;
                // The die falls straight down to startPos.y, keeping its x and z.
                diceEndVector[i] = new Vector3(diceStartVector[i].x, startPos.y, diceStartVector[i].z);
                
                sumScore += score[i];

 
            }
            else
            {
                tDices[i].gameObject.SetActive(false);
            }
        }

        tScoreTip.position = (startPos + endPos)/2;
        // Shows the sum plus the dice count, since faces are 0-based. Scores {2, 5} give 7 + 2 =
        // "+9".
        lTipLabel.text = "+" + (sumScore + getScoreCount);

        diceState = DiceState.waitToRun;
    }

    //360, 720, 1080 0,1,2
    private int randomAngles(){
        int rand = iTools.random (3);
        return (rand - 1) * 360 + 720;
    }

	// Update is called once per frame
	void Update () {
        switch (diceState)
        {
            case DiceState.wait:
                break;
            case DiceState.waitToRun:
                percent = 0;
                currentlyShowTime = showTime;

                diceState = DiceState.run;
                break;
            case DiceState.run:
                // Progress is per frame, not per second, so the drop takes 100 frames whatever the
                // frame rate.
                percent += 0.01f;
                if (percent >= 1)
                {
                    percent = 1;
                    diceState = DiceState.runToStop;
                }
                float dropProgress = Tween.EaseOutBounce(percent, 0, 1, 1);
                float spinProgress = Tween.EaseOutExpo(percent, 0, 1, 1);
                for (int i = 0; i < diceNum; i++)
                {
                    // Active dice are always the first n, so the loop can stop at the first
                    // inactive one.
                    if (!tDices[i].active)
                        break;
                    tDices[i].position = diceStartVector[i] + ((diceEndVector[i] - diceStartVector[i]) * dropProgress);

                    // Each spin axis is a multiple of 360, so at full progress the target equals
                    // the face rotation and the die lands showing its score.
                    tDices[i].rotation = Quaternion.Slerp(tDices[i].rotation, Quaternion.Euler(diceRotationVector[i]+ diceRotationEndVector[i] * spinProgress), 360f);

                }

                break;
            case DiceState.runToStop:
                diceState = DiceState.stop;
                tScoreTip.gameObject.SetActive(true);
				UIController.instance.hFixCarFactory.startExpAnim();
                break;
            case DiceState.stop:
                //停止 提示显示时间展示
                currentlyShowTime -= Time.deltaTime * 10;
                tScoreTip.position += new Vector3(0, Time.deltaTime * currentlyShowTime / showTime, 0);
                lTipLabel.alpha = currentlyShowTime / showTime;

                if (currentlyShowTime < 0)
                {
                    diceState = DiceState.wait;
                }
                break;
        }
	}

    void OnDestroy()
    {
        // Clears the static so no caller reaches a destroyed component.
        instance = null;
    }
}
