// The example: starts the game at the menu and plays it from commands on standard input, one a line,
// until the input ends or the game quits (see README).
var host = new Host();
string line;
while (!UnityEngine.Engine.QuitRequested && (line = System.Console.ReadLine()) != null) host.Run(line);
