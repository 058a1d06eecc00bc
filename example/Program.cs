// Plays the engine's part: the start. Loads scene 0 and reads commands from standard input until
// quit, the end of input or the game's own Application.Quit (see README.md for the commands).
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Game.Start(null);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Game.Run(line);
		}
		if (Engine.QuitRequested)
		{
			Console.WriteLine("the game quit");
		}
	}
}
