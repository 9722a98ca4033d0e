// The shops: store menu, lucky chest, rune shop, black market, map shop, IAP ask.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives one shop scene through the GameTest helpers (Load, Click, Find, Advance) and
/// then checks both the scene objects and the GlobatData balances.
/// </summary>
public class ShopsTests : GameTest
{
	// the ask dialog is open with that message and only that button
	static void AssertAsk(string message, string button)
	{
		// The short advance comes first so that the dialog opened by the preceding call exists
		// before it is looked up. The last check collects the names of whichever of the three
		// buttons are active and requires exactly the one given, so a dialog showing two buttons
		// fails.
		Advance(0.1f);
		askIAPPanel ask = Find<askIAPPanel>();
		Assert.NotNull(ask);
		Assert.Equal(Localization.Get(message), ask.messageLabel.text);
		Assert.Equal(new[] { button }, new[] { ask.btnGold, ask.btnShard, ask.btnDiamon }.Where(b => b.activeSelf).Select(b => b.name));
	}

	/// <summary>
	/// Returns, for each rune-shop list row in order, whether it is visible. The tests compare the
	/// result against five-element arrays.
	/// </summary>
	static bool[] RowsShown()
	{
		return Find<ListView_RuneShop>().listItem.Select(r => r.activeSelf).ToArray();
	}

	[Fact]
	public void StoreMenu_ButtonsOpenSubScenes_ResourcesFollow()
	{
		// Gold is added before the scene loads, so the resource panel must show 120 straight away.
		// Shard and gem added after the load appear only after the short advance, which shows that
		// the panel refreshes while it is open.
		GlobatData.addGold(120);
		Load("StoreList");
		resourcePanel res = Find<resourcePanel>();
		Assert.Equal("120", res.label_gold.GetComponent<UILabel>().text);
		GlobatData.addShard(3);
		GlobatData.addGem(2);
		Advance(0.1f);
		Assert.Equal(new[] { "120", "3", "2" }, new[] { res.label_gold, res.label_shard, res.label_gem }.Select(l => l.GetComponent<UILabel>().text));

		// The rune store and map buttons each open a sub scene over the menu. The IAP step calls
		// pressIAPButton directly before clicking btn_IAP; after that three UI Root Sub objects
		// exist and the IAP page starts on page 0.
		Click("btn_runeStore");
		Advance(0.1f);
		Assert.NotNull(Find<sceneCtl_RuneShop>());
		Click("btn_buyMap");
		Advance(0.1f);
		Assert.NotNull(Find<sceneCtl_BuyMap>());
		Find<sceneCtl_StoreList>().pressIAPButton();
		Click("btn_IAP");
		Advance(0.1f);
		Assert.Equal(3, Engine.Objects.Count(o => o.name == "UI Root Sub"));
		Assert.Equal(0, GlobatData.gv().iapFirstPage);
	}

	[Fact]
	public void LuckyChest_Pays500_GivesCrystalOnce_ClosesToMenu()
	{
		// 600 gold minus the 500 price leaves 100. The menu's map button is disabled as soon as
		// buyChest runs, before buyChestConfirm spends the gold.
		GlobatData.addGold(600);
		Load("StoreList");
		sceneCtl_StoreList ctl = Find<sceneCtl_StoreList>();
		// Seeding fixes the chest draw: with seed 7 the prize is white crystals, two of them.
		Engine.Seed(7);
		ctl.buyChest();
		Assert.False(ctl.btn_buyMap.isEnabled);
		ctl.buyChestConfirm();
		Advance(0.1f);
		Assert.Equal(100u, GlobatData.getGold());

		// Tapping twice still shows one prize of x2 and credits exactly 2 white crystals, so the
		// second tap gives nothing more.
		Click("btn_chest_press");
		Click("btn_chest_press");
		btn_chest_press chest = Find<btn_chest_press>();
		Assert.Equal("res_c_white", chest.resourceIcon.spriteName);
		Assert.Equal("x2", chest.resourceValue.GetComponent<UILabel>().text);
		Assert.Equal(2u, GlobatData.getCrystal(GlobatData.crystalType.CRYSTAL_WHITE));

		// After enableResourceValueLabel, the first tap on tapLayer leaves the panel open; only a
		// tap after 3 seconds closes it. The menu's map button and resource script are then
		// enabled again, and gold stays at 100, so closing refunds nothing.
		chest.enableResourceValueLabel();
		Click("tapLayer");
		Assert.NotNull(Find<chestPanel>());
		Advance(3f);
		Click("tapLayer");
		Advance(0.3f);
		Assert.Null(Find<chestPanel>());
		Assert.True(ctl.btn_buyMap.isEnabled && ctl.resourceScript.enabled);
		Assert.Equal(100u, GlobatData.getGold());
	}

