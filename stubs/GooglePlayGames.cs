// Stand-in for the Google Play Games plug-in: the types that the fragments in src/ name, as types
// only (no job calls them). A Namespace type only gives its namespace a type, for a using line.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { Success }
    public enum ResponseStatus { Success }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby { public static class Namespace { } }
namespace GooglePlayGames.BasicApi.SavedGame { public static class Namespace { } }
namespace GooglePlayGames.BasicApi.Video { public static class Namespace { } }
namespace GooglePlayGames.OurUtils { public static class Namespace { } }
namespace Google.Developers { public static class Namespace { } }

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public interface PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
