/*
 * Drives two timed effects from Update: a glow sprite that fades in then out once per sparkle()
 * call, and an enemy-warning object shown for 0.8 seconds. Both advance only while this object is
 * active.
 */
using UnityEngine;

public class UIEffect : MonoBehaviour {
    //辉光
    public UISprite lightSprite;
    private bool isSparkle = false;
    enum SparkleState
    {
        Start,
        Ing,
        End
    }
    private SparkleState eSparkleState;
    //敌人来袭
    public GameObject enemyWarning;
    private float enemyWarningTime = 0;
    private float enemyWarningTimeMax = 0.8f;

    public void sparkle() {
        isSparkle = true;
        eSparkleState = SparkleState.Start;
        lightSprite.alpha = 0.0f;
    }
    
    /// <summary>
    /// Alpha rises at 4 per second up to 1, about 0.25 s from 0, then falls at 3 per second to 0,
    /// about 0.33 s. Each state change costs one extra frame, and End clears the flag.
    /// </summary>
    private void SparkleUpdate() {
        if (isSparkle) {
            switch (eSparkleState) {
                case SparkleState.Start:
                    if (lightSprite.alpha >= 1f) {
                        eSparkleState = SparkleState.Ing;
                    } else {
                        float newalph = lightSprite.alpha + Time.deltaTime * 4f;
                        lightSprite.alpha = (newalph > 1f) ? 1f : newalph;
                    }
                    break;
                case SparkleState.Ing:
                    if (lightSprite.alpha <= 0f) {
                        eSparkleState = SparkleState.End;
                    } else {
                        float newalph = lightSprite.alpha - Time.deltaTime * 3f;
                        lightSprite.alpha = (newalph < 0f) ? 0 : newalph;
                    }
                    break;
                case SparkleState.End:
                    isSparkle = false;
                    lightSprite.alpha = 0.0f;
                    break;
            }
        }
    }

    public void ShowEnemyWarning() {
        enemyWarning.SetActive(true);
        // Calling again while the warning shows restarts the full countdown rather than adding to
        // it.
        enemyWarningTime = enemyWarningTimeMax;
    }

    private void EnemyWarningUpdate() {
        // Only a positive timer counts down, so the object is hidden once, on the frame the timer
        // reaches or passes zero.
        if (enemyWarningTime > 0) {
            enemyWarningTime -= Time.deltaTime;
            if (enemyWarningTime <= 0) {
                enemyWarning.SetActive(false);
            }
        }
    }

    void Update() {
        EnemyWarningUpdate();
        SparkleUpdate();
    }

    public void SetActive(bool active) {
        gameObject.SetActive(active);
    }
}
