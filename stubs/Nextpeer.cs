// Stand-in for the Nextpeer tournament service: the members that the scripts call, and
// EndTournament, which ends the running tournament as the service does when its time is up.
using System;
using UnityEngine;

public enum NPRankingDisplayStyle { NPRankingDisplayStyleGameSpecific }
public enum NPNotificationPosition { NPNotificationPositionBottom }
public enum NPRankingDisplayAlignment { NPRankingDisplayAlignmentRight }

public class NPGameSettings {
	public NPRankingDisplayStyle RankingDisplayStyle;
	public NPNotificationPosition NotificationPosition;
	public NPRankingDisplayAlignment RankingDisplayAlignment;
}

public class NPTournamentStartDataContainer {
}

public class NPTournamentEndDataContainer {
}

public static class Nextpeer {
	static bool inTournament;

	public static event Action<NPTournamentStartDataContainer> DidTournamentStartWithDetails;
	public static event Action DidTournamentEnd;

	/// <summary>Starts the service: no tournament runs; the handlers already registered stay.</summary>
	public static void Init(string gameKey, NPGameSettings settings) {
		Debug.Log("Nextpeer: init " + gameKey + " " + settings.RankingDisplayStyle + " "
			+ settings.NotificationPosition + " " + settings.RankingDisplayAlignment);
		inTournament = false;
	}

	public static bool IsCurrentlyInTournament() {
		return inTournament;
	}

	public static void ReportForfeitForCurrentTournament() {
		Debug.Log("Nextpeer: forfeit");
		inTournament = false;
	}

	/// <summary>The player picks a tournament on the dashboard, and it starts.</summary>
	public static void LaunchDashboard() {
		Debug.Log("Nextpeer: dashboard");
		inTournament = true;
		if (DidTournamentStartWithDetails != null) DidTournamentStartWithDetails(new NPTournamentStartDataContainer());
	}

	public static void EndTournament() {
		inTournament = false;
		if (DidTournamentEnd != null) DidTournamentEnd();
	}
}
