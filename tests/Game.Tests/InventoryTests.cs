/*
 * Exercises item drops, gem upgrades, potions, skills and hero levelling in the running game,
 * reading inventory slots directly and the UI through screen dumps. DropOnEveryKill raises the
 * drop chance and clear count before the first frames, so kills quickly produce items. Slot
 * rereads the live slot on each call, so later checks see items that have been replaced. Facts
 * that use skills wait past 3 s, force level, HP and MP, and leave 0.1 s for the UI to pick them
 * up before clicking.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 7 to 10: item drops and upgrades, potions, skills and the hero level.</summary>
public class InventoryTests : GameTest
{
	/// <summary>
	/// Found by tag on every access, so it always refers to the inventory in the current scene.
	/// </summary>
	static Inventory Inventory { get { return GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>(); } }

	/// <summary>
	/// Slot i keeps its item at index 0 of BItems.
	/// </summary>
	static Item Slot(int i) { return Inventory.slotScrips[i].BItems[0]; }

	// From the third round on every kill drops one of items 0 to 5.
	static void DropOnEveryKill()
	{
		Game.itemDropprov = 10000;
		Game.ClearNum = 3;
	}

	[Fact]
	public void DropsFillSlotsUpgradeDuplicatesAndRaiseTheStats()
	{
		DropOnEveryKill();
		Wait(5);
		float attack = Game.MaxAttackpower;
		// The first drop fills slot 0, shows the item-get popup, lights the new-item mark and
		// raises attack through its stat.
		Assert.True(WaitFor(() => Slot(0).itemType != Item.ItemType.None, 10));
		Assert.Contains(" 획득\n", Screen("ItemGetPopUp"));
		Assert.NotEqual("", Screen("NewFont"));
		Assert.True(Game.MaxAttackpower > attack);

		// Only items 0 to 5 drop, so within 40 s a repeat lands in one of the first six slots and
		// raises its phase to 2 instead of taking a new slot.
		Assert.True(WaitFor(() => Enumerable.Range(0, 6).Any(i => Slot(i).itemPhase == 2), 40));
		Assert.Contains(" 강화성공\n", Screen("ItemGetPopUp"));
		// Across all 60 slots no non-zero item id may appear twice, so duplicates were upgraded
		// and not stored again.
		int[] ids = Enumerable.Range(0, 60).Select(i => Slot(i).itemID).Where(id => id != 0).ToArray();
		Assert.Equal(ids.Length, ids.Distinct().Count());

		// Opening the item panel clears the new-item mark.
		Click("BtnItem");
		Assert.Equal("", Screen("NewFont"));
		int up = Enumerable.Range(0, 6).First(i => Slot(i).itemPhase == 2);
		// The upgraded slot's name carries the +1 prefix that goes with phase 2.
		Assert.Contains("ItemSlots/" + up + "/Name: +1 ", Screen("ItemSlots"));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void TheGemUpgradeButtonPaysGemsAndRefusesWithoutGemsOrAtTheMaximum()
	{
		DropOnEveryKill();
		Wait(5);
		Assert.True(WaitFor(() => Slot(0).itemType != Item.ItemType.None, 15));
		Click("BtnItem");
		Item item = Slot(0);
		Assert.DoesNotContain("/Add: +(", Screen("ItemSlots/0"));
		// The gem price is one percent of the make price, floored, plus 5; a make price of 250
		// costs 2 + 5 = 7 gems.
		float price = Mathf.Floor(item.itemmakeprice * 0.01f) + 5;

		// One gem short: the upgrade mark stays off, and the click leaves phase 1 and the gems
		// unchanged and shows the shortage message.
		Game.HaveGem = price - 1;
		Wait(0.1f);
		Assert.Equal("", Screen("BtnItem/NewMark"));
		Click("BtnItemUp0");
		Assert.Equal(1f, item.itemPhase);
		Assert.Equal(price - 1, Game.HaveGem);
		Assert.Contains("젬이 부족합니다", Ment);

		// With exactly the price in gems the mark lights, the upgrade goes through and the balance
		// lands on 0.
		Game.HaveGem = price;
		Wait(0.1f);
		Assert.NotEqual("", Screen("BtnItem/NewMark"));
		Click("BtnItemUp0");
		Assert.Equal(2f, item.itemPhase);
		Assert.Equal(0, Game.HaveGem);
		Assert.Contains("GemLabel: 0\n", Screen("HUD"));
		Assert.Contains("ItemSlots/0/Name: +1 ", Screen("ItemSlots"));
		// The stat bonus text shows only once the item has been upgraded.
		Assert.Contains("/Add: +(", Screen("ItemSlots/0"));

		// At phase 301 the click spends nothing, keeps the phase and shows MAX as the price.
		item.itemPhase = 301;
		Game.HaveGem = 1000;
		Click("BtnItemUp0");
		Assert.Equal(301f, item.itemPhase);
		Assert.Equal(1000, Game.HaveGem);
		Assert.Contains("최대레벨입니다", Ment);
		Assert.Contains("BtnItemUp0/Price: MAX\n", Screen("ItemSlots"));
	}

	[Fact]
	public void ADropOfAnItemAtItsCapIsSoldForGold()
	{
		DropOnEveryKill();
		Wait(2);
		for (int i = 0; i < 6; i++)
		{
			// Items 0 to 5, the only drops, are placed in the first six slots at phase 301, so the
			// next drop can only be a capped duplicate.
			Inventory.slotScrips[i].BItems[0] = Inventory.Items[i];
			Inventory.Items[i].itemPhase = 301;
		}
		Assert.True(WaitFor(() => Screen("ItemGetPopUp") != "", 15));
		double gold = Game.HaveGold;

		Assert.Contains(" 최대레벨이므로 자동판매되었습니다\n", Screen("ItemGetPopUp"));
		Assert.True(Enumerable.Range(0, 6).All(i => Slot(i).itemPhase == 301));
		// Slot 6 staying empty shows the capped drop took no new slot.
		Assert.Equal(Item.ItemType.None, Slot(6).itemType);
		Wait(3);
		// The sale pays out within the next 3 s, at least 301 over the gold held when the popup
		// appeared.
		Assert.True(Game.HaveGold >= gold + 301);
	}

	[Fact]
	public void PotionsHealRestoreManaAndSpeedUpWithCooldownAndTooltip()
	{
		// Drunk in the first 3 s, before the slots look the hero up on their own.
		Wait(1f);
		// From HP 20 and MP 10 both potions overfill and stop at 100, while the heal label still
		// shows the potion's full 170.
		Game.HeroArcherCurrentHP = 20;
		Game.HeroArcherCurrentMP = 10;
		Click("HP_Potion");
		Click("MP_Potion");
		Assert.Equal(100f, Game.HeroArcherCurrentHP);
		Assert.Equal(100f, Game.HeroArcherCurrentMP);
		Assert.Contains("HPLabel: 100 / 100\n", Screen("HUD"));
		Assert.Contains("HPHeallingLabel(Clone): +170\n", Screen("Panel"));
		// A fresh cooldown shows 01:59 with a full gauge of 1.00.
		Assert.Contains("HP_Potion/CoolTime: 01:59\n", Screen("PotionBar"));
		Assert.Contains("HP_Potion/CoolGage = 1.00\n", Screen("PotionBar"));

		// On cooldown the potion refuses.
		Game.HeroArcherCurrentHP = 20;
		Click("HP_Potion");
		Assert.Equal(20f, Game.HeroArcherCurrentHP);

		PotionSlot speed = Find<PotionSlot>("Speed_Potion");
		Click("Speed_Potion");
		// The speed potion puts an attack speed of 30 on its slot and adds a buff icon.
		Assert.Equal(30f, speed.attackspeed);
		Assert.Contains("[Icon_CouragePotion]", Screen("BuffGrid"));

		// A long press shows the tooltip while held; the screen right after "press" still shows it.
		Host.Run("press MP_Potion 0.6");
		string tip = Screen("PotionToolTip");
		// The MP potion's tooltip lists +150 and a 120 s cooldown.
		Assert.Contains("+150\n", tip);
		Assert.Contains("120s\n", tip);
		Wait(0.1f);
		Assert.Equal("", Screen("PotionToolTip"));

		// A +2 purple potion (S) item shows its attack-speed bonus (scaled by 0.9) in English too,
		// once the title has closed the option popup at 2 s.
		Wait(1.5f);
		// Three gets of item 26 leave one upgraded item rather than three copies.
		for (int i = 0; i < 3; i++) Inventory.itemGet(26);
		Click("BtnOption");
		Click("BtnLanguageEnglish");
		Click("BtnItem");
		// The English bonus is written as .36, with no leading zero.
		Assert.Contains("State0/Add: +(.36)\n", Screen("ItemSlots/0"));
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void SkillsAreUsedByTappingForTheirEffectsAndShowATooltipOnLongPress()
	{
		// Attack is set before start, so the Charge check below has a known base to work from.
		Game.HeroArcherAttackPower = 100;
		Wait(3.1f);
		Game.HeroArcherLevel = 100;
		Game.HeroArcherCurrentHP = 50;
		Game.HeroArcherCurrentMP = 300;
		Wait(0.1f);

		// At level 100 Cure heals 40 for 20 MP, 50 → 90 HP and 300 → 280 MP, starts a cooldown in
		// the twenties of seconds and counts once in counter 3.
		Click("Skill_Cure");
		Assert.Equal(90f, Game.HeroArcherCurrentHP);
		Assert.Equal(280f, Game.HeroArcherCurrentMP);
		Assert.Contains("Skill_Cure/CoolTime: 00:2", Screen("SkillInventory"));
		Assert.Equal(1, Achievements.achievementCount[3]);

		float attack = Game.MaxAttackpower;
		Click("Skill_Charge");
		// Charge adds 30% of attack, floored; for an attack of 105 that is 105 + 31 = 136.
		Assert.Equal(attack + Mathf.Floor(attack * 0.30f), Game.MaxAttackpower);
		Assert.Contains("StateValue0: " + Game.MaxAttackpower + "\n", Screen("HUD"));
		Assert.Contains("[Icon_Skill_PowerUp]", Screen("BuffGrid"));

		Click("Skill_Focus");
		Assert.Contains("StateValue2: 65%\n", Screen("HUD"));
		// Charge and Focus each leave one skill buff icon, two in all.
		Assert.Equal(2, Screen("BuffGrid").Split('\n').Count(l => l.Contains("[Icon_Skill_")));

		// Thunderbolt needs a target, so the fact waits up to 5 s for the hero's attack flag.
		Assert.True(WaitFor(() => Game.heroarcherClass.AttackTimebool, 5));
		MonsterAction first = Find<MonsterOn>("MonsterManager").MonsterActionClass[0];
		float mp = Game.HeroArcherCurrentMP;
		Click("Skill_Thunderbolt");
		Assert.Equal(1, Achievements.achievementCount[2]);
		// Thunderbolt costs 12 MP, counts once in counter 2 and kills the first monster outright.
		Assert.Equal(mp - 12, Game.HeroArcherCurrentMP);
		Assert.False(first.life);

		GameObject weapon = GameObject.Find("Skill_Weapon");
		// OnPress is sent straight to the button so it stays held through the 0.6 s wait, and the
		// tooltip is read before release.
		weapon.SendMessage("OnPress", true);
		Wait(0.6f);
		string tip = Screen("SkillToolTip");
		weapon.SendMessage("OnPress", false);
		Assert.Contains("Text0: 무기강화\n", tip);
		Assert.Contains("Icon [Icon_Skill_WeaponUp]\n", tip);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void SkillsRefuseWithoutManaOnCooldownWhileActiveOrWithoutATarget()
	{
		Wait(3.1f);
		Game.HeroArcherLevel = 100;
		Game.HeroArcherCurrentHP = 50;
		Game.HeroArcherCurrentMP = 10;
		Wait(0.1f);

		// With 10 MP Cure refuses with the MP message, leaves HP at 50 and starts no cooldown.
		Click("Skill_Cure");
		Assert.Contains("MP가 부족합니다", Ment);
		Assert.Equal(50f, Game.HeroArcherCurrentHP);
		Assert.Equal("", Screen("Skill_Cure/CoolTime"));

		// With no monster targeted yet, Thunderbolt refuses with the no-target message.
		Click("Skill_Thunderbolt");
		Assert.Contains("대상이 없습니다", Ment);

		Game.HeroArcherCurrentMP = 200;
		// The first Cure spends 20 MP and the second, on cooldown, spends nothing: 200 → 180 MP,
		// and the HP reset to 50 stays.
		Click("Skill_Cure");
		Game.HeroArcherCurrentHP = 50;
		Click("Skill_Cure");
		Assert.Contains("재사용 대기중입니다", Ment);
		Assert.Equal(50f, Game.HeroArcherCurrentHP);
		Assert.Equal(180f, Game.HeroArcherCurrentMP);

		// A second Charge while the first is active is refused, so counter 5 counts only one use.
		Click("Skill_Charge");
		Click("Skill_Charge");
		Assert.Contains("이미 사용중입니다", Ment);
		Assert.Equal(1, Achievements.achievementCount[5]);
		Assert.DoesNotContain("Exception", Log);
	}

	[Fact]
	public void SkillLevelUpsWithGoldRaiseTheHeroLevelStatsAndUnlockTheNextSkill()
	{
		Wait(1.5f);
		// 100 gold buys two weapon levels: the first costs 6 (100 → 94) and the second 14 (94 →
		// 80).
		Game.HaveGold = 100;
		Wait(0.1f);
		// The Thunderbolt button stays hidden until level 3, and the HUD hint names it together
		// with that level.
		Assert.Equal("", Screen("Skill_Thunderbolt"));
		Assert.Contains("NextSkill0: 벼락\\n습득레벨\\n3\n", Screen("HUD"));

		Click("BtnSkillUp_Weapon");
		Assert.Equal(94, Game.HaveGold);
		Assert.Contains("LabelHeroLevel: 2\n", Screen("HUD"));
		// At hero level 2 the attack shown is 4.
		Assert.Contains("StateValue0: 4\n", Screen("HUD"));
		Assert.Contains("Skill_Weapon/Level: 2\n", Screen("SkillInventory"));
		Assert.Contains("BtnSkillUp_Weapon/Price: 14\n", Screen("SkillInventory"));
		Assert.Contains(Game.LevelUpEffect, e => e.activeSelf);

		Click("BtnSkillUp_Weapon");
		Wait(0.1f);
		Assert.Equal(80, Game.HaveGold);
		Assert.Contains("LabelHeroLevel: 3\n", Screen("HUD"));
		// Level 3 unlocks Thunderbolt and moves the hint on to the next skill.
		Assert.NotEqual("", Screen("Skill_Thunderbolt"));
		Assert.DoesNotContain("NextSkill0", Screen("HUD"));
		Assert.Contains("NextSkill1: ", Screen("HUD"));

		// Charge unlocks at 15; from 100 every skill is there and no hint is left.
		Game.HeroArcherLevel = 5;
		Wait(0.1f);
		Assert.Contains(": 돌격\\n습득레벨\\n15\n", Screen("NextSkillInfo"));
		Game.HeroArcherLevel = 100;
		Wait(0.1f);
		Assert.Equal("", Screen("NextSkillInfo"));
	}
}
