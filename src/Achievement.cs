/*
 * Serializable data record for one achievement, holding its display name, index, level, icon
 * sprite name, target value and reward, filled by the full constructor or field by field.
 */
using UnityEngine;
[System.Serializable]
public class Achievement
{
		 
		public string AchievementName;
		public int AchievementID;
		public int AchievementLevel;
		public string AchievementIcon;
		public double AchievementValue;
		public float AchievementReward;

	public Achievement (string Name, int Id, int Level, string Icon, double Value, float Reward)
	{
				AchievementName = Name;
				AchievementID = Id;
				AchievementLevel = Level;
				AchievementIcon = Icon;
				AchievementValue = Value;
				AchievementReward = Reward;
		}

	public Achievement ()
	{

	}

}
