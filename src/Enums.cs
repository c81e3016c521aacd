namespace scoreboard_2019
{
    /// <summary>
    /// Scoreboard events raised by the main window; the values avoid 5 and 6, which
    /// UpdateScoreboard handles as literal cases, and 0, which the timer passes for random facts.
    /// </summary>
    public enum EventName
    {
        Intro = 1,
        PitchingChange = 2,
        BellowPitchingChange = 3,
        StartingPitching = 4
    }

    /// <summary>
    /// Index into TempTeams: 0 is the visitor, 1 the home team.
    /// </summary>
    public enum EventType
    {
        VisitorTeam = 0,
        HomeTeam = 1
    }

    /// <summary>
    /// Statistic codes of SeasonClass.TeamLeader; code 12 (at-bats) has no name.
    /// </summary>
    public enum TeamLeader
    {
        HomerunLeaders = 1,
        RBILeaders = 2,
        SBLeaders = 3,
        DoublesLeaders = 4,
        TriplesLeaders = 5,
        BattingHitLeaders = 6,
        BattingAverageLeaders = 7,
        HitLeaders = 8,
        PitchingStarterLeaders = 9,
        PitchingRelieverLeaders = 10,
        SlugingPCTLeaders = 11,
        BattingWalkLeaders = 13,
        OBPLeaders = 14,
        HittingStreakLeaders = 15,
        StrikeoutLeaders = 16,
        RunsScoredLeaders = 17
    }

    /// <summary>
    /// Used as the NumberToReturn of SeasonClass.Leaders: the reliever standings print three players.
    /// </summary>
    public enum ArrayOf
    {
        Players = 3
    }

    /// <summary>
    /// Used as the Statistic of SeasonClass.Leaders: code 26 ranks relievers by 3 per save plus
    /// 2 per win, minus 2 per loss and per blown save.
    /// </summary>
    public enum PlayerSortOrder
    {
        RelieverofTheYearLeaders = 26
    }

    /// <summary>
    /// League codes of SeasonClass.Leaders: 1 is AL, 2 is NL.
    /// </summary>
    public enum Leagues
    {
        AmericanLeague = 1,
        NationalLeague = 2
    }
}
