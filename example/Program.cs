// The host's part for the title level: builds it as the scripts need it, registers that builder for
// LoadLevel("title") and runs frames at real speed. Commands on standard input, one a line:
//   click X Y | type TEXT | press KEY | run N
// After each it prints the loaded level, the new log lines and the last frame's screen. Other levels
// load empty, as their scenes aren't written. Quit ends it.
using System;
using System.Linq;
using System.Threading;
using StandIn;
using UnityEngine;

static class Program
{
	static void BuildTitle()
	{
		var main = new GameObject("main");
		var title = main.Add<gui_title>();
		(title.xposi, title.yposi, title.xsize, title.ysize) = (280, 200, 470, 320);
		main.Add<gui_ranking>().enabled = false;
		main.Add<php>();
	}

	static void Run(int frames)
	{
		for (int i = 0; i < frames && !Host.QuitAsked; i++)
		{
			Host.Frames(1);
			Thread.Sleep(1000 / 60);
		}
	}

	static void Main()
	{
		Host.Reset();
		Host.OnLevel("title", BuildTitle);
		Application.LoadLevel("title");
		Run(1);
		int shown = 0;
		for (string line; !Host.QuitAsked && (line = Console.ReadLine()) != null;)
		{
			var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string arg = words.Length > 1 ? words[1] : "";
			switch (words[0])
			{
				case "click":
					var xy = arg.Split(' ').Select(float.Parse).ToArray();
					Host.Click(xy[0], xy[1]);
					break;
				case "type": Host.Type(arg); break;
				case "press": Host.Press(arg); break;
				case "run": Run(int.Parse(arg) - 1); break;
				default: Console.WriteLine("commands: click X Y | type TEXT | press KEY | run N"); continue;
			}
			Run(1);
			Console.WriteLine($"== level {Application.loadedLevelName}");
			foreach (var entry in Host.Log.Skip(shown)) Console.WriteLine($"log: {entry}");
			shown = Host.Log.Count;
			Console.Write(Host.Screen());
		}
	}
}
