// Starts the game: the time-server stand-in, the scene, then one command a line from standard
// input until its end or "quit". Progress is kept in prefs.txt in the working directory.
using System;
using CodeStage.AntiCheat.ObscuredTypes;

ObscuredPrefs.FilePath = "prefs.txt";
var server = new TimeServer();
var scene = Scene.Build(server.Url);
scene.Start();
Console.WriteLine(scene.State()[0]);
for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
{
    scene.Run(line);
}
scene.Quit();
server.Stop();
