using System;
using UnityEngine;

// Does the host's part: registers the scenes, loads the menu, then reads one command a line.
Sahneler.Kur();
Engine.Load(0);
string satir;
while ((satir = Console.ReadLine()) != null)
{
    var p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (p.Length == 2 && p[0] == "bekle" && float.TryParse(p[1], out var saniye))
        Engine.Run(saniye);
    else if (p.Length == 3 && p[0] == "tikla" && float.TryParse(p[1], out var x) && float.TryParse(p[2], out var y))
        Engine.Click(x, y);
    else if (p.Length == 1 && p[0] == "goster")
        Console.Write(Engine.Dump());
    else
        Console.WriteLine("bilinmeyen komut: " + satir);
}
