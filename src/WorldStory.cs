using UnityEngine;

/// <summary>
/// Lore entries of the world-story book. Each ID's title and content are localization keys
/// built from its number, e.g. 1050 reads "WS_1050_Title" and "WS_1050_Content".
/// </summary>
public class WorldStory {
	/// <summary>
	/// The number decides the category (GlobatData.getStoryDBKey): god 1..25, geography
	/// 1001..1083 (areas 1001..1048 drawn on the map, forces from 1049), race 2001..2009, legend
	/// 3001..3013, travel 4001..4050. No ID may be 0, the "removed" marker of the new-story list.
	/// The values are saved in the story lists, so keep them. Only the IDs the code names are
	/// listed; the others are used by number.
	/// </summary>
	public enum WorldStoryID {
		WS_GOD_001 = 1,

		// The outlying grassland is the first area of the world map and the start of geography.
		WS_THE_OUTLYING_GRASSLAND = 1001,
		WS_GEOGRAPHY_000 = 1001,
		// The areas of the dungeons D1..D10.
		WS_GEOGRAPHY_001 = 1002,
		WS_GEOGRAPHY_002,
		WS_GEOGRAPHY_003,
		WS_GEOGRAPHY_004,
		WS_GEOGRAPHY_005,
		WS_GEOGRAPHY_006,
		WS_GEOGRAPHY_007,
		WS_GEOGRAPHY_008,
		WS_GEOGRAPHY_009,
		WS_GEOGRAPHY_010,

		// Forces: WS_FORCE_001 is 1049, so WS_FORCE_035 is 1083.
		WS_FORCE_002 = 1050,
		WS_FORCE_027 = 1075,
		WS_FORCE_028 = 1076,
		WS_FORCE_030 = 1078,
		WS_FORCE_031 = 1079,

		WS_KINGDOM_OF_THE_RALILLIN = 2001,
		WS_TIONS_LAMENT = 3001,
		WS_TRAVEL_OF_TIME = 4001,

		// List selectors of the story book, each the first ID of its category, so getStoryArray
		// also reads the right saved list for them.
		STORY_TYPE_GOD = 1,
		STORY_TYPE_GEOGRAPHY = 1001,
		STORY_TYPE_RACE = 2001,
		STORY_TYPE_LEGEND = 3001,
		STORY_TYPE_TRAVEL = 4001,
	}

	public WorldStoryID ID;
	public string title;
	public string content;

	/// <summary>
	/// Returns null, with an error, for a number outside the five categories.
	/// </summary>
	static public WorldStory getWorldStoryByID(WorldStoryID storyID) {
		int n = (int)storyID;

		if (!((n >= 1 && n <= 25) || (n >= 1001 && n <= 1083) || (n >= 2001 && n <= 2009)
		      || (n >= 3001 && n <= 3013) || (n >= 4001 && n <= 4050))) {
			Debug.LogError("Invalid world story " + storyID);
			return null;
		}

		WorldStory storyInstance = new WorldStory();
		string key = "WS_" + n.ToString("d4");
		storyInstance.setStoryByString(storyID, key + "_Title@" + key + "_Content");
		return storyInstance;
	}

	/// <summary>
	/// Fields split on '@': title key, then content key; both are localized here.
	/// </summary>
	void setStoryByString(WorldStoryID ID, string excelString) {
		string[] items = excelString.Split('@');

		this.ID = ID;
		title = Localization.Get(items[0]);
		content = Localization.Get(items[1]);
	}
}
