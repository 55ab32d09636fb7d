/*
 * Round-level xUnit tests that drive the running game through base-class helpers: they wait on
 * game time, click named buttons, read screen text, and move the save clock with Away and Restart.
 * Each test checks state on the shared Game, Monsters and Achievements objects. BringTheThief and
 * ComeBackAfter bundle the steps that several tests repeat. Most tests first wait about five
 * seconds so the first wave is on the field, and each ends by checking that the log holds no
 * exception.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Issue 6 and jobs 14 to 17 and 24: tap targeting, explore/wait, thief, offline gold, supplies, rebirth.</summary>
public class RoundTests : GameTest
{
	/// <summary>
	/// Both parts must hold, so polling does not stop on the flag alone before the thief's monster
	/// set is actually the active one.
	/// </summary>
	static bool ThiefOut { get { MonsterOn m = Monsters; return m.treasurehunter && m.norMonsterSet[m.activemonsterSet].name == "MonSet_10(Clone)"; } }

	/// <summary>Starts the thief round after the first wave, as the 300 s timer would.</summary>
	static void BringTheThief()
	{
		Wait(5.5f);
		// One second short of 300, so the thief round starts almost at once instead of after a
		// real five-minute wait.
		Monsters.BonusTime = 299;
		Assert.True(WaitFor(() => ThiefOut, 20));
		// Lets the thief set finish appearing before a caller clicks on it.
		Wait(0.5f);
	}

	[Fact]
	public void TapOnAMonstersScreenPoint_MakesItTheTarget_AndTheArrowsHitIt()
	{
		Wait(5.5f);
		MonsterOn mon = Monsters;
		Transform set = mon.norMonsterSet[mon.activemonsterSet].transform;
		// The last monster is found at index cnt - 1, so cnt is the size of the active wave.
		MonsterAction first = set.GetChild(0).GetComponent<MonsterAction>(), last = set.GetChild(mon.cnt - 1).GetComponent<MonsterAction>();
		Assert.True(first.TargetBool);

		// InvariantCulture keeps the decimal point as '.' in the tap command on any machine
		// locale.
		Vector3 p = Camera.main.WorldToScreenPoint(last.transform.position);
		Host.Run(string.Format(CultureInfo.InvariantCulture, "tap {0} {1}", p.x, p.y));
		Assert.True(last.TargetBool);
		Assert.False(first.TargetBool);
		// A targeted monster wears bodyMaterials[1] as its shared material.
		Assert.Same(last.bodyMaterials[1], last.render[0].sharedMaterial);
		Assert.All(Game.Arrowclass, a => Assert.Equal(last.transform.position, a.ArrowpositionLook));
		Wait(1.5f);
		// After 1.5 s only the tapped monster has lost health, so the arrows followed the new
		// target.
		Assert.True(last.MonsterHpBar.GetComponent<UIProgressBar>().value < 1f);
		Assert.Equal(1f, first.MonsterHpBar.GetComponent<UIProgressBar>().value);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void ExploreWaitButtonShowsWait_WavesClearedWhileWaitingDoNotCount_InBothLanguages()
	{
		Wait(5.5f);
		// Kills made during the wait must push the kill count past this first wave, while the wave
		// counter and label stay at 1.
		int firstWave = Monsters.cnt;
		Click("BtnWork");
		Assert.Contains("treasureState: 대  기", Screen("BtnWork"));
		Wait(15);
		Assert.True(Achievements.achievementCount[0] > firstWave);
		Assert.Equal(1, Game.monsterCount);
		Assert.Contains("WaveLabel: 1/20", Screen("HUD"));

		Click("BtnOption");
		// Switching language relabels the button at once, and a second BtnWork click toggles back
		// to exploring.
		Click("BtnLanguageEnglish");
		Assert.Contains("treasureState: Wait", Screen("BtnWork"));
		Click("BtnWork");
		Assert.Contains("treasureState: Adventure", Screen("BtnWork"));
		Click("BtnLanguageKorean");
		Assert.Contains("treasureState: 탐  험", Screen("BtnWork"));
		Click("BtnOptionClose");
		Wait(10);
		// Once exploring again, cleared waves advance monsterCount.
		Assert.True(Game.monsterCount > 1);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void ThiefAfter300Seconds_HitsPayGold_KilledThenRecoverPaysTheReward()
	{
		BringTheThief();
		Assert.Contains("BonusGame/Text: 보물 사냥꾼 등장!", Screen());
		double gold = Game.HaveGold;
		Click("TapAttackArea");
		// A tap on the attack area pays 1 gold. The 49 thief clicks raise the total to 50.
		Assert.Equal(gold + 1, Game.HaveGold);
		for (int i = 0; i < 49; i++) Click("TreasureHunter_10_0");
		Assert.Equal(gold + 50, Game.HaveGold);
		Wait(1);
		Assert.Contains("BonusGamePopup/Reward: 531", Screen("BonusGamePopup"));

		gold = Game.HaveGold;
		Click("BtnRecover");
		Wait(2);
		Assert.False(Game.BonusGamePopup.activeSelf);
		// Recovering pays at least the 531 shown in the popup. achievementCount[8] counts
		// collected thief rewards.
		Assert.True(Game.HaveGold >= gold + 531);
		Assert.Equal(1, Achievements.achievementCount[8]);
		Assert.False(Monsters.BonusGame);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void ThiefRunsAwayAfter8Seconds_PassClosesUnpaid_SkippedAdPaysNothing_FinishedAdPays()
	{
		// A strong hero clears the waves (mini bosses too) between the three thieves quickly.
		Game.HeroArcherAttackPower = 3000;
		BringTheThief();
		// Half a second of margin past the thief's 8 s escape.
		Wait(8.5f);
		Assert.False(Monsters.treasurehunter);
		Assert.False(Game.BonusGamePopup.activeSelf);
		Wait(2);
		Assert.NotEqual("MonSet_10(Clone)", Monsters.norMonsterSet[Monsters.activemonsterSet].name);

		Monsters.BonusTime = 299;
		// The result is not asserted here. The clicks that follow need the thief to be out.
		WaitFor(() => ThiefOut, 20);
		for (int i = 0; i < 50; i++) Click("TreasureHunter_10_0");
		Wait(1);
		double gold = Game.HaveGold;
		// Pass closes the popup with no reward, so achievementCount[8] stays 0.
		Click("BtnPass");
		Assert.False(Game.BonusGamePopup.activeSelf);
		Assert.Equal(0, Achievements.achievementCount[8]);

		Monsters.BonusTime = 299;
		WaitFor(() => ThiefOut, 20);
		for (int i = 0; i < 50; i++) Click("TreasureHunter_10_0");
		Wait(1);
		// The advertisement stub is set to ready with a skipped result: the popup stays open and
		// nothing is counted.
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Skipped;
		Click("BtnRecover");
		Assert.True(Game.BonusGamePopup.activeSelf);
		Assert.Equal(0, Achievements.achievementCount[8]);
		// Only a finished ad pays the reward and closes the popup.
		Advertisement.result = ShowResult.Finished;
		gold = Game.HaveGold;
		Click("BtnRecover");
		Wait(2);
		Assert.False(Game.BonusGamePopup.activeSelf);
		Assert.True(Game.HaveGold >= gold + 531);

		// Killed in its last moments, the thief still plays half its death clip before it goes.
		Monsters.BonusTime = 299;
		WaitFor(() => ThiefOut, 20);
		UIProgressBar life = GameObject.Find("MonsterHPBar_0").transform.GetChild(2).GetComponent<UIProgressBar>();
		// Waits up to 9 s for this bar to fall below 3%, the thief's last moments before it
		// escapes.
		Assert.True(WaitFor(() => life.value < 0.03f, 9));
		Monster_BonusGame thief = Find<Monster_BonusGame>("TreasureHunter_10_0");
		// Hits land through the component directly, skipping screen clicks.
		for (int i = 0; i < 50; i++) thief.TreasureHunterAttack();
		Wait(0.35f);
		// Still visible 0.35 s after the kill, gone by 0.65 s, and the reward popup then opens.
		Assert.True(thief.gameObject.activeSelf);
		Wait(0.3f);
		Assert.False(thief.gameObject.activeSelf);
		Assert.True(Game.BonusGamePopup.activeSelf);
		Assert.DoesNotContain("Exception", Log);
	}

	/// <summary>Saves at this hero level, then starts again as if the player had been away that long.</summary>
	void ComeBackAfter(double seconds, float heroLevel)
	{
		// monsterLevel 10 is fixed so that only heroLevel and the time away vary between calls.
		Game.HeroArcherLevel = heroLevel;
		Game.monsterLevel = 10;
		Click("BtnSave");
		Away(seconds);
		Restart();
		Wait(0.1f);
	}

	[Fact]
	public void OfflineGoldPopupAfterAnHourAwayAtLevel10PaysTheGold_NotUnder10MinutesOrBelowLevel10_CappedAt12Hours()
	{
		Wait(2);
		ComeBackAfter(3600, 10);
		Assert.Contains("BonusGold/Korean: 오프라인 보상 골드를 받으세요!", Screen("BonusGold"));
		Click("BonusGold");
		Wait(2);
		// One hour away at level 10 pays 60 gold.
		Assert.Equal(60, Game.HaveGold);
		Assert.Equal("", Screen("BonusGold"));

		// 540 s is under ten minutes, so no popup.
		ComeBackAfter(540, 10);
		Assert.False(Game.bonusgoldobj.activeSelf);
		ComeBackAfter(13 * 3600, 10);
		Assert.True(Game.bonusgoldobj.activeSelf);
		// 13 hours is capped at 12: 12 × 60 = 720.
		Assert.Equal(720f, Game.bounsgoldclass.Bounsgold);
		// Hero level 9 is below the threshold, so no popup.
		ComeBackAfter(3600, 9);
		Assert.False(Game.bonusgoldobj.activeSelf);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void SuppliesTimerSurvivesARestartLessTheTimeAway()
	{
		Wait(2);
		Click("BtnSave");
		Away(100);
		Restart();
		Wait(0.1f);
		// The range allows for the 100 s away plus the seconds played before saving.
		Assert.InRange(Game.Suppliesclass.SuppliesTime, 490f, 500f);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void RebirthFromLevel140_PreviewThenConfirmResetsLevelSkillsAndGold_PaysHalidom_BackToMap1()
	{
		Wait(8);
		Game.HeroArcherLevel = 140;
		Game.HaveGold = 5000;
		Game.FindChildrenCnt = 2;
		Game.ClearNum = 1;
		Game.sceneNumber = 4;
		Game.monsterLevel = 10;
		Game.skillslotsscripts[0].skills[0].skillLevel = 50;
		Wait(0.1f);
		// Hero level 140, monster level 10, FindChildrenCnt 2 and ClearNum 1 set the preview
		// payout, with gold and a skill level to be reset.
		Click("Btn_Rebirth");
		// The preview is the payout: 14 for the level, 2 for monster level 10, 2 rescued, 2 explored.
		Assert.Contains("Rebirth_PopUp/RewardRebirth: 20\n", Screen("Rebirth_PopUp"));

		Click("BtnRebirthOk");
		// Seven seconds covers the scene reload back to the first map.
		Wait(7);
		Assert.Equal(1, Game.HeroArcherLevel);
		Assert.Equal(0, Game.HaveGold);
		// Halidom equals the 20 shown in the preview.
		Assert.Equal(20, Game.HaveHalidom);
		Assert.Equal(1, Game.skillslotsscripts[0].skills[0].skillLevel);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("Maplabel: 초원 1-1", Screen("HUD"));
		Assert.Equal(1, Achievements.achievementCount[9]);
		// Back at level 1, the rebirth button is no longer shown.
		Assert.Equal("", Screen("Btn_Rebirth"));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void RebirthIsRefusedWithAMessage_WhileTheMapChanges_AndCancelCloses()
	{
		// A wave count past 20 and a strong hero push the map change, and the test waits for
		// scenechangebool before trying to rebirth.
		Game.monsterCount = 21;
		Game.HeroArcherAttackPower = 3000;
		Game.HeroArcherLevel = 140;
		WaitFor(() => Game.scenechangebool, 20);
		Click("Btn_Rebirth");
		Click("BtnRebirthOk");
		Assert.Contains("MentText: 탐험지역 이동중에는 환생할 수 없습니다", Screen("HUD"));
		// The refusal leaves the level untouched.
		Assert.Equal(140, Game.HeroArcherLevel);
		Click("BtnRebirthCancel");
		Assert.False(Game.RebirthPopUp.activeSelf);
	}
}
