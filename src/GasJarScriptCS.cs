/*
 * Drives a gas jar hazard through a state machine once the game has started. The jar waits in a
 * raised position, then drops and spins when the player gets close, then explodes and leaves fire
 * burning. Start stores the jar's resting local position, and enabling the object restarts it from
 * the waiting state.
 */
using UnityEngine;

public class GasJarScriptCS : MonoBehaviour
{
    public Transform TGasJar;
    public GameObject TFire;
    public GameObject TBomb;
	
	
	private Transform TPlayer;
	
	
	float TGasJarYMax = 8F;

    public SoundManagerCS.SoundType soundType;
	
	
	Vector3 TGasJarDefault;
	float TGasJarYCurrent;


    enum EGasJarState
    {
        eWait,
        eDown,
        eBomb,
        eCatchOnFire
    }
    EGasJarState eGasJarState;
	
	// Use this for initialization
	void Start () {
		
		// This position is captured before any state moves the jar, so it is the resting point
		// that all offsets are added to.
		TGasJarDefault = TGasJar.localPosition;
		TPlayer = GameObject.Find("Player").transform;
        init();
	}
	
	// Update is called once per frame
	void Update () {
		
        if (!ScriptManager.getInstance().hInGameScript.isGameStart())
        {
            return;
        }
        switch (eGasJarState)
        {
            case EGasJarState.eWait:
                TGasJar.localPosition = TGasJarDefault + new Vector3(0, TGasJarYMax, TGasJarYMax);
                TGasJarYCurrent = TGasJarYMax;
                TFire.SetActive(false);
                TBomb.SetActive(false);
                TGasJar.gameObject.SetActive(true);
                // The trigger gap scales with speed. At a walk speed of 20, the jar starts falling
                // when the player is 40 units or less behind it on x.
                if (transform.position.x - TPlayer.position.x <= ControllerScriptCS.instance.fCurrentWalkSpeed * 2)
                {
                    eGasJarState = EGasJarState.eDown;
                }
                break;
            case EGasJarState.eDown:
                if (TGasJarYCurrent > 0)
                {
                    // The jar falls 10 units a second in both y and z, so from 8 it reaches 0 in
                    // about 0.8 seconds. y is clamped at 0, but z may end slightly negative.
                    TGasJarYCurrent -= Time.deltaTime * 10;
                    TGasJar.localPosition = TGasJarDefault + new Vector3(0, TGasJarYCurrent < 0 ? 0 : TGasJarYCurrent, TGasJarYCurrent);
                    TGasJar.localEulerAngles += new Vector3(Time.deltaTime * 100, Time.deltaTime * 50, Time.deltaTime * 50);
                }
                else
                {
                    eGasJarState = EGasJarState.eBomb;
                }
                break;
            case EGasJarState.eBomb:
                {
                    // eBomb lasts one frame: the explosion shows, the jar hides and the sound
                    // plays once before fire takes over.
                    eGasJarState = EGasJarState.eCatchOnFire;
                    TBomb.SetActive(true);
                    TGasJar.gameObject.SetActive(false);
                    SoundManagerCS.Instence().playSound(soundType);
                    break;
                }
            case EGasJarState.eCatchOnFire:
                {
                    // Fire is set active every frame from here on, until the object is re-enabled.
                    TFire.SetActive(true);
                    break;
                }
        }
    }

    void OnDisable()
    { 
    }

    void OnEnable()
    {
        init();
    }


    void init()
    {
        eGasJarState = EGasJarState.eWait;
    }
}
