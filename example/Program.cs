/*
 * Builds a map from command-line arguments and prints its log; the first argument is the main
 * player's civ.
 */
using System;

var map = new RMScript();
map.PlayerCivs[map._mainPlayerId] = args[0];
for (int i = 1; i < args.Length; i++)
{
    switch (args[i])
    {
        case "repeat":
            map._bIsRepeat = true;
            break;
        case "elite":
            map._bIsElite = true;
            break;
        case "legendary":
            map._bIsLegendary = true;
            break;
        case string arg when arg.StartsWith("region="):
            map.region = arg.Substring("region=".Length);
            break;
        // An unmatched second argument makes the map co-op with that civ; unmatched ones further
        // on are ignored.
        case string arg when i == 1:
            map._isMapCoop = true;
            map.PlayerCivs[map._coopPlayerId] = arg;
            break;
    }
}
map.Generate();
foreach (string line in map.Log)
{
    Console.WriteLine(line);
}
