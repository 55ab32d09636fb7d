/*
 * Drives the running game through its test host and checks battle behaviour by reading screen
 * dumps, component fields and the player log, each fact starting from the fresh save folder that
 * GameTest sets up. Facts shorten play by writing GameManager fields before or soon after the
 * first frames. They then advance time with Wait, which runs the host for a fixed span, or
 * WaitFor, which steps one frame at a time at 30 per second until a condition holds. Screen
 * assertions match the dump's "name: value" lines, and the trailing newline pins the whole value.
 * Most facts end by checking that the log holds no exception text.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 6 and the start issue: the title, the auto-battle with its arrows, monsters
/// hitting back, tap attack, tap targeting and recovery.</summary>
public class BattleTests : GameTest
{
	/// <summary>
	/// Looks the inventory up by tag on every access and returns the item held at index 0 of slot
	/// 0, so it follows a slot that has been replaced and, after Restart, the new scene's
	/// inventory.
	/// </summary>
	static Item FirstItem { get { return GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>().slotScrips[0].BItems[0]; } }

	[Fact]
	public void StartShowsTitleThenHudMapAndMonsters()
	{
		// At start the title text is up and no monsters are active; 5.5 s of play must bring the
		// HUD, the first map and the first wave.
		Assert.Contains("우리의 용사는", Screen("BGTitle"));
		Assert.False(Monsters.monsteron);
		Wait(5.5f);

		string hud = Screen("HUD");
		// An empty dump means nothing under BGTitle is active any more.
		Assert.Equal("", Screen("BGTitle"));
		Assert.Contains("Maplabel: 초원 1-1\n", hud);
		Assert.Contains("GoldLabel: 0\n", hud);
		Assert.Contains("GemLabel: 0\n", hud);
		Assert.Contains("HalidomLabel: 0\n", hud);
		Assert.Contains("LabelHeroLevel: 1\n", hud);
		Assert.Contains("HPLabel: 100 / 100\n", hud);
		Assert.Contains("MPLabel: 100 / 100\n", hud);
		// Only the text up to the tens of seconds is matched, because the exact second depends on
		// where the 5.5 s wait lands.
		Assert.Contains("PlayTime: 플레이시간 : 00:00:0", hud);
		Assert.Contains("WaveLabel: 1/20\n", hud);
		Assert.True(Monsters.monsteron);
		// The active set index picks which of the normal monster groups must be live in the scene.
		Assert.True(Monsters.norMonsterSet[Monsters.activemonsterSet].activeInHierarchy);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void ArrowFliesToTheTargetHitsItAndIsFreed()
	{
		Wait(5.5f);
		// Monster 0 is the first target the hero's auto-attack aims at.
		MonsterAction target = Monsters.MonsterActionClass[0];
		Assert.True(target.TargetBool);
		GameObject arrow = Game.Arrow[0];
		UIProgressBar hp = Find<UIProgressBar>("MonsterHPBar_0");

		// WaitFor(…, 3) checks up to 90 frames and then once more; the arrow must still be left of
		// x = -5 and the HP bar full, so this catches it just after launch and before the hit.
		Assert.True(WaitFor(() => arrow.activeSelf, 3));
		Assert.True(arrow.transform.position.x < -5);
		Assert.Equal(1f, hp.value);
		Assert.True(WaitFor(() => !arrow.activeSelf, 2));
		// When the arrow turns off it must be within 1.5 units of the target, so it was freed at
		// the hit and not elsewhere.
		Assert.True((arrow.transform.position - target.transform.position).magnitude < 1.5f);
		Assert.True(hp.value < 1f);
		// The floating damage label for this hit must show exactly MaxAttackpower.
		Assert.Contains("DamageLabel(Clone): " + Game.MaxAttackpower + "\n", Screen("Panel"));

		// Free again: the next shot takes the same arrow from the pool.
		Assert.True(WaitFor(() => arrow.activeSelf, 3));
		// Arrow 1 staying off shows the pool handed out arrow 0 again instead of the next pooled
		// arrow.
		Assert.False(Game.Arrow[1].activeSelf);
	}

	[Fact]
	public void CriticalHitShowsItsLabelAndShakesTheCamera()
	{
		// A probability of 10000 makes the hero's hits critical here.
		Game.HeroArcherFatalProbability = 10000;
		Wait(5.5f);
		Transform cam = GameObject.Find("main_camera").transform;
		// The camera's resting local position, taken before any hit, is the baseline for spotting
		// the shake.
		Vector3 rest = cam.localPosition;
		UIProgressBar hp = Find<UIProgressBar>("MonsterHPBar_0");
		bool shook = false;

		// The shake can start and end between checks, so every frame ORs in whether the camera
		// moved; the first wait runs until a hit lowers the HP bar, and the second gives the shake
		// up to 15 more frames to show.
		Assert.True(WaitFor(() => { shook |= cam.localPosition != rest; return hp.value < 1f; }, 4));
		Assert.True(WaitFor(() => { shook |= cam.localPosition != rest; return shook; }, 0.5f));
		// The escaped backslash matches a literal backslash-n inside the label text, not a line
		// break.
		Assert.Contains("Critical\\n", Screen("Panel"));
	}

	[Fact]
	public void KillsPayGoldCountAchievementsAndAdvanceWavesWithAMiniBossEveryThird()
	{
		bool miniBoss = false;
		// Attack 50 makes the waves fall fast enough to reach wave 4 within 40 s, and a gem drop
		// probability of 10000 ensures some gems drop.
		Game.HeroArcherAttackPower = 50;
		Game.GemDropprov = 10000;
		Wait(5);
		// miniBoss latches if wave 3 is ever a mini-boss fight; the loop stops at count 4, and on
		// failure the message shows the count that was reached.
		Assert.True(WaitFor(() => { miniBoss |= Game.minibossBattle && Game.monsterCount == 3; return Game.monsterCount == 4; }, 40), "count " + Game.monsterCount);

		Assert.True(miniBoss);
		Assert.True(Game.HaveGold > 0);
		Assert.Contains("GoldLabel: " + Game.HaveGold + "\n", Screen("HUD"));
		// Gold starts at 0 and nothing is spent, so counter 10 must equal the gold held, and
		// counter 0 must have reached at least 4.
		Assert.Equal(Game.HaveGold, Achievements.achievementCount[10]);
		Assert.True(Achievements.achievementCount[0] >= 4);
		// The wave label is read after 1.1 more seconds rather than on the frame the count
		// changed.
		Wait(1.1f);
		Assert.Contains("WaveLabel: 4/20\n", Screen("HUD"));
		Assert.True(Game.HaveGem > 0);
		Assert.Contains("GemLabel: " + Game.HaveGem + "\n", Screen("HUD"));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void BossAtWave21OnMap16LeadsToMap1OfTheNextRound()
	{
		// Map 16 with the count at 21 makes the first wave the boss fight; attack 5000 ends it
		// quickly.
		Game.sceneNumber = 16;
		Game.monsterCount = 21;
		Game.HeroArcherAttackPower = 5000;
		Wait(5.5f);
		Assert.True(Game.bossbattle);
		Assert.Contains("WaveLabel: BOSS\n", Screen("HUD"));

		// Clearing map 16 wraps to map 1, raises the clear count from 0 to 1 and the monster level
		// to 2, and the map label then shows round 2.
		Assert.True(WaitFor(() => Game.sceneNumber == 1 && Monsters.monsteron, 15));
		Assert.Equal(1, Game.ClearNum);
		Assert.Equal(2f, Game.monsterLevel);
		Assert.Contains("Maplabel: 초원 2-1\n", Screen("HUD"));
		Assert.Contains("WaveLabel: 1/20\n", Screen("HUD"));
		// With no child rescued, the first-round boss of map 16 still gives its fixed item.
		Assert.Equal(0, Game.FindChildrenCnt);
		Assert.Equal(103, FirstItem.itemID);
		// The recorded Social reports must hold a leaderboard score and progress on achievement 14
		// from the clear.
		Assert.Contains(Social.reports, r => r.kind == "score" && r.id == Game.GPGsMag.leaderboard_1);
		Assert.Contains(Social.reports, r => r.kind == "progress" && r.id == Game.GPGsMag.achievement_14);

		// Map 16's boss at clear count 20 gives item 24 (id 124); the Clear banner shows in full again.
		Assert.True(WaitFor(() => !Game.MapClearSprite.activeSelf, 5));
		// Map, clear count and wave are forced again once the first banner is gone, so the next
		// boss fight runs at clear count 20.
		Game.sceneNumber = 16;
		Game.ClearNum = 20;
		Game.monsterCount = 21;
		Assert.True(WaitFor(() => Game.MapClearSprite.activeSelf, 30));
		Assert.Equal(1f, Game.MapClearSprite.GetComponent<UISprite>().alpha);
		Inventory inventory = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
		// The new item may sit in any slot, so every slot is searched for id 124.
		Assert.Contains(inventory.slotScrips, s => s.BItems[0].itemID == 124);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void SaveThenRestartRestoresLevelGoldAndSlots()
	{
		// Certain drops from clear count 3 make an item land before the save, so the slot contents
		// can be compared after the restart.
		Game.itemDropprov = 10000;
		Game.ClearNum = 3;
		Wait(1.5f);
		Game.HaveGold = 500;
		// The 0.1 s wait gives the game a few frames with 500 gold before the weapon level-up
		// button is clicked.
		Wait(0.1f);
		Click("BtnSkillUp_Weapon");
		Assert.True(WaitFor(() => FirstItem.itemType != Item.ItemType.None, 15));
		int item = FirstItem.itemID;

		Click("BtnSave");
		// Gold is read right after the save click with no frame in between, so it is the value
		// that was saved.
		double gold = Game.HaveGold;
		Restart();
		Wait(1.5f);

		// The single weapon level-up raised the hero to level 2, and that level must come back
		// after the restart.
		Assert.Equal(2f, Game.HeroArcherLevel);
		Assert.Equal(gold, Game.HaveGold);
		Assert.Equal(item, FirstItem.itemID);
		string hud = Screen("HUD");
		Assert.Contains("LabelHeroLevel: 2\n", hud);
		Assert.Contains("GoldLabel: " + gold + "\n", hud);
		Assert.Contains("Skill_Weapon/Level: 2\n", Screen("SkillInventory"));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void MonstersHitBackTheHeroFaintsAndRevivesByTimeOrByTheRestartButton()
	{
		// 1000 extra monster HP keeps the first wave alive long enough to hit the hero.
		Game.AddMonsterHp = 1000;
		Wait(5);
		Assert.True(WaitFor(() => Game.HeroArcherCurrentHP < 100, 7));
		float hp = Game.HeroArcherCurrentHP;
		Assert.Contains("HPLabel: " + hp + " / 100\n", Screen("HUD"));
		// The hero started at full 100 HP, so the damage label must show 100 minus the current HP;
		// at 92 HP it shows 8.
		Assert.Contains("DamageLabel(Clone): " + (100 - hp) + "\n", Screen("Panel"));

		// With HP at 1, the next monster hit makes the hero faint.
		Game.HeroArcherCurrentHP = 1;
		Assert.True(WaitFor(() => !Game.heroAlive, 8));
		// 1.6 s gives the game-over popup time to appear before its dump is read.
		Wait(1.6f);
		Assert.NotEqual("", Screen("GameOverPopUp"));

		// Revival after 5 s, then the waves resume from 1.
		Assert.True(WaitFor(() => Game.heroAlive, 7));
		Assert.Equal("", Screen("GameOverPopUp"));
		Assert.True(WaitFor(() => Monsters.monsteron, 4));
		Assert.Contains("WaveLabel: 1/20\n", Screen("HUD"));

		Game.HeroArcherCurrentHP = 1;
		Assert.True(WaitFor(() => !Game.heroAlive, 8));
		Wait(1.6f);
		// The restart button revives without the timed wait; 1.1 s later the hero is alive at full
		// HP and the wave is back.
		Click("BtnRestart");
		Assert.Equal("", Screen("GameOverPopUp"));
		Wait(1.1f);
		Assert.True(Game.heroAlive);
		Assert.True(WaitFor(() => Monsters.monsteron, 4));
		Assert.Equal(Game.MaxHp, Game.HeroArcherCurrentHP);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void TapAttackHitsTheMiniBossAndTheGoldBoosterPaysPerTap()
	{
		// Starting the count at 3 makes the first wave a mini-boss fight.
		Game.monsterCount = 3;
		Wait(3.1f);
		// Level 100 and 200 MP are set so the skill can be used at once.
		Game.HeroArcherLevel = 100;
		Game.HeroArcherCurrentMP = 200;
		Wait(0.1f);
		Assert.Equal("", Screen("TapAttackArea"));
		Click("Skill_LuckyGuy");
		Assert.NotEqual("", Screen("TapAttackArea"));
		Click("TapAttackArea");
		Click("TapAttackArea");
		// Two taps pay 8 gold, so the booster gives 4 per tap, and counter 10 rises by the same 8.
		Assert.Equal(8, Game.HaveGold);
		Assert.Equal(8, Achievements.achievementCount[10]);

		Assert.True(WaitFor(() => Monsters.monsteron, 4));
		Assert.True(Game.minibossBattle);
		UIProgressBar bossHp = Find<UIProgressBar>("MonsterHPBar_Boss");
		float before = bossHp.value;
		Click("TapAttackArea");
		Assert.True(bossHp.value < before);
		// A tap's damage label must show exactly MaxTapdamage.
		Assert.Contains("DamageLabel(Clone): " + Game.MaxTapdamage + "\n", Screen("Panel"));

		// Some seconds into the fight the mini boss still stands and taps still land.
		Wait(6);
		before = bossHp.value;
		Click("TapAttackArea");
		Assert.True(bossHp.value < before);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void MpRecoversByItselfAndTheHealingFactorAddsHpRegeneration()
	{
		// Level, HP and MP are forced to known values so regeneration over the next second can be
		// measured from them.
		Wait(3.1f);
		Game.HeroArcherLevel = 60;
		Game.HeroArcherCurrentHP = 10;
		Game.HeroArcherCurrentMP = 50;
		Wait(1);
		// Without the healing factor HP stays at 10, while MP climbs on its own by 3 to 6 in the
		// second.
		Assert.Equal(10f, Game.HeroArcherCurrentHP);
		Assert.InRange(Game.HeroArcherCurrentMP, 53f, 56f);
		Assert.Contains("MPLabel: " + Game.HeroArcherCurrentMP + " / 100\n", Screen("HUD"));

		Click("Skill_HealingFactor");
		float afterUse = Game.HeroArcherCurrentHP;
		// At level 60 the skill heals 2 × 18 at once, 10 → 46; 3.2 s later exactly one more 18 has
		// been added, 46 → 64.
		Assert.Equal(10f + 2 * 18, afterUse);
		Wait(3.2f);
		Assert.Equal(afterUse + 18, Game.HeroArcherCurrentHP);
		Assert.Contains("HPLabel: " + (afterUse + 18) + " / 100\n", Screen("HUD"));
		Assert.DoesNotContain("Exception", Log);
	}
}
