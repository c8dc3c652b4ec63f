// The start example: does Unity's part and no more. It creates the start object as the first scene
// would, runs the stand-in engine's loop until Application.Quit or the frame count given on the
// command line, then prints the saved player. The saves are kept in playerprefs.json here.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int maxFrames = args.Length > 0 ? int.Parse(args[0]) : 300;
		PlayerPrefs.FilePath = Path.Combine(Directory.GetCurrentDirectory(), "playerprefs.json");
		bool hadSaves = File.Exists(PlayerPrefs.FilePath);

		new GameObject("MyApplication").AddComponent<MyApplication>();
		int frames = Engine.Run(maxFrames);

		CharacterMgr player = CharacterMgr.instance;
		Console.WriteLine("frames " + frames + (Engine.QuitRequested ? " (quit)" : "")
			+ ", saves " + (hadSaves ? "loaded" : "new") + " (" + PlayerPrefs.FilePath + ")"
			+ ": gold " + player.GetGoldNum() + ", diamonds " + player.GetDiamondNum()
			+ ", character " + player.GetCharacterId() + "_" + player.GetBehaviourId()
			+ ", sign-in day " + SignInMng.Instance.TodaySignIn
			+ " (dated " + new DateTime(long.Parse(DataSave.GetString(SignInMng.SIGNIN_LASTDATE, "0"))) + ")");
		return Engine.Exceptions.Count == 0 ? 0 : 1;
	}
}
