/*
 * Sets up shared state and post-init steps for a random map: dictionaries for terrain and animals,
 * trigger index counters, eight-row tech ID tables whose rows line up by index, and per-tier
 * nugget stat arrays. PostInitSetup logs the map flags and runs CommonMapSetup with the repeat,
 * elite and legendary flags. It then reads the main and coop players' civ strings, creates the
 * SetPlayerAge trigger, and marks one or two tech IDs active for each player by civ. The IDs
 * chosen there also appear in m_TechData_Age and m_TechData_ChampionAge.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    Class playerGroupingClass = new Class("player Grouping");
    
    // TechTrees
    string m_PopupTextResourceBonus = "{61954}";
    int m_CurrentCTTriggerIndex = 1001;
    int m_CurrentCHTriggerIndex = 1001;

    int m_TechStatusActive = (int)TechStatus.TECH_ACTIVE;
    int m_TechStatusObtainable = (int)TechStatus.TECH_OBTAINABLE;

    /// <summary>
    /// Eight entries, one for each row of the three eight-row tables below, matched by index.
    /// </summary>
    int[] m_TechData_Start = new int[] {74,
                                        113,
                                        780,
                                        833,
                                        1916,
                                        1420,
                                        1576,
                                        2364
                                        };

    /// <summary>
    /// Eight rows by three columns, with row i pairing with m_TechData_Start[i]. For example, row 3
    /// is 830, 831, 832, and the Persian case in PostInitSetup activates 831, its middle column.
    /// </summary>
    int[,] m_TechData_Age = new int[,] {{0,       1,       2},
                                        {110,     111,     112},
                                        {773,     774,     775},
                                        {830,     831,     832},
                                        {1917,    1918,    1919},
                                        {1483,    1418,    1419},
                                        {1573,    1574,    1575},
                                        {2365,    2366,    2367}
                                        };

     /// <summary>
     /// Same shape as m_TechData_Age and equal to it in column 0 except in rows 2, 3 and 6, where
     /// 1777, 1757 and 1744 replace 773, 830 and 1573; row 1 is identical in both tables.
     /// </summary>
     int[,] m_TechData_ChampionAge = new int[,] {{0,       1498,    1179},
                                                {110,     111,     112},
                                                {1777,    1499,    1181},
                                                {1757,    1500,    1180},
                                                {1917,    1992,    1993},
                                                {1483,    1501,    1505},
                                                {1744,    1646,    1648},
                                                {2365,    2467,    2468}
                                                };

     // Necessary because the originally used constants get replaced via macro during XSC-Compile.
     // Those with id -1 will do not the the intended TechInfo-Change because they don't exist
     int[,] m_TechData_DummyAge = new int[,] {{-1, -1, -1},
                                                {442, 443, 444},
                                                {-1, -1, -1},
                                                {-1, -1, -1},
                                                {-1, -1, -1},
                                                {1484, -1, -1},
                                                {-1, -1, -1},
                                                {-1, -1, -1}};
    /// <summary>
    /// Starts at 1001 like m_CurrentCTTriggerIndex and m_CurrentCHTriggerIndex; none of the three
    /// changes in this file.
    /// </summary>
    int _gtCurrentTrackingIndex = 1001;

    private readonly string _gtPlayerTier = "GT_PlayerTier";
    /// <summary>
    /// With a start of 20, a maximum of 40 and 5 levels per tier, the span from start to maximum is
    /// 20 levels, or 4 tiers.
    /// </summary>
    private readonly int _gtMaxPlayerLevel = 40;
    private readonly int _gtStartingPlayerLevel = 20;
    private readonly int _gtLevelsPerTier = 5;
    /// <summary>
    /// The three nugget arrays each hold five values and line up by position, so index 3 pairs 450
    /// HP with 0.55 melee and 0.55 ranged DPS.
    /// </summary>
    private readonly float[] _gtNuggetHp = { 150, 180, 225, 450, 700 };
    private readonly float[] _gtNuggetMeleeDps = { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
    private readonly float[] _gtNuggetRangedDps = { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };

    void PostInitSetup()
    {
        // The two log lines differ only in that the coop branch also prints the coop player ID.
        if (_isMapCoop)
        {
            Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat + "], bIsELITE:[" + _bIsElite + "], bIsLEGENDARY:[" + _bIsLegendary 
                 + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId + "], CoopPlayerID:[" + _coopPlayerId + "]");
        }
        else
        {
            Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat + "], bIsELITE:[" + _bIsElite + "], bIsLEGENDARY:[" + _bIsLegendary 
                 + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId+ "]");
        }
        

        // map parameters
        CommonMapSetup(_bIsRepeat, _bIsElite, _bIsLegendary);
        string mainCiv = GetPlayerCiv(_mainPlayerId);
        // Read even when _isMapCoop is false, because the coop switch below runs in both modes.
        string coopCiv = GetPlayerCiv(_coopPlayerId);
        
        // Tech Trees
        CreateTrigger("SetPlayerAge", true, true);          // for setting player age

        // Each listed civ gets the middle-column ID of its m_TechData_Age row (Greek 1, Celtic
        // 774, Persian 831, Roman 1918, Norse 1574, Indian 2366). A civ string matching no case
        // activates nothing, and no case uses row 1 (110, 111, 112).
        switch (mainCiv)
        {
            case "Greek":
                TriggerEffect_SetTechStatus(_mainPlayerId, 1, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Celtic":
                TriggerEffect_SetTechStatus(_mainPlayerId, 774, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Persian":
                TriggerEffect_SetTechStatus(_mainPlayerId, 831, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Roman":
                TriggerEffect_SetTechStatus(_mainPlayerId, 1918, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Babylonian":
                // Babylonian takes two IDs: 1483, the column 0 value of row 5 in both tables, and
                // 1501, the ChampionAge middle column of that row.
                TriggerEffect_SetTechStatus(_mainPlayerId, 1483, (int)TechStatus.TECH_ACTIVE);
                TriggerEffect_SetTechStatus(_mainPlayerId, 1501, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Norse":
                TriggerEffect_SetTechStatus(_mainPlayerId, 1574, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Indian":
                TriggerEffect_SetTechStatus(_mainPlayerId, 2366, (int)TechStatus.TECH_ACTIVE);
                break;
        }

        // Mirrors the main-player switch for _coopPlayerId, so an edit to either switch needs a
        // matching edit in the other.
        switch (coopCiv)
        {
            case "Greek":
                TriggerEffect_SetTechStatus(_coopPlayerId, 1, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Celtic":
                TriggerEffect_SetTechStatus(_coopPlayerId, 774, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Persian":
                TriggerEffect_SetTechStatus(_coopPlayerId, 831, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Roman":
                TriggerEffect_SetTechStatus(_coopPlayerId, 1918, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Babylonian":
                TriggerEffect_SetTechStatus(_coopPlayerId, 1483, (int)TechStatus.TECH_ACTIVE);
                TriggerEffect_SetTechStatus(_coopPlayerId, 1501, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Norse":
                TriggerEffect_SetTechStatus(_coopPlayerId, 1574, (int)TechStatus.TECH_ACTIVE);
                break;
            case "Indian":
                TriggerEffect_SetTechStatus(_coopPlayerId, 2366, (int)TechStatus.TECH_ACTIVE);
                break;
        }
    }
}
