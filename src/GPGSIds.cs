/// <summary>
/// Groups string constants, one per achievement or leaderboard name, with every name and value
/// distinct. achievement_100000_pionts and achievement_100000_points are separate constants with
/// different values, so code referencing one does not pick up the other. Because each member is
/// const, its value is copied into the referencing code at compile time. Code in another assembly
/// therefore sees an edited value only after it is recompiled.
/// </summary>
public static class GPGSIds
{
    public const string achievement_60000_meters = "YOUR_ACHIEVEMENT_60000_METERS_ID";
    public const string achievement_20000_meters = "YOUR_ACHIEVEMENT_20000_METERS_ID";
    public const string achievement_100000_pionts = "YOUR_ACHIEVEMENT_100000_PIONTS_ID";
    public const string achievement_200000_meters = "YOUR_ACHIEVEMENT_200000_METERS_ID";
    public const string achievement_30000_meters = "YOUR_ACHIEVEMENT_30000_METERS_ID";
    public const string achievement_100000_points = "YOUR_ACHIEVEMENT_100000_POINTS_ID";
    public const string achievement_80000_meters = "YOUR_ACHIEVEMENT_80000_METERS_ID";
    public const string achievement_40000_meters = "YOUR_ACHIEVEMENT_40000_METERS_ID";
    public const string achievement_15000_meters = "YOUR_ACHIEVEMENT_15000_METERS_ID";
    public const string achievement_300_meters = "YOUR_ACHIEVEMENT_300_METERS_ID";
    public const string achievement_150000_meters = "YOUR_ACHIEVEMENT_150000_METERS_ID";
    public const string leaderboard_highest_points = "YOUR_LEADERBOARD_HIGHEST_POINTS_ID";
    public const string achievement_100000_meters = "YOUR_ACHIEVEMENT_100000_METERS_ID";
    public const string achievement_5000_meters = "YOUR_ACHIEVEMENT_5000_METERS_ID";
    public const string achievement_1000000_points = "YOUR_ACHIEVEMENT_1000000_POINTS_ID";
    public const string achievement_10000_meters = "YOUR_ACHIEVEMENT_10000_METERS_ID";
}
