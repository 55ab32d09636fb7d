/*
 * Keeps the twelve achievement records, their progress counters and their UI slots, and persists
 * them as XML. Start either loads the saved records, when the PlayerPrefs flag shows an earlier
 * save, or builds the default list from localized names, then binds each record to the panel child
 * with the same index. Update hides slots outside a vertical band and shows how many achievements
 * have a reward ready. levelUp, called from a slot when its reward is taken, resets the counter
 * and recomputes target and reward; DataSave writes everything back and sets the flag.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml; 

public class AchievementManager : MonoBehaviour
{

  
		/// <summary>
		/// Slot objects and their AchievementSlot components share indices with achievements; Start
		/// fills both from the first 12 panel children, and Update reads all 12 entries.
		/// </summary>
		GameObject[] achievementSlot = new GameObject[12];
		[System.NonSerialized]
		public AchievementSlot[] achievementSlotClass = new AchievementSlot[12];

		/// <summary>
		/// Progress toward each achievement's AchievementValue, indexed like achievements; levelUp
		/// sets an entry back to 0 and the saved file carries it between sessions.
		/// </summary>
		[System.NonSerialized]
		public double[] achievementCount = new double[12];

		public GameObject AchievementPanel;

		public List<Achievement> achievements = new  List<Achievement> ();

		int gamenumber;

		public float slotPositionMin;
		public float slotPositionMax;

		public UILabel Completevalue;

		LanguageManager languageclass;

		void Start ()
		{
				// The value 2 is written only by DataSave, so it marks an earlier save; any other
				// value, including the default 0 on a first run, builds fresh defaults.
				gamenumber = PlayerPrefs.GetInt ("AchievementManagerSave");
				languageclass = GameObject.Find ("LanguageManager").GetComponent<LanguageManager> ();

		for (int i = 0; i < 12; i++) 
		{
			achievementCount[i] = 0;
		}

				// The loaded branch adds 12 empty records first because DataLoad writes into
				// existing indices rather than adding new ones.
				if (gamenumber == 2) {

						for (int i = 0; i < 12; i++) 
						{
							achievements.Add(new Achievement());
						}
						DataLoad ();
				} else {
						// Defaults all start at level 1 with reward 5; the fifth argument is the
						// first target count, for example 500 for entry 0 and 3000 for entry 10.
						achievements.Add (new Achievement (languageclass.Fightingallthemonsters, 0, 1, "Icon_OllMonster", 500, 5f));
						achievements.Add (new Achievement (languageclass.Successfulrescue, 1, 1, "Icon_Child", 5, 5f));
						achievements.Add (new Achievement (languageclass.Usethethunderbolt, 2, 1, "Icon_Skill_Lightning", 120, 5f));
						achievements.Add (new Achievement (languageclass.Usethecure, 3, 1, "Icon_Skill_Cure", 20, 5f));
						achievements.Add (new Achievement (languageclass.Usingmentalfocus, 4, 1, "Icon_Skill_SpeedUp", 3, 5f));
						achievements.Add (new Achievement (languageclass.Usethecharge, 5, 1, "Icon_Skill_PowerUp", 5, 5f));
						achievements.Add (new Achievement (languageclass.UsingLuckyGuy, 6, 1, "Icon_Skill_GoldBooster", 2, 5f));
						achievements.Add (new Achievement (languageclass.Usehealingfactor, 7, 1, "Icon_Skill_LifeRegeneration", 6, 5f));
			achievements.Add (new Achievement (languageclass.TreasurerecoveryofTreasureHunter, 8, 1, "Icon_Collect", 1, 5f));
						achievements.Add (new Achievement (languageclass.rebirth, 9, 1, "Icon_Rebirth", 1, 5f));
						achievements.Add (new Achievement (languageclass.Goldacquisition, 10, 1, "Icon_GoldAchievement", 3000, 5f));
						achievements.Add (new Achievement (languageclass.Gettingsupplies, 11, 1, "Icon_Supplies", 1, 5f));
				}



				// Panel child i becomes slot i, so the child order in the hierarchy must match the
				// achievement indices.
				for (int i = 0; i < achievements.Count; i++) {
						achievementSlot [i] = AchievementPanel.transform.GetChild (i).gameObject;
						achievementSlotClass [i] = achievementSlot [i].GetComponent<AchievementSlot> ();


				}




		}

		/// <summary>
		/// Resets the counter for achievement num, raises its level, recomputes its target with a
		/// per-index growth factor, then derives the reward from the new level. Expects num in
		/// 0..11.
		/// </summary>
		public void levelUp (int  num)
		{
		achievementCount [num] = 0;
				achievements [num].AchievementLevel += 1;

				if (num == 0 || num == 2) {
						// Example for entry 0: target 500 becomes floor(500 × 1.75) = 875, then
						// floor(875 × 1.75) = 1531 at the next level.
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.75f);
				} else if (num == 1 || num == 3) {
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.5f);
				} else if (num == 4 || num == 11) {
						// The +1 keeps small targets growing: entry 4 at 3 gives floor(3 × 1.18) +
						// 1 = 4, where the factor alone would leave 3.
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.18f) + 1;
				} else if (num == 5) {
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.2f) + 1;
				} else if (num == 6) {
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.15f) + 1;
				} else if (num == 7) {
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.17f) + 1;
				} else if (num == 8) {
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.25f) + 1;
				} else if (num == 9) {
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.1f) + 1;
				} else if (num == 10) {
						achievements [num].AchievementValue = Mathf.Floor ((float)achievements [num].AchievementValue * 1.8f);
				}
		// Reward = round((3L)² × 0.0275) + 5 for the new level L; at L = 2 that is round(0.99) + 5
		// = 6, at L = 3 round(2.2275) + 5 = 7.
		achievements [num].AchievementReward = Mathf.Round (achievements [num].AchievementLevel * 3 * (achievements [num].AchievementLevel * 3) * 0.0275f) + 5;
		}

		void Update ()
		{

				// A slot is active only while its world y lies strictly between slotPositionMin
				// and slotPositionMax, so slots scrolled outside the band are hidden each frame.
				for (int i = 0; i < 12; i++) {

					if (achievementSlot [i].transform.position.y > slotPositionMin) {
						if(achievementSlot[i].transform.position.y < slotPositionMax)
						{
						achievementSlot[i].SetActive(true);
						}
						else
						{
							achievementSlot[i].SetActive(false);
						}
					} else {
						achievementSlot[i].SetActive(false);
					}
				}

			// Counts achievements below level 21 whose counter has reached the current target,
			// meaning a reward is ready; entries at level 21 or above are skipped.
			int completecount=0;

		for(int i = 0; i < 12; i++)
		{
			if(achievements [i].AchievementLevel < 21)
			  {
				if(achievements[i].AchievementValue <= achievementCount[i])
				{
					completecount++;
				}
			}
		}

			Completevalue.text = languageclass.Completingachievements + " : "  + completecount.ToString();
				

		}

		/// <summary>
		/// Every child of Records overwrites all 12 entries, so with several children the last one
		/// wins. Attribute names are "achievements" + index + field name, matching DataSave.
		/// </summary>
		void DataLoad ()
		{ 
				XmlDocument xmlDoc = new XmlDocument (); 
				// Clearing XmlResolver stops Load from fetching external DTDs or entities
				// referenced by the file.
				xmlDoc.XmlResolver = null;
				xmlDoc . Load (Application.persistentDataPath + "/AchievementManagerData.xml");
				XmlElement elmRoot = xmlDoc ["Records"]; 

				foreach (XmlElement elmRead in elmRoot.ChildNodes) {
			for(int i = 0; i < 12; i++)
			{
						achievements [i].AchievementName  = elmRead.GetAttribute ("achievements" + i.ToString () + "AchievementName");
						achievements [i].AchievementID  = int.Parse (elmRead.GetAttribute ("achievements" + i.ToString () + "AchievementID"));
						achievements [i].AchievementLevel = int.Parse (elmRead.GetAttribute ("achievements" + i.ToString () + "AchievementLevel"));
				achievements [i].AchievementIcon = elmRead.GetAttribute ("achievements" + i.ToString () + "AchievementIcon");
				achievements [i].AchievementValue =double.Parse (elmRead.GetAttribute ("achievements" + i.ToString () + "AchievementValue"));
						// Rewards from levelUp are whole numbers (Mathf.Round plus 5), so the
						// saved text has no decimal part for int.Parse to meet.
						achievements [i].AchievementReward = int.Parse (elmRead.GetAttribute ("achievements" + i.ToString () + "AchievementReward"));
				achievementCount[i] = double.Parse(elmRead.GetAttribute("achievements" + i.ToString () + "achievementCount"));
			}

				}



		}

		/// <summary>
		/// Writes all 12 records and counters as attributes of one Record element under Records,
		/// overwriting the XML file in the persistent data folder. Setting the flag to 2 makes the
		/// next Start take the loading branch.
		/// </summary>
		public void DataSave ()
		{
				gamenumber = 2;
				PlayerPrefs.SetInt ("AchievementManagerSave", gamenumber); 

				XmlDocument xmlDoc = new XmlDocument (); 
				XmlElement elmRoot = xmlDoc.CreateElement ("Records"); 
				xmlDoc.AppendChild (elmRoot);
				XmlElement elmNewCard = xmlDoc.CreateElement ("Record"); 
				

		for(int i = 0; i < 12; i++)
		{
			elmNewCard.SetAttribute ("achievements" + i.ToString () + "AchievementName", achievements [i].AchievementName); 
			elmNewCard.SetAttribute ("achievements" + i.ToString () + "AchievementID", achievements [i].AchievementID.ToString()); 
			elmNewCard.SetAttribute ("achievements" + i.ToString () + "AchievementLevel", achievements [i].AchievementLevel.ToString()); 
			elmNewCard.SetAttribute ("achievements" + i.ToString () + "AchievementIcon", achievements [i].AchievementIcon); 
			elmNewCard.SetAttribute ("achievements" + i.ToString () + "AchievementValue",achievements [i].AchievementValue.ToString());
			elmNewCard.SetAttribute ("achievements" + i.ToString () + "AchievementReward", achievements [i].AchievementReward.ToString());
			elmNewCard.SetAttribute ("achievements" + i.ToString () + "achievementCount",achievementCount[i].ToString());
		}
		// Appends the filled Record to the root created above; the file is saved only after all
		// attributes are set.
		xmlDoc.GetElementsByTagName ("Records").Item (0).AppendChild (elmNewCard); 
				xmlDoc.Save (Application.persistentDataPath + "/AchievementManagerData.xml"); 
 

		}

} 
