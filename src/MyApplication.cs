using UnityEngine;

/// <summary>
/// The start class. It lives across scene loads, sets the game going once in the order the
/// managers need, and restarts the game scene with the saves kept.
/// </summary>
public class MyApplication : MonoBehaviour
{
	public static MyApplication i;

	/// <summary>
	/// Set before a restart; the start screen reads and clears it, then presses Start itself.
	/// </summary>
	public bool ImmediateGame { get; set; }

	void Awake()
	{
		i = this;
		DontDestroyOnLoad(gameObject);

		// Text first: the shop's item names and every panel read it.
		LangMgr.instance.Init();
		// The roster's behaviour and level tables, which CharacterMgr picks the saved character
		// from.
		PlayerDataMgr.LoadPropertyTable();
		// The saved player (character, gold, diamonds, props); this also starts CharacterFreeTrial.
		CharacterMgr.instance.Init();
		// The sign-in days are built on first use from the free trial state, so only now.
		SignInMng.Instance.UpdateSignInDate();
	}

	/// <summary>
	/// Reloads the game scene to its start screen.
	/// </summary>
	public void RestartToStart()
	{
		ImmediateGame = false;
		Application.LoadLevel(Application.loadedLevelName);
	}

	/// <summary>
	/// Reloads the game scene; the start screen then goes straight on to character select.
	/// </summary>
	public void RestartToSelect()
	{
		ImmediateGame = true;
		Application.LoadLevel(Application.loadedLevelName);
	}
}
