using System;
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

	public static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void ResetStatics(Assembly assembly)
	{
		foreach (Type t in assembly.GetTypes()) {
			if (t.IsGenericTypeDefinition) {
				continue;
			}
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (!f.IsLiteral && !f.IsInitOnly) {
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				}
			}
			if (t.TypeInitializer != null) {
				t.TypeInitializer.Invoke(null, null);
			}
		}
	}
}
