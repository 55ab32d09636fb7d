/*
 * Drives menus, options and popups through click, key and press commands sent to the test host. It
 * then checks the screen dump, the player log, saved files, the last opened URL and the Social
 * requests. Several facts save and call Restart, which starts again on the same save folder, to
 * prove that a choice persists. OpenPanels reports which detail panels exist in the scene, so
 * panel switching can be checked as one string.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 13, 19 to 23 and 25: Play Games screens, language, options, menus, rating, version check, small displays.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void PlayGamesButtonsAskForTheirScreens()
	{
		Wait(2.5f);
		Click("BtnOption");
		Click("BtnLeaderboard");
		Click("BtnAchievements");
		// Each Play Games button is checked through the log line written when its screen is asked
		// for.
		Assert.Contains("Social: leaderboard UI asked for", Log);
		Assert.Contains("Social: achievements UI asked for", Log);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void LanguageButtonsRewriteLabelsItemsSkillsTreasuresAndMaps_AndTheChoiceIsSaved()
	{
		Wait(5.5f);
		// An item, a drawn treasure and the opened treasure panel are set up first, so item,
		// treasure and skill text can all be checked after the language switch.
		Find<Inventory>("Inventory").itemGet(0);
		Game.HaveHalidom = 10;
		Click("BtnTreasure");
		Click("BtnTreasureGet");
		Wait(1.5f);
		// The Korean treasure text is kept so the switch can be shown to change it.
		string korean = Screen("TreasureSlots");

		Click("BtnOption");
		Click("BtnLanguageEnglish");
		Assert.Contains("Maplabel: Meadow 1-1", Screen());
		Assert.Contains("treasureState: Adventure", Screen());
		Assert.Contains("StateName0: ATK", Screen());
		// Only the chosen language's button shows its check mark.
		Assert.Contains("BtnLanguageEnglish/Check", Screen("OptionPopUp"));
		Assert.DoesNotContain("BtnLanguageKorean/Check", Screen("OptionPopUp"));
		Assert.Contains("BtnTreasure/Icon_E [Menu_Treasure_E]", Screen("ButtomMenu"));
		Assert.NotEqual(korean, Screen("TreasureSlots"));
		Assert.Contains("Lv.1", Screen("TreasureSlots"));
		Click("BtnItem");
		Assert.Contains("ItemSlots/0/Name: +0 Leather", Screen("ItemSlots"));
		// A held press shows the skill tooltip, which must now be in English.
		Host.Run("press Skill_Weapon 0.6");
		Assert.Contains("Enchant", Screen("SkillToolTip"));

		// After saving and restarting, the title is already in English, so the choice was stored.
		Click("BtnSave");
		Restart();
		Assert.Contains("Opening: Our Warriors", Screen("BGTitle"));
		Wait(1.5f);
		Assert.Contains("Maplabel: Meadow 1-1", Screen());
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void OptionPopupSwitchesSoundAndEffects_WithTheirCheckIcons()
	{
		Wait(2.5f);
		Click("BtnOption");
		Click("BtnSoundOff");
		Click("BtnEffectOff");
		Assert.Equal(0f, Game.BGMManager.audio.volume);
		Assert.Contains("BtnSoundOff/Check", Screen("OptionPopUp"));
		Assert.DoesNotContain("BtnSoundOn/Check", Screen("OptionPopUp"));
		Assert.Contains("BtnEffectOff/Check", Screen("OptionPopUp"));
		Assert.DoesNotContain("BtnEffectOn/Check", Screen("OptionPopUp"));
		int plays = Game.OptionPopUp.audio.plays;
		// With effects off, closing the popup plays no sound; the play count on its audio source
		// is unchanged.
		Click("BtnOptionClose");
		Assert.False(Game.OptionPopUp.activeSelf);
		Assert.Equal(plays, Game.OptionPopUp.audio.plays);

		// With effects off the arrows still hit, but no hit effect shows.
		Wait(6);
		Assert.True(Achievements.achievementCount[0] > 0);
		// No hit effect may be active even though hits have been counted.
		Assert.DoesNotContain(Game.HitEffect, e => e.activeSelf);

		Click("BtnOption");
		Click("BtnSoundOn");
		Click("BtnEffectOn");
		Assert.Equal(0.5f, Game.BGMManager.audio.volume);
		Assert.Contains("BtnSoundOn/Check", Screen("OptionPopUp"));
		Assert.Contains("BtnEffectOn/Check", Screen("OptionPopUp"));
		// Once effects are back on, a hit effect must show within 10 s.
		WaitFor(() => Game.HitEffect.Any(e => e.activeSelf), 10);
		Assert.Contains(Game.HitEffect, e => e.activeSelf);
	}

	/// <summary>The DetailInfo panels that are open, by name.</summary>
	static string OpenPanels()
	{
		// Names are joined in this fixed order, so an equality check also proves that only the
		// expected panel is open.
		string[] panels = { "ManualPanel", "ItemPanel", "TreasurePanel", "AchievementPanel" };
		return string.Join(",", panels.Where(p => GameObject.Find(p) != null));
	}

	[Fact]
	public void BottomButtonsOpenTheirPanels_CloseButtonsAndBackKeyClose()
	{
		Wait(2);
		Click("BtnItem");
		Assert.Equal("ItemPanel", OpenPanels());
		Click("BtnManual");
		Assert.Equal("ManualPanel", OpenPanels());
		// Clicking the open panel's own button again closes it.
		Click("BtnManual");
		Assert.Equal("", OpenPanels());
		Click("BtnStore");
		Assert.Equal("AchievementPanel", OpenPanels());
		Click("BtnAchievementClose");
		Assert.Equal("", OpenPanels());
		Click("BtnTreasure");
		Assert.Equal("TreasurePanel", OpenPanels());
		// Switching to the skill view closes the treasure panel.
		Click("BtnSkill");
		Assert.Equal("", OpenPanels());
		Click("BtnItem");
		Click("BtnDetailClose");
		Assert.Equal("", Screen("DetailInfo"));
		Click("BtnItem");
		Assert.Equal("ItemPanel", OpenPanels());

		// Back opens the exit popup, a second back closes it and cancel closes it too; quitting is
		// never requested.
		Host.Run("key back");
		Assert.Contains("GameExitPopUp/BtnExit", Screen("GameExitPopUp"));
		Host.Run("key back");
		Assert.Equal("", Screen("GameExitPopUp"));
		Host.Run("key back");
		Click("BtnExitCancel");
		Assert.Equal("", Screen("GameExitPopUp"));
		Host.Run("key back");
		Assert.Contains("GameExitPopUp/BtnExit", Screen("GameExitPopUp"));
		Assert.False(Application.quitRequested);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void RatingPopupAtMap13_ThenRateButtonPays13HalidomOnce_SavesItAndOpensTheStore()
	{
		Game.sceneNumber = 12;
		Game.monsterCount = 21;
		Game.HeroArcherAttackPower = 3000;
		Wait(1);
		// Clearing map 12 leads to map 13, where the rating popup appears; cancelling hides it
		// with no reward.
		WaitFor(() => Game.assessObj.activeSelf, 20);
		Assert.Contains("AssessPopUp/BtnAssess", Screen("AssessPopUp"));
		Click("BtnAssessCancel");
		Assert.False(Game.assessObj.activeSelf);

		// After a restart the popup opens from its button, and rating pays 13 halidom and opens
		// the store page.
		Restart();
		Wait(1.5f);
		Click("BtnAssessOpen");
		Click("BtnAssess");
		Wait(2);
		Assert.Equal(13, Game.HaveHalidom);
		Assert.StartsWith("https://play.google.com/store/apps/details", Application.lastURL);
		Assert.False(Game.assessObj.activeSelf);
		// The open button is gone, so the host reports no active object of that name.
		Assert.Equal("no active object BtnAssessOpen\n", Host.Run("click BtnAssessOpen"));
		// The rated flag is written to an XML file in the save folder, which keeps the button
		// hidden after the next restart.
		Assert.Contains("assessbool=\"True\"", File.ReadAllText(Path.Combine(save, "assessbool.xml")));

		Restart();
		Wait(1.5f);
		Assert.False(Game.assessbtn.activeSelf);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void VersionCheckFailsWithoutInternet_SaysSoInTheLog_AndStoreButtonOpensTheStore()
	{
		// Polls on wall-clock time, up to 15 s, running 0.1 s of play at a time until the version
		// check logs its error.
		var clock = System.Diagnostics.Stopwatch.StartNew();
		while (!Log.Contains("Error .. ") && clock.Elapsed.TotalSeconds < 15) Wait(0.1f);
		Assert.Contains("Error .. ", Log);
		GameObject popup = Find<GameVersionChecked>("GameVersionChecked").VersionCheckedPopup;
		Assert.False(popup.activeSelf);
		// A failed check shows no popup and leaves the time scale at 1, so play runs at normal
		// speed.
		Assert.Equal(1f, Time.timeScale);

		// The popup is turned on by hand so that its store button can be reached.
		popup.SetActive(true);
		Click("BtnStoreUpdate");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.VeldeVo.WarrirRear_2", Application.lastURL);
	}

	[Fact]
	public void PlayTimeFpsMapBannerBuffIconAndLabelsShow_ThenEndByThemselves()
	{
		Wait(3.5f);
		// At 3.5 s the play time reads 2 s, and the frame counter reads 33.3 ms at 30 fps.
		Assert.Contains("PlayTime: 플레이시간 : 00:00:02", Screen("HUD"));
		Assert.Contains("GUI: 33.3 ms (30 fps)", Screen());
		Assert.Contains("SceneName_1/Text: 초원", Screen());
		Wait(3);
		// By 6.5 s the map name banner has ended by itself.
		Assert.DoesNotContain("SceneName_1", Screen());
		Assert.Contains("PlayTime: 플레이시간 : 00:00:05", Screen("HUD"));

		Click("Speed_Potion");
		Click("HP_Potion");
		Assert.Contains("BuffGrid/Icon_Buff(Clone) [Icon_CouragePotion]", Screen("BuffGrid"));
		Assert.Contains("HPHeallingLabel(Clone): +170", Screen("Panel"));
		Assert.True(Game.Healeffect[0].activeSelf);
		// The heal label and heal effect are gone within 2 s.
		Wait(2);
		Assert.DoesNotContain("HPHeallingLabel", Screen("Panel"));
		Assert.False(Game.Healeffect[0].activeSelf);
		// After 39 more seconds the speed buff has run out: its icon is gone and the bonus is back
		// to 0.
		Wait(39);
		Assert.Equal("", Screen("BuffGrid"));
		Assert.Equal(0f, Game.potionslot[2].attackspeed);
		Assert.DoesNotContain("Exception", Log);
	}
}
