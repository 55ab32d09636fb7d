/*
 * Serializable record for one treasure: name, icon, tap and stat bonuses, potion and booster
 * boosts, level and level-up price, type, value and grade. All fields are public, so callers read
 * and write them directly.
 */
using UnityEngine;

[System.Serializable]
public class Treasure {

	
	public string TreasureName;
	public int TreasureId;
	public string TreasureDesc;
	public string TreasureIcon;
	
	public float TreasureTapDamage;

	public float TreasureAddAttackpower;

	public float TreasureAddHp;
	public float TreasureMpUp;
	public float TreasureAttackUp;
	public float TreasureAddGold;
	
	public float TreasureHpUp;

	public float TreasureAttackUpDurUp;
	public float TreasureFatalUpDurUp;
	public float TreasureGoldBoosterDurUp;
	public float TreasureLightningPowerUp;

	public float TreasureRedpotionUp;
	public float TreasureBluepotionUp;
	public float TreasurePurplepotionUp;

	public float TreasureMpRecoveryPowerUp;

	public int TreasureLevel;
	public float TreasureLevelUpPrice;

	public TreasureType Treasuretype;
	public int TreasureValue;

	//Potion
	public string TreasureStateName;
	public float TreasureCurePower;
	
	//Treasure
	public int TreasureGrade;

	/// <summary>
	/// Arguments are positional and each one is copied into the field of the same role, in the same
	/// order as they are listed.
	/// </summary>
	public Treasure(string name, int id, string desc, string icon, float damage, float AddAttackpower, float AddHp, float MpUp, float AttackUp, float AddGold,
	                float HpUp, float AttackUpDurUp, float FatalUpDurUp, float GoldBoosterDurUp, float LightningPowerUp, 
	                float RedpotionUp, float BluepotionUp, float PurplepotionUp, float MpRecoveryPowerUp, int Level, float LevelUpPrice, TreasureType type, int value,
	                string StateName, float CurePower
	                , int Grade)
	{
		TreasureName = name;
		TreasureId = id;
		TreasureDesc = desc;
		TreasureIcon = icon;

		TreasureTapDamage = damage;

		TreasureAddAttackpower = AddAttackpower;

		TreasureAddHp = AddHp;
		TreasureMpUp = MpUp;
		TreasureAttackUp = AttackUp;
		TreasureAddGold = AddGold;

		TreasureHpUp = HpUp;

		TreasureAttackUpDurUp = AttackUpDurUp;
		TreasureFatalUpDurUp = FatalUpDurUp;
		TreasureGoldBoosterDurUp = GoldBoosterDurUp;
		TreasureLightningPowerUp = LightningPowerUp;

		TreasureRedpotionUp = RedpotionUp;
		TreasureBluepotionUp = BluepotionUp;
		TreasurePurplepotionUp = PurplepotionUp;

		TreasureMpRecoveryPowerUp = MpRecoveryPowerUp;

		TreasureLevel = Level;
		TreasureLevelUpPrice = LevelUpPrice;

		Treasuretype = type;
		TreasureValue = value;

		TreasureStateName = StateName;
		TreasureCurePower = CurePower;
		
		TreasureGrade = Grade;
		
	}
	
	/// <summary>
	/// Sets only the type; every other field keeps its default, meaning null strings and zero
	/// numbers.
	/// </summary>
	public Treasure(TreasureType type)
	{
		Treasuretype = type;
	}
	
	/// <summary>
	/// Leaves every field at its default value.
	/// </summary>
	public Treasure()
	{
		
	}
	
	/// <summary>
	/// None comes first, so it is the default Treasuretype for objects built with the empty
	/// constructor.
	/// </summary>
	public enum TreasureType
	{
		None,
		Treasure,
	}
}
