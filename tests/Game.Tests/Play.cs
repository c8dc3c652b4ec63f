using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// What the tests do as the player would: clicks, the texts shown, the pop-up's buttons, and a
/// run launched as the select screen launches it.
/// </summary>
static class Play
{
	public static void Click(GameObject button)
	{
		UIEventListener.Get(button).onClick(button);
	}

	public static void Click(Component root, string path)
	{
		Click(Find(root, path));
	}

	public static GameObject Find(Component root, string path)
	{
		return root.transform.FindChild(path).gameObject;
	}

	public static string Text(Component root, string path)
	{
		return Find(root, path).GetComponent<UILabel>().text;
	}

	public static bool Shown(MonoBehaviour panel)
	{
		return panel.gameObject.activeInHierarchy;
	}

	public static string TipText()
	{
		return Text(NGUITip.i, "center/content");
	}

	/// <summary>
	/// The pop-up's text, then one of its buttons pressed: "btnLeft" (confirm), "btnMiddle",
	/// "btnRight" (cancel) or "close".
	/// </summary>
	public static string TipPress(string button)
	{
		Assert.True(NGUITip.i.IsAct);
		string content = TipText();
		Click(NGUITip.i, "center/" + button);
		return content;
	}

	public static string ToastText()
	{
		return Text(Scene.Get<Toast>(), "center/Label");
	}

	/// <summary>
	/// The last sign-in (of the given day of the cycle) moved the given number of days back, as if
	/// that time had passed.
	/// </summary>
	public static void LastSignIn(int days, int day)
	{
		PlayerPrefs.SetString(SignInMng.SIGNIN_LASTDATE, DateTime.Now.AddDays(days).Ticks.ToString());
		PlayerPrefs.SetInt(SignInMng.SIGNIN_LASTDAY, day);
	}

	/// <summary>
	/// A fresh game on the start screen, past every tutorial unless it is the first run. The start
	/// screen hides the running and death screens before their Start (which wires each and hides
	/// it) has run; in the game scene it has, so they are shown once to start.
	/// </summary>
	public static void StartForARun(bool firstRun = false)
	{
		GameTest.Start();
		if (!firstRun) {
			DataSave.SetInt("needGuide", 1);
			DataSave.SetInt("needMIBMGuide", 1);
			DataSave.SetInt("needMIBMTransGuide", 1);
			DataSave.Save();
			GameTest.Restart();
		}
		UIController.instance.hGameRunningCtr.gameObject.SetActive(true);
		UIController.instance.hDeathController.gameObject.SetActive(true);
		GameTest.Frames(1);
	}

	/// <summary>
	/// Launches as the select screen's start does and runs frames until the run has begun.
	/// </summary>
	public static void Launch()
	{
		InGameScriptCS.instance.launchGame();
		for (int i = 0; i < 300 && !InGameScriptCS.instance.isGameStart(); i++) {
			GameTest.Frames(1);
		}
		Assert.True(InGameScriptCS.instance.isGameStart());
	}

	public static void RunTo(float x)
	{
		for (int i = 0; i < 5000 && ControllerScriptCS.instance.transform.position.x < x; i++) {
			GameTest.Frames(1);
		}
	}

	/// <summary>
	/// An element prefab as the game scene's generator holds it: inactive like an asset (so it
	/// does not run itself), with its pool key as ElementTypeScript.type.
	/// </summary>
	public static GameObject Element(ElementsGeneratorCS.AllType type, params Type[] components)
	{
		GameObject go = new GameObject(type.ToString());
		go.SetActive(false);
		ElementTypeScript element = go.AddComponent<ElementTypeScript>();
		element.type = type;
		element.AllCollider = new GameObject[0];
		element.flyHide = new GameObject[0];
		foreach (Type t in components) {
			go.AddComponent(t);
		}
		return go;
	}

	/// <summary>
	/// The generator's Inspector prefabs, which Scene leaves empty; its pools, made in its Start,
	/// are made again from them.
	/// </summary>
	public static void Elements(params GameObject[] prefabs)
	{
		ElementsGeneratorCS generator = Scene.Get<ElementsGeneratorCS>();
		generator.elementPrefabs = prefabs;
		typeof(ElementsGeneratorCS).GetField("elementPoolDic", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(generator, null);
	}

	public static List<Transform> Active(Transform parent)
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in parent) {
			if (t.gameObject.activeSelf) {
				list.Add(t);
			}
		}
		return list;
	}

	/// <summary>
	/// A contact with the player, as its collider reports it.
	/// </summary>
	public static void HitPlayer(Collision contact)
	{
		ScriptManager.getInstance().hPlayerColliderScript.SendMessage("OnCollisionEnter", contact);
	}

	public static GameObject Hud(string path)
	{
		return Find(UIController.instance.hGameRunningCtr, path);
	}
}
