// The rune catalogue and the saved game, through Rune and GlobatData as the scenes use them.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuneTests : GameTest
{
	[Fact]
	public void CatalogueRuneReadsBackItsSettingsString()
	{
		// "1@Knife@RUNE_TYPE_PHYSICAL_DAMAGE,@7@-@-@-@6@3@-@-@1@R_dagger.mp3@2500@2@0.8@..."
		Rune knife = Rune.getBaseRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE);
		// The fields are read by position between '@' signs; a '-' field reads as 0, as
		// probability shows.
		Assert.Equal("Knife", knife.keyName);
		Assert.Equal(Rune.RuneTypeList.RUNE_TYPE_PHYSICAL_DAMAGE, knife.Type);
		Assert.Equal(7f, knife.power);
		Assert.Equal(0f, knife.probability);
		Assert.Equal(6u, knife.cost);
		Assert.Equal(3f, knife.EnhancePower);
		Assert.Equal(2500u, knife.ShopPrice);
		Assert.Equal(0.8f, knife.coolDown);
	}

	[Fact]
	public void CatalogueNumbersReadTheSameOnEveryMachine()
	{
		var culture = System.Globalization.CultureInfo.CurrentCulture;
		// This culture writes decimals with a comma, so a parse that depends on the culture would
		// misread 0.8; the finally restores the culture for later tests.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try {
			Assert.Equal(0.8f, Rune.getBaseRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE).coolDown);
			// "M017@8@105.333333333333@11@0.7@11@0.7@1.2@..."
			Monster ghost = Monster.getMonsterByID(Monster.MonsterList.MON017_GHOST, false);
			Assert.Equal(0.7f, ghost.critical);
			Assert.Equal(1.2f, ghost.speed);
		} finally {
			System.Globalization.CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void EachLevelAboveOneAddsTheEnhanceValues()
	{
		// Dagger power is 4 at level 1 and grows by 2 per level: at level 4 it is 4 + 3 × 2 = 10,
		// and at level 3 it is 8.
		Assert.Equal(4f, Rune.getEnhancedRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 1).power);
		Assert.Equal(10f, Rune.getEnhancedRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 4).power);
		// getPlayerRune reads the saved level, so the rune is given and set to level 3 before the
		// check.
		GlobatData.gameDataInit(true);
		GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.setRuneLv(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, 3);
		Assert.Equal(8f, Rune.getPlayerRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER).power);
	}

	[Fact]
	public void ARuneOfEachGroupIsSavedUnderItsGroupsKey()
	{
		GlobatData.gameDataInit(true);
		var runes = new[] {
			(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE, "rune_attack_db"),
			(Rune.RuneGameList.RUNE_HEAL_HEL_HERB, "rune_recovery_db"),
			(Rune.RuneGameList.RUNE_BUFFER_DCN_AM_PADDED, "rune_buffer_db"),
			(Rune.RuneGameList.RUNE_DEBUFFER_DUR_SPIKE_TRAP, "rune_debuffer_db") };
		foreach (var (id, key) in runes) {
			GlobatData.giveRune(id);
			// Each group keeps its rune ids under its own key, and a newly given rune starts at
			// level 1.
			Assert.Contains((int)id, PlayerPrefsX.GetIntArray(key));
			Assert.Equal(1, GlobatData.getRuneLv(id));
		}
		GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE);
		// Giving the knife a second time leaves a single id in the attack list.
		Assert.Single(PlayerPrefsX.GetIntArray("rune_attack_db"), (int)Rune.RuneGameList.RUNE_ATTACK_DMG_WP_KNIFE);
	}
}

