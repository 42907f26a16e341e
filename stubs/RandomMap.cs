// Stand-in for the game's random-map script host, which is not on these machines and is not rebuilt.
// It holds the quest settings that the host sets before it calls the map, and records in Log what the map asks of the game.
using System.Collections.Generic;

public enum TechStatus
{
    TECH_OBTAINABLE,
    TECH_ACTIVE
}

public class Class
{
    public Class(string name)
    {
    }
}

public class TerrainData
{
}

public enum TerrainPickerRegionType
{
}

public class AnimalCollective
{
}

public abstract class RandomMap
{
    public bool _isMapCoop;
    public bool _bIsRepeat;
    public bool _bIsElite;
    public bool _bIsLegendary;
    public string region = "";
    public int _mainPlayerId = 1;
    public int _coopPlayerId = 2;
    public Dictionary<int, string> PlayerCivs = new Dictionary<int, string>();
    public List<string> Log = new List<string>();

    public abstract void Generate();

    public void Info(string text)
    {
        Log.Add("Info: " + text);
    }

    public void CommonMapSetup(bool repeat, bool elite, bool legendary)
    {
        Log.Add("CommonMapSetup: repeat:[" + repeat + "], elite:[" + elite + "], legendary:[" + legendary + "]");
    }

    public string GetPlayerCiv(int playerId)
    {
        return PlayerCivs.TryGetValue(playerId, out string civ) ? civ : "";
    }

    public void CreateTrigger(string name, bool active, bool runImmediately)
    {
        Log.Add("Trigger: " + name);
    }

    public void TriggerEffect_SetTechStatus(int playerId, int techId, int status)
    {
        Log.Add("  SetTechStatus: player:[" + playerId + "], tech:[" + techId + "], status:[" + (TechStatus)status + "]");
    }
}
