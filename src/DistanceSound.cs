/*
 * Plays one randomly chosen sound from a2DSound the first time the object named Player comes
 * closer than distance along the x axis alone; OnEnable rearms it, so each enable can play once
 * more.
 */
using UnityEngine;

public class DistanceSound : MonoBehaviour
{

    public SoundManagerCS.SoundType[] a2DSound;
	
	bool hasPlayed = false;   //不做一式播放
	
	Transform tPlayer;
	
	public float distance = 50f; //播放距离
	
	void Start ()
	{
		tPlayer = GameObject.Find("Player").transform ;
	}
	
	void Update ()
	{
		if( tPlayer )
			if( Mathf.Abs( tPlayer.position.x - transform.position.x ) < distance && hasPlayed == false && a2DSound.Length > 0)
			{
				hasPlayed = true;
				int index = iTools.random( a2DSound.Length - 1 );
				Debuger.Log("DistanceSound:   " + index );
				SoundManagerCS.Instence().playSound( a2DSound[index] );
			}
	}
	
	void OnEnable()
	{
		hasPlayed = false;
	}
}
