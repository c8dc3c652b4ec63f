using UnityEngine;

/// <summary>
/// Scene-wide registry of the run's components. Each field is taken from the scene's live objects
/// the first time it is asked for (and again after the scene that held it was unloaded), so no
/// component has to register itself. Outside a scene with a "Player" the player fields are null.
/// </summary>
public class ScriptManager
{
	private static ScriptManager instance;

	public ControllerScriptCS hControllerScript;
	public InGameScriptCS hInGameScript;
	public ElementsGeneratorCS hElementsGenerator;
	public PowerupsMainControllerCS hPowerupController;
	public AnimateTrigger hAnimateTrigger;
	public AnimateKeyMgr hAnimateKeyMgr;
	public CheckPointsMainCS hCheckPointsMain;
	public CameraViewController cameraViewController;
	public PlayerColliderScriptCS hPlayerColliderScript;
	/// <summary>
	/// The player's transform, the same object as GameFind.instance.tPlayer.
	/// </summary>
	public Transform tPlayer;
	/// <summary>
	/// Lengths of the current and next patch, kept up to date by CheckPointsMainCS.
	/// </summary>
	public PathLengthMgr hPathLengthMgr = PathLengthMgr.GetInstance();

	public static ScriptManager getInstance()
	{
		if (instance == null)
		{
			instance = new ScriptManager();
		}
		instance.FindScripts();
		return instance;
	}

	/// <summary>
	/// Fills each field that is unset or whose object was destroyed; a Unity null test is true for
	/// a destroyed component.
	/// </summary>
	private void FindScripts()
	{
		if (hControllerScript == null)
			hControllerScript = (ControllerScriptCS)Object.FindObjectOfType(typeof(ControllerScriptCS));
		if (hInGameScript == null)
			hInGameScript = (InGameScriptCS)Object.FindObjectOfType(typeof(InGameScriptCS));
		if (hElementsGenerator == null)
			hElementsGenerator = (ElementsGeneratorCS)Object.FindObjectOfType(typeof(ElementsGeneratorCS));
		if (hPowerupController == null)
			hPowerupController = (PowerupsMainControllerCS)Object.FindObjectOfType(typeof(PowerupsMainControllerCS));
		if (hAnimateTrigger == null)
			hAnimateTrigger = (AnimateTrigger)Object.FindObjectOfType(typeof(AnimateTrigger));
		if (hAnimateKeyMgr == null)
			hAnimateKeyMgr = (AnimateKeyMgr)Object.FindObjectOfType(typeof(AnimateKeyMgr));
		if (hCheckPointsMain == null)
			hCheckPointsMain = (CheckPointsMainCS)Object.FindObjectOfType(typeof(CheckPointsMainCS));
		if (cameraViewController == null)
			cameraViewController = (CameraViewController)Object.FindObjectOfType(typeof(CameraViewController));
		if (hPlayerColliderScript == null)
			hPlayerColliderScript = (PlayerColliderScriptCS)Object.FindObjectOfType(typeof(PlayerColliderScriptCS));

		tPlayer = hControllerScript != null ? hControllerScript.transform : null;
	}
}
