using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Job 18: what the save button does not cover (wave-end and exit saves, what the next start restores).</summary>
public class SaveTests : GameTest
{
	[Fact]
	public void WaveEndAndExitButtonSave_NextStartRestoresSkillsTreasureAchievementsAndCooldownsLessTheTimeAway()
	{
		Wait(5.5f);
		WaitFor(() => File.Exists(Path.Combine(save, "HeroData.xml")), 10);
		Assert.Equal(1, PlayerPrefs.GetInt("PLAYNUMBER"));

		Game.HaveGold = 1000;
		Game.HaveHalidom = 10;
		Click("BtnSkillUp_Weapon");
		Click("BtnSkillUp_Weapon");
		Click("BtnTreasure");
		Click("BtnTreasureGet");
		Click("HP_Potion");
		Wait(1.5f);
		string treasures = Screen("TreasureSlots");
		double kills = Achievements.achievementCount[0];
		// Fractional and exponent-form values load back.
		Game.HeroArcherCurrentMP = 50.5f;
		Find<SkillSlotScripts>("Skill_Thunderbolt").LightningUpPower = 1.5e9f;
		Host.Run("key back");
		Click("BtnExit");
		Assert.True(Application.quitRequested);

		Away(30);
		Restart();
		Wait(1.5f);
		Assert.Equal(3, Game.skillslotsscripts[0].skills[0].skillLevel);
		Assert.Contains("Skill_Weapon/Level: 3", Screen("SkillInventory"));
		Assert.Equal(kills, Achievements.achievementCount[0]);
		Assert.InRange(Game.potionslot[0].CoolTime, 80f, 90f);
		Assert.Contains("HP_Potion/CoolTime: 01:2", Screen("HUD"));
		Assert.Equal(0.5f, Game.HeroArcherCurrentMP % 1f);
		Click("BtnTreasure");
		Assert.Equal(treasures, Screen("TreasureSlots"));
		Assert.Contains("Lv.1", treasures);
		Assert.DoesNotContain("Exception", Log);

		// Back after the cooldown ran out, then saved and back soon: the potion stays ready.
		Click("BtnSave");
		Away(200);
		Restart();
		Wait(0.1f);
		Click("BtnSave");
		Away(10);
		Restart();
		Wait(0.1f);
		Assert.Equal(0f, Game.potionslot[0].CoolTime);
		Assert.DoesNotContain("HP_Potion/CoolTime", Screen("HUD"));
	}
}
