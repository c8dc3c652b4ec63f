using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the player's clips on the shown character model, and holds the obstacles' animations so
/// that they stop while the run is paused and go on when it resumes.
/// </summary>
public class AnimationMgr : MonoBehaviour
{
	public static AnimationMgr instance;

	[HideInInspector]
	public Animation aPlayer;					// 当前角色模型的动画

	private List<Animation> registeredList = new List<Animation>();
	private bool bPaused;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	void Update()
	{
		bool paused = InGameScriptCS.instance != null && InGameScriptCS.instance.isGamePaused();
		if (paused == bPaused)
		{
			return;
		}
		bPaused = paused;
		for (int i = 0; i < registeredList.Count; i++)
		{
			registeredList[i].enabled = !paused;
		}
	}

	public void PlayAnimationByName(string name)
	{
		if (aPlayer != null)
		{
			aPlayer.Play(name);
		}
	}

	public void RegisterAnimation(Animation animation)
	{
		if (!registeredList.Contains(animation))
		{
			registeredList.Add(animation);
		}
		animation.enabled = !bPaused;
	}

	public void UnRegisterAnimation(Animation animation)
	{
		registeredList.Remove(animation);
	}
}
