using UnityEngine;

/// <summary>
/// Arena rank tables, indexed by the saved arena rank 0..9. A rank is gained with rank EXP,
/// one point per arena round.
/// </summary>
public static class ArenaRank {
	public static string[] RankEmblemArray = {
		"arenaRank_00", "arenaRank_01", "arenaRank_02", "arenaRank_03", "arenaRank_04",
		"arenaRank_05", "arenaRank_06", "arenaRank_07", "arenaRank_08", "arenaRank_09"
	};

	/// <summary>
	/// Gold prize per rank. DeathMatchPrizeArray must be at least as long, because the rank
	/// screen bounds both by this length.
	/// </summary>
	public static int[] LadderPrizeArray = {
		100, 200, 300, 450, 600, 800, 1000, 1300, 1600, 2000
	};

	public static int[] DeathMatchPrizeArray = {
		150, 300, 450, 650, 900, 1200, 1500, 1900, 2400, 3000
	};

	// EXP from each rank to the next; the last rank has none.
	static int[] RankEXPArray = {
		10, 20, 30, 45, 60, 80, 100, 130, 160, 0
	};

	/// <summary>
	/// EXP needed from the saved rank to the next, and 0 at the max rank.
	/// </summary>
	public static int getNextRankEXP() {
		int rank = GlobatData.getArenaRecord(GlobatData.arenaData.eARENA_PLAYER_RANK);
		if (rank >= RankEXPArray.Length - 1) {
			return 0;
		}
		return RankEXPArray[rank];
	}

	/// <summary>
	/// Localized title of a rank, key "ArenaPlayerRankTitle" plus the rank in three digits, like
	/// the explore titles of GlobatData.getPlayerTitle.
	/// </summary>
	public static string getArenaPlayerTitle(int rank) {
		return Localization.Get("ArenaPlayerRankTitle" + rank.ToString("d3"));
	}
}