public class SavedGameTests : GameTest
{
	[Fact]
	public void AFreshSaveStartsAsGlobatDataDescribes()
	{
		GlobatData.gameDataInit(false);
		Assert.Equal(0f, GlobatData.playerLV());
		Assert.Equal(1, GlobatData.getPlayerData(GlobatData.playerData.eEXPLORE_PLAYER_RANK));
		Assert.Equal(0u, GlobatData.getGold() + GlobatData.getShard() + GlobatData.getGem());
		Assert.Equal(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_FIST, GlobatData.getPlayerSkill(6));
		// A first start opens dungeon 1, and the first and sixth dungeons both start at stage
		// progress 1.
		Assert.Equal(1, GlobatData.getDungeonProgress());
		foreach (DungeonList.dungeonID d in new[] { DungeonList.dungeonID.DUNGEON_ID_D1, DungeonList.dungeonID.DUNGEON_ID_D6 })
			Assert.Equal(1, GlobatData.getStageProgress(DungeonList.getDungeon(d).keyName));
		Assert.True(GlobatData.checkHaveStory(WorldStory.WorldStoryID.WS_GOD_001));
	}

	[Fact]
	public void TheGameIsStillThereAfterARestart()
	{
		string file = Path.Combine(Path.GetTempPath(), "savedgame-test.prefs");
		File.Delete(file);
		// Reset followed by UsePrefsFile on the same file stands for closing and reopening the
		// game.
		Engine.UsePrefsFile(file);
		GlobatData.gameDataInit(false);
		GlobatData.SetGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY);
		GlobatData.addGold(1234);
		GlobatData.addShard(5);
		GlobatData.addGem(7);
		GlobatData.giveRune(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		GlobatData.addRuneLv(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER);
		// Stage progress set to 2 here reads back as 3 after the init that follows the restart.
		GlobatData.setStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D1).keyName, 2);
		GlobatData.giveMonsterCollect(Monster.MonsterList.MON017_GHOST);
		GlobatData.giveStory(WorldStory.WorldStoryID.WS_GEOGRAPHY_001);

		Engine.Reset();
		Engine.UsePrefsFile(file);
		GlobatData.gameDataInit(false);
		Assert.Equal(1234u, GlobatData.getGold());
		Assert.Equal(5u, GlobatData.getShard());
		Assert.Equal(7u, GlobatData.getGem());
		// addRuneLv raises the dagger from its starting level 1 to 2.
		Assert.Equal(2, GlobatData.getRuneLv(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER));
		Assert.Equal(3, GlobatData.getStageProgress(DungeonList.getDungeon(DungeonList.dungeonID.DUNGEON_ID_D1).keyName));
		Assert.True(GlobatData.checkHaveMonsterCollect(Monster.MonsterList.MON017_GHOST));
		Assert.True(GlobatData.checkHaveStory(WorldStory.WorldStoryID.WS_GEOGRAPHY_001));
		// The engine is reset first, then the file is deleted, so no later test loads it.
		Engine.Reset();
		File.Delete(file);
	}

	[Fact]
	public void ALevelOverTheCapIsRefundedAsGems()
	{
		GlobatData.gameDataInit(false);
		GlobatData.SetGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY);
		// Level 33 is over the cap of 30: the next init lowers it to 30 and returns the 3 extra
		// levels as 3 gems.
		GlobatData.setPlayerLV(33);
		GlobatData.gameDataInit(false);
		Assert.Equal(30f, GlobatData.playerLV());
		Assert.Equal(3u, GlobatData.getGem());
	}

	[Fact]
	public void AStoryOrMonsterIsNotAddedTwice()
	{
		GlobatData.gameDataInit(false);
		GlobatData.giveMonsterCollect(Monster.MonsterList.MON017_GHOST);
		GlobatData.giveMonsterCollect(Monster.MonsterList.MON017_GHOST);
		// Collecting the ghost twice leaves one entry in mcu and none in mcb.
		Assert.Single(PlayerPrefsX.GetIntArray("mcu"));
		Assert.Empty(PlayerPrefsX.GetIntArray("mcb"));
		// WS_GOD_001 is already given at the first start, so giving it again still leaves a single
		// entry in wsg.
		GlobatData.giveStory(WorldStory.WorldStoryID.WS_GOD_001);
		Assert.Equal(new[] { (int)WorldStory.WorldStoryID.WS_GOD_001 }, PlayerPrefsX.GetIntArray("wsg"));
		Assert.Single(PlayerPrefsX.GetIntArray("wsnew"));
	}
}
