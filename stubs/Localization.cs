// Stand-in for NGUI's Localization: the game's key,value lines from Resources/Localization.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class Localization
{
    static readonly Dictionary<string, string> texts = File.ReadLines(AppContext.BaseDirectory + "Resources/Localization.txt")
        .Select(line => line.Split(',', 2)).ToDictionary(pair => pair[0], pair => pair[1]);

    public static string Get(string key) => texts.GetValueOrDefault(key, key);
}
