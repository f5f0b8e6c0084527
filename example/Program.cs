// The game's start: boots the host in MainPage and runs the commands read from standard input
// until it ends or the game quits.
using System;
using UnityEngine;

Host.Boot ();
string line;
while (!Application.isQuitting && (line = Console.ReadLine ()) != null) {
	if (line.Trim () != "") {
		Host.Run (line.Trim ());
	}
}
