/*
 * Drives RMScript through a helper that sets quest flags, region "Aegean" and the civs of players
 * 1 and 2, then checks lines of the returned Log.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MapTests
{
    static List<string> Generate(string mainCiv, string coopCiv, bool repeat, bool elite, bool legendary)
    {
        // A map is co-op exactly when a co-op civ is given; an empty string still lands in
        // PlayerCivs[2].
        var map = new RMScript { _isMapCoop = coopCiv != "", _bIsRepeat = repeat, _bIsElite = elite, _bIsLegendary = legendary, region = "Aegean" };
        map.PlayerCivs[1] = mainCiv;
        map.PlayerCivs[2] = coopCiv;
        map.Generate();
        return map.Log;
    }

    [Fact]
    public void ReportsMapSettingsWithCoopPlayerOnlyOnCoopMaps()
    {
        // The settings report is the first log line, and CoopPlayerID appears only on co-op maps.
        Assert.Equal("Info: MAP SETTINGS: bIsREPEAT:[True], bIsELITE:[False], bIsLEGENDARY:[True], region:[Aegean], MainPlayerID:[1], CoopPlayerID:[2]",
                     Generate("Celtic", "Norse", true, false, true)[0]);
        Assert.Equal("Info: MAP SETTINGS: bIsREPEAT:[False], bIsELITE:[True], bIsLEGENDARY:[False], region:[Aegean], MainPlayerID:[1]",
                     Generate("Celtic", "", false, true, false)[0]);
    }

    [Fact]
    public void CommonMapSetupGetsTheQuestFlags()
    {
        Assert.Contains("CommonMapSetup: repeat:[True], elite:[False], legendary:[True]", Generate("Greek", "", true, false, true));
    }

    [Theory]
    [InlineData("Greek", new[] { 1 })]
    [InlineData("Celtic", new[] { 774 })]
    [InlineData("Persian", new[] { 831 })]
    [InlineData("Roman", new[] { 1918 })]
    [InlineData("Babylonian", new[] { 1483, 1501 })]
    [InlineData("Norse", new[] { 1574 })]
    [InlineData("Indian", new[] { 2366 })]
    [InlineData("Egyptian", new int[0])]
    public void SetPlayerAgeMakesTheCivAgeTechActiveForEachPlayer(string civ, int[] techs)
    {
        foreach (int player in new[] { 1, 2 })
        {
            // Egyptian is the partner because it activates no techs, so every SetTechStatus line
            // after the trigger belongs to the player under test.
            List<string> log = player == 1 ? Generate(civ, "Egyptian", false, false, false) : Generate("Egyptian", civ, false, false, false);
            Assert.Contains("Trigger: SetPlayerAge", log);
            // The whole tail after the trigger must match in order; for Babylonian as player 2
            // that is tech 1483 then 1501.
            Assert.Equal(techs.Select(tech => "  SetTechStatus: player:[" + player + "], tech:[" + tech + "], status:[TECH_ACTIVE]"),
                         log.SkipWhile(line => line != "Trigger: SetPlayerAge").Skip(1));
        }
    }
}
