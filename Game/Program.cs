// Starts the game at Splash and reads the host's commands from standard input, one a line.
using System;
using UnityEngine;

// This loop stops at the end of input or once Quit has been called.
Host.Load ("Splash");
for (string line; !Application.quit && (line = Console.ReadLine ()) != null;)
    Host.Run (line);
if (Application.quit) Console.WriteLine ("quit");
