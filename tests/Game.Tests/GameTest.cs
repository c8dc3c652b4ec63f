using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the first scene would, on a fresh stand-in engine and a fresh save file:
/// every static of the game's classes goes back to its first value, then MyApplication comes alive.
/// </summary>
static class GameTest
{
	public static string SaveFile;

	public static void Start(bool keepSaves = false)
	{
		Engine.Reset();
		// A scene load (MyApplication.RestartTo*) builds the scene again; statics and MyApplication stay.
		Engine.LevelLoader = level => Scene.Build();
		ResetStatics(typeof(MyApplication).Assembly);
		if (!keepSaves) {
			SaveFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");
		}
		PlayerPrefs.FilePath = SaveFile;
		new GameObject("MyApplication").AddComponent<MyApplication>();
		Scene.Build();
		Engine.Step();
	}

	/// <summary>
	/// A new process, as far as the game can tell: the statics are reset and the save file stays.
	/// </summary>
	public static void Restart()
	{
		PlayerPrefs.Save();
		Start(true);
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++) {
			Engine.Step();
		}
	}

	/// <summary>
	/// The scene load the game asked for (MyApplication.RestartTo*), at the end of the next frame,
	/// and the new scene's first frame.
	/// </summary>
	public static void LoadLevel()
	{
		Frames(2);
	}

	public static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	static List<KeyValuePair<FieldInfo, object>> firstValues;

	/// <summary>
	/// The first values are taken as the test assembly loads, before any test makes a table or
	/// manager that a later test would otherwise get back changed (MissionMng overlays its table).
	/// </summary>
	[ModuleInitializer]
	internal static void TakeFirstValues()
	{
		ResetStatics(typeof(MyApplication).Assembly);
	}

	/// <summary>
	/// Every static field of the game's classes back to the value it had after its type was first
	/// set up.
	/// </summary>
	static void ResetStatics(Assembly assembly)
	{
		if (firstValues == null) {
			firstValues = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type t in assembly.GetTypes()) {
				if (t.IsGenericTypeDefinition) {
					continue;
				}
				RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!f.IsLiteral && !f.IsInitOnly) {
						firstValues.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> first in firstValues) {
			first.Key.SetValue(null, first.Value);
		}
	}
}
