/*
 * Tests treasures, achievements and supplies by seeding slot contents and counters directly, then
 * driving the treasure, store and supplies buttons and reading the HUD and panel dumps. OwnAllBut
 * fills all but the named treasure slots before the first frame, so a random draw has only those
 * left to give and its outcome is fixed. Draws start a roulette that settles within about a
 * second, so facts wait 1.1 s before checking the won slot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 11 and 12 and the treasure and supplies issues: treasures, achievements and supplies.</summary>
public class RewardTests : GameTest
{
	static TreasureInventory Treasures { get { return Find<TreasureInventory>("TreasureManager"); } }

	// Every other slot holds its treasure at level 1, so a draw can only give one of these.
	static void OwnAllBut(params int[] free)
	{
		// Slot i receives treasure i, across 16 slots.
		for (int i = 0; i < 16; i++)
			if (!free.Contains(i)) Treasures.treasureSlotScripts[i].Treasures[0] = Treasures.TreasureMake(i, 1);
	}

	/// <summary>
	/// Counts the slots holding any treasure; an empty slot's type is None.
	/// </summary>
	static int Owned { get { return Enumerable.Range(0, 16).Count(i => Slot(i).Treasuretype != Treasure.TreasureType.None); } }

	static Treasure Slot(int i) { return Treasures.treasureSlotScripts[i].Treasures[0]; }

	[Fact]
	public void ADrawWithHalidomFillsASlotRaisesItsStatAndAnUpgradeRaisesLevelAndValue()
	{
		// Only treasure 6 is free, so the draw must give it.
		OwnAllBut(6);
		Wait(3.1f);
		Game.HaveHalidom = 12;
		Click("BtnTreasure");
		// Max HP is still 100 before treasure 6 is drawn.
		Assert.Equal(100f, Game.MaxHp);
		// Owned slots show an upgrade button, and the empty slot 6 has none.
		Assert.Contains("BtnTreasureUp_5", Screen("TreasureSlots"));
		Assert.DoesNotContain("BtnTreasureUp_6", Screen("TreasureSlots"));

		Click("BtnTreasureGet");
		// A draw costs 10 halidom: 12 → 2.
		Assert.Equal(2, Game.HaveHalidom);
		Assert.Contains("HalidomLabel: 2\n", Screen("HUD"));
		Assert.True(Treasures.rouletteOn);
		Wait(1.1f);
		Assert.False(Treasures.rouletteOn);
		Assert.Equal(1, Slot(6).TreasureLevel);
		// At level 1 treasure 6 adds 1% to max HP, 100 → 101; the upgrade below makes it 102.
		Assert.Equal(101f, Game.MaxHp);
		Assert.Contains("/ 101\n", Screen("HPLabel"));
		string slot = Screen("TreasureSlot_6");
		Assert.Contains("Name: Lv.1 ", slot);
		Assert.Contains("State: 최대HP +1%\n", slot);
		Assert.Contains("Price: 1개의 성물이 필요합니다\n", slot);
		Assert.Contains("Roulette [Icon_Treasure_6]", Screen("TreasurePanel"));

		// Going from level 1 to 2 costs the 1 halidom the slot shows.
		Click("BtnTreasureUp_6");
		Assert.Equal(1, Game.HaveHalidom);
		Assert.Equal(2, Slot(6).TreasureLevel);
		Assert.Equal(102f, Game.MaxHp);
		Assert.Contains("Name: Lv.2 ", Screen("TreasureSlot_6"));
		Assert.Contains("State: 최대HP +2%\n", Screen("TreasureSlot_6"));

		// The owned elixir of life (treasure 0, +1%) feeds the red potion: 170 + 2.
		Game.HeroArcherCurrentHP = 20;
		Click("HP_Potion");
		Assert.Contains("HPHeallingLabel(Clone): +172\n", Screen("Panel"));

		// The striped mask (treasure 12, +1) adds to the weapon skill once, however often it levels.
		Game.HaveGold = 100;
		Wait(0.1f);
		Click("BtnSkillUp_Weapon");
		Click("BtnSkillUp_Weapon");
		// Two weapon levels give power 3, and the mask adds its 1 only once.
		Assert.Equal(3f + 1f, Game.skillslotsscripts[0].weaponpower);

		Click("BtnOption");
		Click("BtnLanguageEnglish");
		Assert.Contains("State: Gold acquired per second +1\n", Screen("TreasureSlot_14"));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void ADrawOrUpgradeWithTooLittleHalidomOrWithAllOwnedIsRefusedAndSpendsNothing()
	{
		OwnAllBut(6);
		// Treasure 0 at level 5 makes an upgrade that 4 halidom cannot pay for.
		Treasures.treasureSlotScripts[0].Treasures[0] = Treasures.TreasureMake(0, 5);
		Wait(3.1f);
		// 9 halidom is one short of a draw, so nothing is spent and no roulette starts.
		Game.HaveHalidom = 9;
		Click("BtnTreasure");

		Click("BtnTreasureGet");
		Assert.Contains("성물이 부족합니다", Ment);
		Assert.Equal(9, Game.HaveHalidom);
		Assert.False(Treasures.rouletteOn);
		Wait(1.1f);
		Assert.Equal(Treasure.TreasureType.None, Slot(6).Treasuretype);

		Game.HaveHalidom = 4;
		Click("BtnTreasureUp_0");
		Assert.Contains("성물이 부족합니다", Ment);
		Assert.Equal(5, Slot(0).TreasureLevel);
		Assert.Equal(4, Game.HaveHalidom);

		// With all 16 owned the draw is refused before any halidom is taken.
		Treasures.treasureSlotScripts[6].Treasures[0] = Treasures.TreasureMake(6, 1);
		Game.HaveHalidom = 100;
		Click("BtnTreasureGet");
		Assert.Contains("더 이상 가질 수 없습니다", Ment);
		Assert.Equal(100, Game.HaveHalidom);
	}

	[Fact]
	public void TheDailyDrawIsFreeByButtonOrVideoAndRestartsTheCountdown()
	{
		// Two free slots let the daily draw and the video draw each fill one, 14 → 15 → 16, with
		// no halidom spent.
		OwnAllBut(14, 15);
		Wait(3.1f);
		Game.HaveHalidom = 5;
		Click("BtnTreasure");
		Assert.Equal("", Screen("TreasureDayGet"));
		// The daily countdown starts just under 24 hours.
		Assert.Contains("TreasureDayGetTime: 23:59:5", Screen("TreasurePanel"));

		// Zeroing the cooldown makes the free draw available within 0.1 s.
		Game.treasureDayGetCoolTime = 0;
		Wait(0.1f);
		Assert.Contains("TreasureDayGetTime: 보물획득가능\n", Screen("TreasurePanel"));
		Click("BtnTreasureDayGet");
		Wait(1.1f);
		Assert.Equal(15, Owned);
		Assert.Equal(5, Game.HaveHalidom);
		Assert.Equal("", Screen("TreasureDayGet"));
		Assert.Contains("TreasureDayGetTime: 23:59:5", Screen("TreasurePanel"));

		// Without an ad ready the video button gives the draw at once.
		Game.treasureDayGetCoolTime = 0;
		Wait(0.1f);
		Click("BtnDayRewardVideo");
		Wait(1.1f);
		Assert.Equal(16, Owned);
		Assert.Equal(5, Game.HaveHalidom);
		Assert.Contains("TreasureDayGetTime: 23:59:5", Screen("TreasurePanel"));
	}

	[Fact]
	public void AnAchievementReachedIsClaimedForGemsAndMovesToTheNextTier()
	{
		Wait(3.1f);
		// Setting counter 11 to 1 meets the first tier's goal of 1.
		Achievements.achievementCount[11] = 1;
		Wait(0.1f);
		Assert.NotEqual("", Screen("BtnStore/NewMark"));
		Click("BtnStore");
		string slot = Screen("AchievementSlots/11");
		Assert.Contains("Rate: 달성률 : 100%\n", slot);
		Assert.Contains("Gage = 1.00\n", slot);
		Assert.Contains("Reward: 5\n", slot);
		Assert.Contains("Completevalue: 달성한 업적 : 1\n", Screen("AchievementPanel"));

		// Claiming raises the tier to level 2 with goal 2, resets the counter and pays 5 gems
		// within 2 s; the next tier shows a reward of 6.
		Click("BtnAchievementReward11");
		Assert.Equal(2, Achievements.achievements[11].AchievementLevel);
		Assert.Equal(2, Achievements.achievements[11].AchievementValue);
		Assert.Equal(0, Achievements.achievementCount[11]);
		Wait(2);
		Assert.Equal(5, Game.HaveGem);
		slot = Screen("AchievementSlots/11");
		Assert.Contains("Rate: 달성률 : 0%\n", slot);
		Assert.Contains("Reward: 6\n", slot);
		Assert.DoesNotContain("BtnAchievementReward11", slot);
		Assert.Contains("Completevalue: 달성한 업적 : 0\n", Screen("AchievementPanel"));
		Assert.Equal("", Screen("BtnStore/NewMark"));
	}

	[Fact]
	public void GoldCountsUnlockThePlayGamesAchievementTiersOneByOne()
	{
		Wait(3.1f);
		// 60000 gold meets the first two tiers, but only one tier is reported per second and the
		// third never is.
		Game.goldcount = 60000;
		Wait(1.1f);
		Assert.Contains(Social.reports, r => r.kind == "progress" && r.id == Game.GPGsMag.achievement_1);
		Assert.DoesNotContain(Social.reports, r => r.id == Game.GPGsMag.achievement_2);
		Wait(1);
		Assert.Contains(Social.reports, r => r.kind == "progress" && r.id == Game.GPGsMag.achievement_2);
		Wait(1);
		Assert.DoesNotContain(Social.reports, r => r.id == Game.GPGsMag.achievement_3);
	}

	[Fact]
	public void SuppliesRefuseInTransitAndAtZeroAreCollectedOnceForGems()
	{
		Wait(3.1f);
		// The supplies timer starts just under 10 minutes.
		Assert.Contains("SuppliesTime: 09:5", Screen("BtnSupplies"));
		Click("BtnSupplies");
		Assert.Contains("아직 이송중 입니다", Ment);
		Assert.Equal("", Screen("SuppliesPopUp"));

		// At zero the supplies open; collecting closes the popup, counts once in counter 11,
		// restarts the timer and pays 5 gems within 2 s.
		Game.Suppliesclass.SuppliesTime = 0;
		Wait(0.1f);
		Assert.Contains("SuppliesTime: 보급가능\n", Screen("BtnSupplies"));
		Click("BtnSupplies");
		Assert.NotEqual("", Screen("SuppliesPopUp"));
		Click("BtnSuppliesGet");
		Assert.Equal("", Screen("SuppliesPopUp"));
		Assert.Equal(1, Achievements.achievementCount[11]);
		Assert.Contains("SuppliesTime: 09:5", Screen("BtnSupplies"));
		Wait(2);
		Assert.Equal(5, Game.HaveGem);

		// A tap right after collecting is refused and leaves the gems at 5.
		Click("BtnSupplies");
		Assert.Equal("", Screen("SuppliesPopUp"));
		Assert.Contains("아직 이송중 입니다", Ment);
		Assert.Equal(5, Game.HaveGem);
	}
}
