// The start: a console program that plays Unity's part for the game's scripts. It registers the
// scenes, opens MainMenu and runs the commands on standard input until its end (see README.md).
using System;

namespace Host
{
	static class Program
	{
		static void Main ()
		{
			Scenes.Register ();
			Commands.Run ("load MainMenu");
			string line;
			while ((line = Console.ReadLine ()) != null) {
				try {
					Commands.Run (line);
				} catch (FormatException) {
					Console.WriteLine ("not a number: " + line);
				} catch (ArgumentException) {
					Console.WriteLine ("unknown key: " + line);
				}
			}
		}
	}
}
