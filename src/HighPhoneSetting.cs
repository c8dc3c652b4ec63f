/*
 * At start, activates one of two object sets based on iTools.isHighPhone(): HighObj when it
 * returns true, and LowObj otherwise, while the other set is deactivated.
 */
using UnityEngine;

public class HighPhoneSetting : MonoBehaviour {
	public GameObject[] HighObj;
	public GameObject[] LowObj;

	void Start () {
		if(iTools.isHighPhone())
		{
			setHighActive(true);
			setLowActive(false);
		}
		else
		{
			setHighActive(false);
			setLowActive(true);
		}
	}

	void setHighActive(bool _active)
	{
		for(int i=0;i < HighObj.Length;i++)
		{
			// Empty array slots are skipped, so unfilled inspector entries don't throw.
			if(HighObj[i] != null)
				HighObj[i].SetActive(_active);
		}
	}

	void setLowActive(bool _active)
	{
		for(int i=0;i < LowObj.Length;i++)
		{
			if(LowObj[i] != null)
				LowObj[i].SetActive(_active);
		}
	}
}
