/*
 * Decides whether a transport key may spawn and counts the keys the player holds, up to
 * MAX_KEYSNUM. The spawn chance comes from the Transport_key_Frequency table, which Awake reads
 * once into parallel distance and percent arrays, and OnEnable resets the count for a new run.
 * AddKeysNum handles collecting keys. ClearKeysNum spends them and blocks new keys until
 * ReShowAllKeys runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimateKeyMgr : MonoBehaviour
{
    public const int MAX_KEYSNUM = 4;
    public static AnimateKeyMgr instance;

    private bool isAbleCreate;
    private int keysNum;
    private ElementsGeneratorCS hElementsGenerator;
    private int[] distanceArray;
    private int[] frequencyArray;

    void Awake()
    {
        instance = this;

        isAbleCreate = true;

        string[] distances = dataManage.Instance("Transport_key_Frequency").getKeyArray();
        string[][] frequencys = dataManage.Instance("Transport_key_Frequency").getDataArray();

        distanceArray = new int[distances.Length];
        frequencyArray = new int[distanceArray.Length];

        // Slot 0 is forced to distance 0 and frequency 0, so positions below the first table
        // distance fall back to the last frequency.
        distanceArray[0] = 0;
        frequencyArray[0] = 0;

        for (int i = 1; i < distances.Length; i++)
        {
            distanceArray[i] = int.Parse(distances[i]);
            frequencyArray[i] = int.Parse(frequencys[0][i]);
        }
    }

    void OnEnable()
    {
        hElementsGenerator = ElementsGeneratorCS.instance;

        isAbleCreate = true;
        keysNum = 0;

        if (DataSave.HasKey("needGuide") && DataSave.GetInt("needGuide", 0) == 0)
        {
            keysNum = 0;
        }
    }

    public bool isKeyAbleCreate(float keyPosition)
    {
        if (keysNum >= MAX_KEYSNUM)
        {
            return false;
        }

        if (!AnimateTransMgr.i.CurrentTransIsNone())
        {
            return false;
        }

        int frequency = 0;
        for (int i = 0; i < distanceArray.Length - 1; i++)
        {
            // Brackets include their lower bound but not the upper one: with distances 0, 100, 300
            // and frequencies 0, 20, 40, position 150 picks 20, while 350 matches no bracket and
            // uses the last value, 40.
            if ((int)keyPosition >= distanceArray[i] && (int)keyPosition < distanceArray[i + 1])
            {
                frequency = frequencyArray[i];
                break;
            }
        }
        if (frequency == 0)
        {
            frequency = frequencyArray[frequencyArray.Length - 1];
        }

        int r = iTools.random(100);
        // The frequency is a percent chance, and isAbleCreate can still block a successful roll.
        return frequency >= r ? isAbleCreate : false;
    }

    public int AddKeysNum(int increaseNum)
    {
        keysNum += increaseNum;

        // Reaching the cap clamps the count and hides the keys still on the track.
        if (keysNum >= MAX_KEYSNUM)
        {
            HideAllKeys();
            keysNum = MAX_KEYSNUM;
        }

        BI.instance.add(BI.Event.GainOralLiquid, increaseNum);
        // Score is credited once per call, whatever increaseNum is.
        ScoreMng.Instance.GainOralLiquid(1);

        return keysNum;
    }

    public int ClearKeysNum()
    {
        ScoreMng.Instance.UseOralLiquid(keysNum);
        keysNum = 0;
        HideAllKeys();
        // Stays false until ReShowAllKeys runs while the count is below the cap.
        isAbleCreate = false;
        return keysNum;
    }

    public int GetKeysNum()
    {
        return keysNum;
    }

    public void HideAllKeys()
    {
        List<Transform> transportKeys = hElementsGenerator.GetTransportKeyList();
        for (int i = 0; i < transportKeys.Count; i++)
        {
            transportKeys[i].gameObject.SetActive(false);
        }
    }

    public void ReShowAllKeys()
    {
        if (keysNum >= MAX_KEYSNUM)
        {
            isAbleCreate = false;
            return;
        }

        isAbleCreate = true;

        List<Transform> transportKeys = hElementsGenerator.GetTransportKeyList();
        for (int i = 0; i < transportKeys.Count; i++)
        {
            transportKeys[i].gameObject.SetActive(true);
        }
    }
}
