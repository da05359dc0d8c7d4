using System;
using UnityEngine;
using NewYearName;

// dotnet run --project example -- [--platform Android|IPhonePlayer] SCENE STEP...
int first = 0;
RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
if(args.Length > 1 && args[0] == "--platform"){
	platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[1]);
	first = 2;
}
if(args.Length <= first){
	Console.Error.WriteLine("usage: [--platform Android|IPhonePlayer] game|title|inter [STEP...]");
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
