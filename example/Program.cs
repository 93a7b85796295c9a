// The host's part: starts the player stand-in on the game, then feeds it commands from standard
// input or from the file named on the command line, one a line.
using System;
using System.IO;

TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
UnityEngine.Player.Start(typeof(View).Assembly);
string line;
while (!UnityEngine.Player.m_quit && (line = input.ReadLine()) != null)
	Console.Write(UnityEngine.Player.Command(line));