	[Fact]
	public void LuckyChest_Mimic_StartsLuckyChestFight()
	{
		// Exactly 500 gold buys the chest and leaves 0, so a balance equal to the price is
		// accepted. Seed 4 makes the draw the mimic, whose value label stays empty.
		GlobatData.addGold(500);
		Load("StoreList");
		Engine.Seed(4);
		Find<sceneCtl_StoreList>().buyChestConfirm();
		Advance(0.1f);
		Click("btn_chest_press");
		btn_chest_press chest = Find<btn_chest_press>();
		Assert.Equal("", chest.resourceValue.GetComponent<UILabel>().text);

		// setMimicImage titles the panel with the mimic's name. Two seconds later the lucky-chest
		// fight is set up, with adventure_HP equal to playerHP(), and 1.1 seconds after that
		// CombatScreen is loaded.
		chest.setMimicImage();
		Assert.StartsWith(Monster.getMonsterByID(Monster.MonsterList.MON0999_MIMIC, false).name, chest.mimicTitle.GetComponent<UILabel>().text);
		Advance(2f);
		Assert.True(GlobatData.gv().isLuckyChestFight);
		Assert.Equal(Monster.MonsterList.MON0999_MIMIC, GlobatData.gv().combatEnemy.ID);
		Assert.Equal(GlobatData.playerHP(), GlobatData.gv().adventure_HP);
		Advance(1.1f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		Assert.Equal(0u, GlobatData.getGold());
	}

	[Fact]
	public void LuckyChest_NotEnoughGold_AsksForGold_NothingBought()
	{
		// 499 is one short of the 500 price, so the confirm opens the ask dialog with only the
		// gold button, and no chest panel appears.
		GlobatData.addGold(499);
		Load("StoreList");
		Find<sceneCtl_StoreList>().buyChestConfirm();
		AssertAsk("IAP_Message_ExchangeGold", "btnGold");
		Assert.Null(Find<chestPanel>());

		// The gold button opens the IAP sub scene. clickBtn then removes the ask dialog within 1.1
		// seconds, and closing the IAP page removes the sub scene with the 499 gold untouched.
		Click("btnGold");
		Advance(0.1f);
		Assert.NotNull(GameObject.Find("UI Root Sub"));
		Find<askIAPPanel>().clickBtn();
		Advance(1.1f);
		Assert.Null(Find<askIAPPanel>());
		Click("btn_close"); // the IAP page sells nothing: back to the shop
		Advance(0.3f);
		Assert.Null(GameObject.Find("UI Root Sub"));
		Assert.Equal(499u, GlobatData.getGold());
	}

	[Fact]
	public void RuneShop_ListsUnownedRunesByGroup_BuysOne()
	{
		// With level 12 set and one debuffer rune already owned, the default list shows four of
		// its five rows. The debuffer group then shows a single row, DIR_DECEPTION, priced at 800.
		GlobatData.setPlayerLV(12);
		GlobatData.giveRune(Rune.RuneGameList.RUNE_DEBUFFER_DCN_WEAK);
		GlobatData.addGold(1000);
		Load("SubScene_RuneStore");
		Assert.Equal(new[] { true, true, true, true, false }, RowsShown());

		Click("btn_type_debuffer");
		Assert.Equal(new[] { true, false, false, false, false }, RowsShown());
		Click("listItem0");
		sceneCtl_RuneShop shop = Find<sceneCtl_RuneShop>();
		Assert.Equal(Rune.RuneGameList.RUNE_DEBUFFER_DIR_DECEPTION, shop.currentDisplayRuneID);
		Assert.Equal("Buy this rune for 800 gold?", shop.label_buyConfirm.text);

		// 1000 - 800 = 200, both in GlobatData and on the shop's gold label, and the bought rune's
		// row is hidden.
		shop.buyRune();
		Assert.Equal(200u, GlobatData.getGold());
		Assert.Equal("200", shop.label_playerGold.GetComponent<UILabel>().text);
		Assert.True(GlobatData.checkHaveRuneGem(Rune.RuneGameList.RUNE_DEBUFFER_DIR_DECEPTION));
		Assert.False(RowsShown()[0]);
	}

	[Fact]
	public void RuneShop_NotEnoughGold_AsksForGold_NothingBought()
	{
		// 100 gold does not cover the first recovery rune, so buying opens the gold ask dialog;
		// the gold stays the same and the rune is not given.
		GlobatData.addGold(100);
		Load("SubScene_RuneStore");
		Click("btn_type_recovery");
		Click("listItem0");
		Rune.RuneGameList rune = Find<sceneCtl_RuneShop>().currentDisplayRuneID;
		Find<sceneCtl_RuneShop>().buyRune();
		AssertAsk("IAP_Message_ExchangeGold", "btnGold");
		Assert.Equal(100u, GlobatData.getGold());
		Assert.False(GlobatData.checkHaveRuneGem(rune));
	}

	[Fact]
	public void BlackMarket_AfterRun_OwnList_BoughtRuneLeavesIt()
	{
		// A return from an explore run of D1S1 turns the rune scene into the black market. Loading
		// it sets combatLootEXP to 30, shows the black-market close button in place of the
		// character and normal close buttons, and lists one rune from Store_BlackMarket_Attack.
		GlobatData.gv().isReturnFromExplore = true;
		GlobatData.gv().selectedStage = DungeonList.dungeonID.STAGE_ID_D1S1;
		GlobatData.addGold(20000);
		Load("SubScene_RuneStore");
		sceneCtl_RuneShop shop = Find<sceneCtl_RuneShop>();
		Assert.Equal(30u, GlobatData.gv().combatLootEXP);
		Assert.True(shop.blackShopCloseBtn.activeSelf && !shop.charBtn.activeSelf && !shop.normalCloseBtn.activeSelf);
		Assert.Equal(new[] { true, false, false, false, false }, RowsShown());
		// The debuffer stock is copied before buying so that the last check can show a purchase
		// from the attack list leaves it unchanged.
		Rune.RuneGameList rune = Find<ListView_RuneShop>().runeItemArray[0];
		Assert.Contains(rune, StoreList.Store_BlackMarket_Attack);
		Rune.RuneGameList[] debuffers = GlobatData.gv().runeStoreDebuffer.ToArray();

		Click("listItem0");
		shop.buyRune();
		// Gold drops by the rune's base ShopPrice, and the attack stock becomes empty, which hides
		// every row.
		Assert.Equal(20000u - Rune.getBaseRune(rune).ShopPrice, GlobatData.getGold());
		Assert.True(GlobatData.checkHaveRuneGem(rune));
		Assert.Empty(GlobatData.gv().runeStoreAttack);
		Assert.Equal(new[] { false, false, false, false, false }, RowsShown());
		Assert.Equal(debuffers, GlobatData.gv().runeStoreDebuffer); // the black market's own stock stays
	}

	[Fact]
	public void MapShop_NormalMapForShards_ScrollShowsIt_GoNow()
	{
		// 12 shards minus the 10-shard price leaves 2, and the single map bought has a purchase ID
		// in 1..26.
		GlobatData.addShard(12);
		Load("SubScene_BuyMap");
		sceneCtl_BuyMap ctl = Find<sceneCtl_BuyMap>();
		ctl.displayNormalMap();
		Assert.Equal("Buy a map for 10 shards?", ctl.label_confirm_message.GetComponent<UILabel>().text);
		Click("btn_yes");
		Assert.Equal(2u, GlobatData.getShard());
		DungeonList.purchaseDungeonID map = GlobatData.getPurchaseMapArray().Single();
		Assert.InRange((int)map, 1, 26);

		// After 1.1 seconds the scroll shows the map's localized name and as many rarity and
		// difficulty symbols as its mRarity and mDifficulty, and selectedStage is 1001. Six
		// seconds later the go panel has started its tween.
		Advance(1.1f);
		DungeonList dd = DungeonList.getPurchaseDungeon(map);
		Assert.Equal(Localization.Get(dd.keyName), ctl.label_stageName.GetComponent<UILabel>().text);
		Assert.Equal(dd.mRarity, ctl.symbol_Rarity.Count(s => s.activeSelf));
		Assert.Equal(dd.mDifficulty, ctl.symbol_Difficulty.Count(s => s.activeSelf));
		Assert.Equal((DungeonList.dungeonID)1001, GlobatData.gv().selectedStage);
		Advance(6f);
		Assert.True(ctl.panel_GoBtn.tweenFactor > 0f);

		// startExlore loads Adventure within 1.6 seconds. It flags the purchased map for removal
		// and records it as selectedPurchaseStage.
		ctl.startExlore();
		Advance(1.6f);
		Assert.Equal("Adventure", Engine.LoadedLevel);
		Assert.True(GlobatData.gv().gRemovePurchaseMap);
		Assert.Equal(map, GlobatData.gv().selectedPurchaseStage);
	}

	[Fact]
	public void MapShop_RareMapForGem_KeptForPortal()
	{
		// One gem buys one rare map and leaves 0; the map's purchase ID lies in 26..43.
		GlobatData.addGem(1);
		Load("SubScene_BuyMap");
		Find<sceneCtl_BuyMap>().displayRareMap();
		Assert.Equal("Buy a rare map for 1 gem?", Find<sceneCtl_BuyMap>().label_confirm_message.GetComponent<UILabel>().text);
		Click("btn_yes");
		Assert.Equal(0u, GlobatData.getGem());
		Assert.InRange((int)GlobatData.getPurchaseMapArray().Single(), 26, 43);

		// Saving the map instead of going now loads StageSelect with the portal already open, and
		// the map is still held.
		Advance(7.2f);
		Find<sceneCtl_BuyMap>().goStageSelectScreen();
		Click("btn_saveMap");
		Advance(1.6f);
		Assert.Equal("StageSelect", Engine.LoadedLevel);
		Assert.NotNull(GameObject.Find("Btn_ClosePortal")); // the portal opened by itself
		Assert.Single(GlobatData.getPurchaseMapArray());
	}

	[Fact]
	public void MapShop_TenMapsHeld_Refuses()
	{
		// Holding ten maps triggers the refusal even with the 10 shards the price needs. The full
		// message replaces the yes button and the confirm text, and neither shards nor maps
		// change.
		for (int i = 0; i < 10; i++) GlobatData.givePurchaseMap(DungeonList.purchaseDungeonID.STAGE_ID_PD_1);
		GlobatData.addShard(10);
		Load("SubScene_BuyMap");
		sceneCtl_BuyMap ctl = Find<sceneCtl_BuyMap>();
		ctl.displayNormalMap();
		Assert.True(ctl.label_mapFull_message.activeSelf);
		Assert.False(ctl.btn_yes.activeSelf || ctl.label_confirm_message.activeSelf);
		Assert.Equal(10u, GlobatData.getShard());
		Assert.Equal(10, GlobatData.getPurchaseMapArray().Length);
	}

	[Theory]
	[InlineData(false, "IAP_Message_ExchangeShard", "btnShard")]
	[InlineData(true, "IAP_Message_ExchangeDiamon", "btnDiamon")]
	public void MapShop_NotEnough_AsksForShardsOrGems_NothingBought(bool rare, string message, string button)
	{
		// Nine shards are one short of the normal map's 10, and the gem balance is 0 for the rare
		// map. Either way the ask dialog names the missing currency with only its own button, and
		// nothing is spent or given.
		GlobatData.addShard(9);
		Load("SubScene_BuyMap");
		if (rare) Find<sceneCtl_BuyMap>().displayRareMap(); else Find<sceneCtl_BuyMap>().displayNormalMap();
		Click("btn_yes");
		AssertAsk(message, button);
		Assert.Equal(9u, GlobatData.getShard());
		Assert.Empty(GlobatData.getPurchaseMapArray());
	}
}
