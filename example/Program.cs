using System;
using UnityEngine;

// The start: loads the menu, plays the commands read from standard input, then quits.
Scenes.Register();
EngineRunner.Load(0);
string line;
while ((line = Console.ReadLine()) != null)
{
    Commands.Run(line);
}
EngineRunner.Quit();
