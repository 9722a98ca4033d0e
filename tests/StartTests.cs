// The start: logo and first-start language, title and story, the game guide's choice, the main menu.
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	/// <summary>
	/// Looked up on each use, since every Load replaces the scene; the fade checks count the
	/// TweenAlpha components on this root.
	/// </summary>
	static GameObject Root { get { return GameObject.Find("UI Root"); } }

	/// <summary>
	/// With English saved and the first-play bit set, the story leads to MainMenu and the guide
	/// scene opens on message 011 instead of 001.
	/// </summary>
	static void FirstPlayDone()
	{
		GlobatData.setLocalizeLanguage("English");
		GlobatData.SetGameGuide01Bit(GlobatData.GameGuideList.GAME_GUIDE_FIRST_PLAY);
	}

	[Fact]
	public void LaunchSetsUpDataPlaysLogoShowsNoticesThenTitle()
	{
		// With a language already saved, the logo skips the language panel, applies English, sets
		// dungeon progress to 1 and shows the localized IAP warning. At 4 seconds the logo and
		// headphone notice are shown, and by 6 seconds GameName is loaded.
		GlobatData.setLocalizeLanguage("English");
		Load("Logo");
		sceneCtl_Logo logo = Find<sceneCtl_Logo>();
		Assert.Equal("English", Localization.language);
		Assert.Equal(1, GlobatData.getDungeonProgress());
		Assert.False(logo.languageSelectPanel.activeSelf);
		Assert.Equal(Localization.Get("UI_MsgIAPWarning"), logo.label_IAPWarning.GetComponent<UILabel>().text);
		Assert.NotEqual("UI_MsgIAPWarning", logo.label_IAPWarning.GetComponent<UILabel>().text);
		Advance(4f);
		Assert.True(logo.logoBG.activeSelf);
		Assert.True(logo.label_headphone.activeInHierarchy);
		Assert.Equal(Localization.Get("UI_MsgHeadphone"), logo.label_headphone.GetComponent<UILabel>().text);
		Advance(2f);
		Assert.Equal("GameName", Engine.LoadedLevel);
	}

	[Fact]
	public void FirstStartAsksLanguageKeepsItAndNextStartGoesStraightOn()
	{
		// A fresh prefs file with no saved language makes this a first start, and the main-menu
		// guide bit set beforehand is cleared by the logo.
		string prefs = Path.GetTempFileName();
		File.Delete(prefs);
		Engine.UsePrefsFile(prefs);
		GlobatData.SetGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_MAIN_MENU);
		Load("Logo");
		sceneCtl_Logo logo = Find<sceneCtl_Logo>();
		Assert.True(logo.languageSelectPanel.activeSelf);
		Assert.False(logo.label_IAPWarning.activeSelf);
		Assert.False(GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_MAIN_MENU));

		// Picking Simplified Chinese saves and applies 简中, hides the panel and shows the IAP
		// warning; the title follows within 6 seconds.
		Click("Btn_SChinese");
		Assert.Equal("简中", GlobatData.getLocalizeLanguage());
		Assert.Equal("简中", Localization.language);
		Assert.False(logo.languageSelectPanel.activeSelf);
		Assert.True(logo.label_IAPWarning.activeSelf);
		Advance(6f);
		Assert.Equal("GameName", Engine.LoadedLevel);

		// After the reset the same prefs file is used again, so the second start reads the saved
		// 简中 and keeps the panel hidden.
		Engine.Reset();
		Engine.SceneBuilder = SceneTable.Build;
		Engine.UsePrefsFile(prefs);
		Load("Logo");
		File.Delete(prefs);
		Assert.Equal("简中", Localization.language);
		Assert.False(Find<sceneCtl_Logo>().languageSelectPanel.activeSelf);
		Assert.True(Find<sceneCtl_Logo>().label_IAPWarning.activeSelf);
	}

	[Fact]
	public void UnknownLanguageNameIsNotKept()
	{
		// A name outside the known set is stored as Unknown, not as given.
		GlobatData.setLocalizeLanguage("Deutsch");
		Assert.Equal("Unknown", GlobatData.getLocalizeLanguage());
	}

	[Fact]
	public void TitleWaitsIntoStoryAndStoryTapLeadsToGuideOnFirstPlay()
	{
		// English selects the title's texture_EN. The title moves to the story by 8.5 seconds, and
		// on a first play the story skip leads to the guide scene.
		Localization.language = "English";
		Load("GameName");
		loadLocalizeTexture title = Find<loadLocalizeTexture>();
		Assert.Same(title.texture_EN, title.GetComponent<UITexture>().mainTexture);
		Advance(8.5f);
		Assert.Equal("StoryScreen", Engine.LoadedLevel);
		Click("StoryTapSkip");
		Advance(0.5f);
		Assert.Equal("Scene_GameGuide", Engine.LoadedLevel);
	}

	[Fact]
	public void StoryLeadsToMainMenuAfterFirstPlay()
	{
		// Once the first play is done, the story reaches MainMenu on its own within 15.5 seconds.
		FirstPlayDone();
		Load("StoryScreen");
		Advance(15.5f);
		Assert.Equal("MainMenu", Engine.LoadedLevel);
	}

	[Fact]
	public void SecondTapOnTitleSkipIsIgnored()
	{
		// Two taps add only one TweenAlpha to the root, so the second tap starts no second fade.
		Load("GameName");
		int fades = Root.GetComponents<TweenAlpha>().Length;
		Click("TapSkipLayer");
		Click("TapSkipLayer");
		Assert.Equal(fades + 1, Root.GetComponents<TweenAlpha>().Length);
		Advance(0.5f);
		Assert.Equal("StoryScreen", Engine.LoadedLevel);
	}

	[Fact]
	public void SecondTapOnStorySkipIsIgnored()
	{
		Load("StoryScreen");
		int fades = Root.GetComponents<TweenAlpha>().Length;
		Click("StoryTapSkip");
		Click("StoryTapSkip");
		Assert.Equal(fades + 1, Root.GetComponents<TweenAlpha>().Length);
	}

	[Fact]
	public void SkippingTheGuideGivesDaggerGoldLevelThenMainMenu()
	{
		// Skipping after two messages hides the yes button and puts the dagger rune in skill slot
		// 6. After 4.5 seconds the game is on MainMenu with 300 gold at level 1.
		Load("Scene_GameGuide");
		sceneCtl_gameGuide guide = Find<sceneCtl_gameGuide>();
		Assert.Equal("GAME_GUIDE_MSG001", guide.label_message.text);
		guide.nextGuide();
		Assert.Equal("GAME_GUIDE_MSG002", guide.label_message.text);
		guide.nextGuide();
		Assert.False(guide.object_message.activeSelf);
		guide.skipGuide();
		Assert.False(guide.label_yes_btn.transform.parent.gameObject.activeSelf);
		Assert.True(GlobatData.checkHaveRuneGem(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER));
		Assert.Equal(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, GlobatData.getPlayerSkill(6));
		Advance(4.5f);
		Assert.Equal("MainMenu", Engine.LoadedLevel);
		Assert.Equal(300u, GlobatData.getGold());
		Assert.Equal(1f, GlobatData.playerLV());
	}

	[Fact]
	public void TakingTheGuideStartsTheGuidedFight()
	{
		// Taking the guide shows the monster at 3 seconds, and 1.6 seconds later a guide combat
		// against the weak rat is loaded.
		Load("Scene_GameGuide");
		Find<sceneCtl_gameGuide>().startGide();
		Advance(3f);
		Assert.True(Find<sceneCtl_gameGuide>().monsterImage.activeSelf);
		Advance(1.6f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		Assert.True(GlobatData.gv().isGuideCombat);
		Assert.Equal(Monster.MonsterList.MON999_WEAK_RAT, GlobatData.gv().combatEnemy.monster);
	}

	[Fact]
	public void ReturnVisitStageButtonGivesDaggerAndGoesToMainMenuOnce()
	{
		FirstPlayDone();
		Load("Scene_GameGuide");
		sceneCtl_gameGuide guide = Find<sceneCtl_gameGuide>();
		// On a return visit the guide opens at message 011. After the stage hint is dismissed, two
		// taps on btn_stage start one fade only, and the dagger still lands in slot 6.
		Assert.Equal("GAME_GUIDE_MSG011", guide.label_message.text);
		guide.nextGuide();
		guide.nextGuide();
		Click("panel_clickStageHint");
		Assert.False(Find<stageSelectLayer>().label_hint.activeSelf);
		int fades = Root.GetComponents<TweenAlpha>().Length;
		Click("btn_stage");
		Click("btn_stage");
		Assert.Equal(fades + 1, Root.GetComponents<TweenAlpha>().Length);
		Advance(0.5f);
		Assert.Equal("MainMenu", Engine.LoadedLevel);
		Assert.Equal(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER, GlobatData.getPlayerSkill(6));
	}

	[Fact]
	public void StageLayerTransfersOnSecondTapAndIgnoresLaterTaps()
	{
		FirstPlayDone();
		Load("Scene_GameGuide");
		// The first tap only dismisses the hint; the second starts the fade and gives the dagger,
		// and a third adds nothing.
		Click("panel_clickStageHint");
		int fades = Root.GetComponents<TweenAlpha>().Length;
		Click("panel_clickStageHint");
		Click("panel_clickStageHint");
		Assert.Equal(fades + 1, Root.GetComponents<TweenAlpha>().Length);
		Assert.True(GlobatData.checkHaveRuneGem(Rune.RuneGameList.RUNE_ATTACK_DMG_WP_DAGGER));
	}

	[Fact]
	public void MainMenuButtonsLeadToTheirScenes()
	{
		FirstPlayDone();
		Load("MainMenu");
		// The bar opens as a sub scene over MainMenu, and its button stays disabled until 2
		// seconds pass. The store button is disabled on click, and StoreList loads within 0.6
		// seconds.
		Click("Btn_Bar");
		Assert.NotNull(GameObject.Find("UI Root Sub"));
		Assert.Equal("MainMenu", Engine.LoadedLevel);
		Assert.False(GameObject.Find("Btn_Bar").GetComponent<UIButton>().isEnabled);
		Advance(2f);
		Assert.True(GameObject.Find("Btn_Bar").GetComponent<UIButton>().isEnabled);
		Find<sceneCtl_Bar>().talkStart(); // the bar's window titles its own label, not a menu button's
		Assert.Equal("Character", GameObject.Find("Btn_Character").GetComponent<UILabel>().text);
		Click("Btn_Store");
		Assert.False(GameObject.Find("Btn_Store").GetComponent<UIButton>().isEnabled);
		Advance(0.6f);
		Assert.Equal("StoreList", Engine.LoadedLevel);
	}

	[Fact]
	public void EscapeOpensExitPromptAndQuitEnds()
	{
		// The exit prompt's alpha goes from 0 to 1 within 1.1 seconds of Escape, and exitGame sets
		// the engine's quit request.
		Load("MainMenu");
		TweenAlpha prompt = Find<sceneCtl_mainMenu>().exitConfirmWindow;
		Assert.Equal(0f, prompt.value);
		Engine.PressKey(KeyCode.Escape);
		Advance(1.1f);
		Assert.Equal(1f, prompt.value);
		Find<sceneCtl_mainMenu>().exitGame();
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void MusicAndSoundSwitchesAreSaved()
	{
		FirstPlayDone();
		GlobatData.SetMusicOnOff(true);
		GlobatData.SetSoundOnOff(true);
		Load("MainMenu");
		AudioSource bgm = GlobatData.gv().bgmSource;
		Assert.True(bgm.volume >= 0.5f);                        // the menu's track starts at half volume and rises
		Advance(1f);
		Assert.True(bgm.volume >= 1f);
		// Btn_DirectMusic exists only as a placeholder carrying a playBGM that switches directly
		// to the stage-select track.
		playBGM direct = Engine.Placeholder("Btn_DirectMusic").AddComponent<playBGM>();
		direct.directSwitch = true;
		direct.BGM = audio_manager.BGMList.BGM_STAGE_SELECT;
		Click("Btn_DirectMusic");                               // a direct switch starts at half volume and fades in again
		Advance(0.6f);
		Assert.True(bgm.volume >= 1f);
		sceneCtl_mainMenu menu = Find<sceneCtl_mainMenu>();
		Assert.True(menu.btn_musicOn.activeSelf);
		// Both switches are saved, so reloading MainMenu shows the off buttons and hides the on
		// buttons.
		menu.musicOff();
		menu.soundOff();
		Assert.False(GlobatData.GetMusicOnOff());
		Assert.False(GlobatData.GetSoundOnOff());
		Load("MainMenu");
		menu = Find<sceneCtl_mainMenu>();
		Assert.True(menu.btn_musicOff.activeSelf && menu.btn_soundOff.activeSelf);
		Assert.False(menu.btn_musicOn.activeSelf || menu.btn_soundOn.activeSelf);
		menu.musicOn();
		Assert.True(GlobatData.GetMusicOnOff());
	}

	[Fact]
	public void LanguageButtonSwitchesChineseAndRefreshesLabels()
	{
		FirstPlayDone();
		Load("MainMenu");
		// From English the first tap gives 繁中 and the second 简中, which also puts the fixFont_CS
		// font on the menu label. The saved language stays English, so the button changes only the
		// live language.
		Click("Btn_Language");
		Assert.Equal("繁中", Localization.language);
		Click("Btn_Language");
		Advance(0.1f);
		Assert.Equal("简中", Localization.language);
		UISubLabel label = Find<sceneCtl_mainMenu>().btnLabel[0];
		Assert.Same(label.fixFont_CS, label.GetComponent<UILabel>().trueTypeFont);
		Assert.Equal("English", GlobatData.getLocalizeLanguage());
	}

	[Fact]
	public void MenuHintsShowOnceAndDismissAfterTwoSeconds()
	{
		FirstPlayDone();
		Load("MainMenu");
		// Loading MainMenu sets its guide bit at once. A dismiss in the first 2 seconds is
		// ignored; after that the continue label shows, and a dismiss removes the hint within 0.6
		// seconds. A second load of MainMenu shows no hint, while StoreList shows its own hint
		// once, using a bit in the first guide word.
		optionFirstGuidePanel hint = Find<optionFirstGuidePanel>();
		Assert.True(GlobatData.ChkGameGuide02Bit(GlobatData.GameGuideList.OPTION_GUIDE_MAIN_MENU));
		hint.dismissSelf();
		Advance(1f);
		Assert.True(hint != null);
		Advance(1f);
		Assert.True(hint.tabContinueLabel.activeSelf);
		hint.dismissSelf();
		Advance(0.6f);
		Assert.True(hint == null);
		Load("MainMenu");
		Assert.Null(Find<optionFirstGuidePanel>());
		Load("StoreList");                                     // the other menus keep their bits in the first guide word
		Assert.NotNull(Find<optionFirstGuidePanel>());
		Assert.True(GlobatData.ChkGameGuide01Bit(GlobatData.GameGuideList.OPTION_GUIDE_STORE));
		Load("StoreList");
		Assert.Null(Find<optionFirstGuidePanel>());
	}
}
