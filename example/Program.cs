// Starts the game on the Lobby scene and plays the typed lines as frames: see README.md.
Host.Start();
for (string line; (line = System.Console.ReadLine()) != null;) Host.Line(line);
System.Console.Write(UnityEngine.Engine.Show());
