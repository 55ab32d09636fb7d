// dotnet run --project play [--seed N]: commands on standard input, one a line, until quit.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int seed = 0;
		for (int i = 0; i + 1 < args.Length; i++) if (args[i] == "--seed") seed = int.Parse(args[i + 1]);
		Host.Start(seed);
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Console.Write(Host.Run(line));
		Engine.Reset();
		return 0;
	}
}
