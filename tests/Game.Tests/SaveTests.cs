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
		Click("BtnTreasure");
		Assert.Equal(treasures, Screen("TreasureSlots"));
		Assert.Contains("Lv.1", treasures);
		Assert.DoesNotContain("Exception", Log);
	}
}
