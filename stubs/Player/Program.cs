// Stand-in for the host program (the engine's player): reads typed commands and prints the screen as text.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Player
{
	static class Program
	{
		static int Main (string[] args)
		{
			TextReader input = args.Length == 1 ? File.OpenText (args [0]) : Console.In;
			Game.Launch ();
			string line;
			while ((line = input.ReadLine ()) != null) {
				string[] words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0)
					continue;
				string argument = words.Length > 1 ? words [1].Trim () : null;
				float seconds;
				if (words [0] == "wait" && float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
					Game.Wait (seconds);
				else if (words [0] == "tap" && argument == null)
					Game.Tap ();
				else if (words [0] == "tap") {
					if (!Game.Tap (argument))
						Console.Error.WriteLine ("no live object tagged " + argument);
				} else if (words [0] == "level" && argument != null) {
					if (!Game.Level (argument))
						Console.Error.WriteLine ("no level named " + argument);
				} else if (line.Trim () == "show")
					Console.Write (Game.Show ());
				else if (line.Trim () == "prefs")
					Console.Write (Game.Prefs ());
				else
					Console.Error.WriteLine ("unknown command: " + line.Trim ());
			}
			Game.Quit ();
			return 0;
		}
	}
}
