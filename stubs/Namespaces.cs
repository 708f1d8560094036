// Stand-ins for what src/ only names: the Play Games and Firebase namespaces it names in `using`,
// empty as nothing in them is called, and the Play Games types that the Gms files name, declared
// with no members as nothing calls them.
namespace GooglePlayGames { }
namespace GooglePlayGames.BasicApi { }
namespace GooglePlayGames.Native { }
namespace Firebase { }
namespace Firebase.RemoteConfig { }

namespace Com.Google.Android.Gms.Common.Api {
	public class Status { }

	public class PendingResult<R> { }

	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats {
	public class Stats_LoadPlayerStatsResultObject { }
}
