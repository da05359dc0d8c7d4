/*
 * Reads option pairs while their first part starts with --, starts the named scene, then runs each
 * later argument as a Host step in order, echoing it first, and prints the final screen. An
 * unknown option is taken as the scene name. A step's ArgumentException ends the run with code 2,
 * as does a missing scene.
 */
using System;
using System.Globalization;
using UnityEngine;
using NewYearName;

// dotnet run --project example -- [--platform Android|IPhonePlayer] [--step SECONDS] SCENE STEP...
int first = 0;
RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
for(; args.Length > first + 1 && args[first].StartsWith("--"); first += 2){
	if(args[first] == "--platform") platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[first + 1]);
	else if(args[first] == "--step") Host.Stretch = float.Parse(args[first + 1], CultureInfo.InvariantCulture);
	else break;
}
if(args.Length <= first){
	Console.Error.WriteLine("usage: [--platform Android|IPhonePlayer] [--step SECONDS] game|title|inter [STEP...]");
	return 2;
}
Console.WriteLine("save: " + Application.persistentDataPath + "/PlayerPrefs.txt");
Host.Start(args[first], platform);
for(int i = first + 1; i < args.Length; i++){
	Console.WriteLine("> " + args[i]);
	try {
		Host.Step(args[i]);
	} catch(ArgumentException e){
		Console.Error.WriteLine(args[i] + ": " + e.Message);
		return 2;
	}
}
Host.Print(Console.Out);
return 0;
