/*
 * Manages a pooled level element as the player runs toward and past it. Its children stay hidden
 * until the player is within 100 units on x, and then they show. StartToFlySky can launch the
 * element into a spinning flight that returns it to the pool once it is far enough away. Otherwise
 * it returns to the pool once the player is 100 units past it on x. Returning restores each
 * child's active state recorded in Awake and hands the transform to the ElementsGeneratorCS pool
 * keyed by the element type.
 */
using UnityEngine;

public class ElementTypeScript : MonoBehaviour
{
    public ElementsGeneratorCS.AllType type;

    InGameScriptCS hInGameScriptCS;
    ElementsGeneratorCS elementsGenerator;
    Transform tPlayer;
    Vector3 v3DistanceVector;

    bool flyToSky;

    public bool isMissFly = false;
    int flyToSkyZ;

    public bool isMirror = false;
    
	public bool isAllowFly = true;
    
    Transform[] childList;
	bool[] childActiveList;

    enum EChildState
    {
        eInit,
        eShow,
        eHide
    }

    bool isShowChild = false;

    EChildState eChildState;

    float showDistance = 100f;
    float hideSqrDistance = 8000f;

    public GameObject[] AllCollider;
    public GameObject[] flyHide;

    void Awake()
    { 
        // Children and their starting active flags are captured once, so PushToPool can put them
        // back before the instance is reused.
        childList = new Transform[transform.childCount];
		childActiveList = new bool[transform.childCount];
        for (int i = 0; i < childList.Length; i++)
        {
            childList[i] = transform.GetChild(i);
            childActiveList[i] = childList[i].gameObject.activeSelf;
        }


    }

    // Use this for initialization
    void Start()
    {
        tPlayer = ScriptManager.getInstance().tPlayer;
        hInGameScriptCS = ScriptManager.getInstance().hInGameScript;
        elementsGenerator = ScriptManager.getInstance().hElementsGenerator;
        
    }



    public void init()
    {
        flyToSky = false;
        // Reads the player from ScriptManager directly because OnEnable runs before Start on the
        // first activation, when tPlayer is still unset.
        v3DistanceVector = transform.position - ScriptManager.getInstance().tPlayer.position;
        for (int i = 0; i < childList.Length; i++)
        {
            childList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < AllCollider.Length; i++)
        {
            AllCollider[i].SetActive(true);
        }
        // eInit makes the first Update switch to eHide, so the show check starts one frame after
        // enabling.
        eChildState = EChildState.eInit;
    }

    void Update()
    {
        v3DistanceVector = transform.position - tPlayer.position;
        switch (eChildState)
        {
            case EChildState.eInit:
                {
                    eChildState = EChildState.eHide;
                    break;
                }
            case EChildState.eShow:
                {
                    // While flying it moves right, up and sideways each frame. hideSqrDistance is
                    // compared with sqrMagnitude, so 8000 means about 89 units.
                    if (flyToSky)
                    {
                        transform.position += new Vector3(Time.deltaTime * 150, Time.deltaTime * 60, flyToSkyZ * Time.deltaTime * 3);
                        transform.localEulerAngles += new Vector3(2f, 0, 2f);
                        v3DistanceVector = transform.position - tPlayer.position;
                        if (v3DistanceVector.sqrMagnitude > hideSqrDistance)
                        {
                            PushToPool();
                        }
                        // Returning here skips the passed-by check below while the element is
                        // flying.
                        return;
                    }
                    break;
                }
            case EChildState.eHide:
                {
                    // For example, an element at x 250 shows its children once the player moves
                    // beyond x 150.
                    if (v3DistanceVector.x < showDistance)
                    {
                        for (int i = 0; i < childList.Length; i++)
                        {
							childList[i].gameObject.SetActive(true);
                        }
                        eChildState = EChildState.eShow;
                    }
                    break;
                }
        }

         // The signed x gap drops below -100 once the player is more than 100 units ahead. For
         // example, an element at x 50 is recycled when the player is beyond x 150.
         if (v3DistanceVector.x < -(100f))
         {
             PushToPool();
         }


        
    }


    public void PushToPool()
    {
        // Without a generator there is no pool to return to, so the object is only deactivated.
        if (elementsGenerator == null)
        {
            gameObject.SetActive(false);
            return;
        }

        for (int i = 0; i < childList.Length; i++)
        {
            childList[i].gameObject.SetActive(childActiveList[i]);
        }
        // The pool key is the numeric value of the type, written as text.
        string key = ((int)type).ToString();
        PrefabPool hPool = elementsGenerator.GetElementPoolByKey(key);
        hPool.RecyclePrefabInstance(transform);

        // Key pickups are also tracked in the generator's transport key list, and recycling takes
        // them off it.
        if (type == ElementsGeneratorCS.AllType.PowerUp_Key)
        {
			elementsGenerator.GetTransportKeyList().Remove(transform);
        }
    }

    void OnEnable()
    {
        init();
    }



    public bool StartToFlySky(bool isSound = false)
    {
        // isMissFly reports success without launching, while a false isAllowFly reports failure.
        if (isMissFly)
            return true;

        if (!isAllowFly)
        {
            return false;
        }

        if (isSound)
        {
            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Obtacle_Fly);
        }

        flyToSky = true;
        // flyToSkyZ scales the sideways drift in Update and is iTools.random(3) shifted down by
        // one.
        flyToSkyZ = iTools.random(3) - 1;

        // The flight starts 10 units ahead of and above the player, not from where the element
        // stood.
        transform.position = GameFind.instance.tPlayer.position + new Vector3(10, 10, 0);

        if (flyHide != null)
        {
            for (int i = 0; i < flyHide.Length; ++i)
            {
                flyHide[i].SetActive(false);
            }
        }

        return true;
    }

}
