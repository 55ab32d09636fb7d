/*
 * Serializable record of one skill: name, id, text, icon, MP cost, cooldown, power, level,
 * duration and type.
 */
using UnityEngine;

[System.Serializable]
public class Skill {
	public enum SkillType { None, Once, Durability, Passive};

	public string skillName;
	public int skillId;
	public string skillDesc;
	public string skillIcon;
	public int skillMpConsumption;
	public float skillCoolTime;
	public float skillPower;
	public int skillLevel;
	public float skillDurationTime;
	public SkillType skillType;

	/// <summary>
	/// cooltime comes in as an int and is stored in the float field, so this constructor cannot set
	/// a fractional cooldown.
	/// </summary>
	public Skill(string name, int id, string desc, string icon, int mpconsum, int cooltime, float power, int level, float DurationTime, SkillType type )
	{
		skillName = name;
		skillId = id;
		skillDesc = desc;
		skillIcon = icon;
		skillMpConsumption = mpconsum;
		skillCoolTime = cooltime;
		skillPower = power;
		skillLevel = level;
		skillDurationTime = DurationTime;
		skillType = type;
	}

	public Skill()
	{
	}
}
