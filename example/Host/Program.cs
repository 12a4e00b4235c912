/*
 * Starts the game on the example host and reads its commands from standard input, one a line:
 *   click NAME | hold NAME FRAMES | touch NAME X Y PHASE | key KEYCODE [FRAMES] | mouse X Y | click
 *   tilt X Y Z | release | send OBJECT MESSAGE [ARG] | wait FRAMES | show | quit
 * `--touch` starts it as a touch device (GameManager.isPc false, Android). Progress is kept in
 * game.prefs in the working folder.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		GameHost host = new GameHost("game.prefs", Array.IndexOf(args, "--touch") >= 0);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			Console.Write(host.Run(line));
			host.Frames(1);
		}
	}
}
