/*
 * Tracks eleven quests, each with a state in quest_arr: below 1 means not met, 1 means met and
 * waiting to be claimed, 2 means claimed. check_Quest moves a quest to 1 when a game counter
 * passes its threshold and lights that quest's alarm. It also re-applies the claimed look to every
 * quest at 2. Each questNN_complete acts only on state 1, pays its reward, sets the state to 2 and
 * recomputes the main alarm, which stays lit while any quest sits at 1. A reward adds gold, adds
 * source count, unlocks a mandoo through reward_mandooOpen, or raises the produce or sell level.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestVC : MonoBehaviour 
{
	/// <summary>
	/// A long compared with 1,000 for quest 1 and 100,000 for quest 10.
	/// </summary>
	public long total_mandoo_sellcount = 0;
	/// <summary>
	/// Quest 8 opens when this reaches 800.
	/// </summary>
	public int VIP_count = 0;
	/// <summary>
	/// Starts at 1; quest 7 opens at 4 or more.
	/// </summary>
	public int move_count = 1;

	public GameObject quest_alarm;
	public Sprite sprite_button_complete;
	public Text total_mandoo_text;
	public Text golden_mandoo_text;
	public Text fail_mandoo_text;
	public Text quest_produceLevel;
	public Text quest_sellLevel;
	public Text quest_move;
	public Text quest_VIP;
	public Text quest_dough;
	public Text quest_total_mandoo2;
	/// <summary>
	/// Holds one state per quest at indexes 0 to 10. It needs at least 11 entries, as do the four
	/// button lists, because check_Quest loops to 11.
	/// </summary>
	public int[] quest_arr;


	/// <summary>
	/// Parallel lists indexed by quest number: the icon, the alarm mark, the completed mark, and
	/// the button whose sprite turns to sprite_button_complete on claim.
	/// </summary>
	public System.Collections.Generic.List<GameObject> Quest_button_icon = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> Quest_button_alarm = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> Quest_button_complete = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> Quest_button = new System.Collections.Generic.List<GameObject>();

	
	public void check_Quest()
	{
		// The <= 1 test lets a met quest be set to 1 again on every call, while a quest at 2 is
		// skipped. Quests 0 and 4 open when mandoo 1 or mandoo 23 has grade 1 or more.
		if( h.script._mandoo_stats.mandoo_arr[1].grade >= 1 && quest_arr[0] <= 1 )
		{
			Quest_button_alarm[0].gameObject.SetActive(true);
			quest_arr[0] = 1;
		}
		if( total_mandoo_sellcount >= 1000 && quest_arr[1] <= 1 )
		{
			Quest_button_alarm[1].gameObject.SetActive(true);
			total_mandoo_text.text = "finish!";
			quest_arr[1] = 1;
		}
		// Quests 2 and 3 count sales of mandoo 42 and mandoo 43 on their own, apart from
		// total_mandoo_sellcount.
		if( h.script._mandoo_stats.mandoo_arr[42].sellcount >= 100 && quest_arr[2] <= 1 )
		{
			Quest_button_alarm[2].gameObject.SetActive(true);
			golden_mandoo_text.text = "finish!";
			quest_arr[2] = 1;
		}
		if( h.script._mandoo_stats.mandoo_arr[43].sellcount >= 100 && quest_arr[3] <= 1 )
		{
			Quest_button_alarm[3].gameObject.SetActive(true);
			fail_mandoo_text.text = "finish!";
			quest_arr[3] = 1;
		}
		if( h.script._mandoo_stats.mandoo_arr[23].grade >= 1 && quest_arr[4] <= 1 )
		{
			Quest_button_alarm[4].gameObject.SetActive(true);
			quest_arr[4] = 1;
		}
		// Both levels come from _world; quest_produce_reward and quest_sell_reward can raise them
		// to 10 and then run this method again.
		if( h.script._world.produceLevel >= 10 && quest_arr[5] <= 1 )
		{
			Quest_button_alarm[5].gameObject.SetActive(true);
			quest_produceLevel.text = "finish!";
			quest_arr[5] = 1;
		}
		if( h.script._world.sellLevel >= 10 && quest_arr[6] <= 1 )
		{
			Quest_button_alarm[6].gameObject.SetActive(true);
			quest_sellLevel.text = "finish!";
			quest_arr[6] = 1;
		}
		if( move_count >= 4 && quest_arr[7] <= 1)
		{
			Quest_button_alarm[7].gameObject.SetActive(true);
			quest_move.text = "finish!";
			quest_arr[7] = 1;
		}
		if( VIP_count >= 800 && quest_arr[8] <= 1 )
		{
			Quest_button_alarm[8].gameObject.SetActive(true);
			quest_VIP.text = "finish!";
			quest_arr[8] = 1;
		}
		if( h.script._setupVC.totaldough >= 50000 && quest_arr[9] <= 1 )
		{
			Quest_button_alarm[9].gameObject.SetActive(true);
			quest_dough.text = "finish!";
			quest_arr[9] = 1;
		}
		if( total_mandoo_sellcount >= 100000 && quest_arr[10] <= 1 )
		{
			Quest_button_alarm[10].gameObject.SetActive(true);
			quest_total_mandoo2.text = "finish!";
			quest_arr[10] = 1;
		}

		// Runs after the threshold checks so the main alarm sees quests that were just moved to 1.
		check_mainalarm();

		// Restores the claimed look for every quest at 2, since the threshold block above only
		// handles states below 2. For example, quest_arr[4] == 2 hides its alarm and icon and
		// shows the completed mark.
		for (int i = 0; i < 11; i++)
		{
			if(quest_arr[i] == 2)
			{
				Quest_button_alarm[i].gameObject.SetActive(false);
				Quest_button_icon[i].gameObject.SetActive(false);
				Quest_button_complete[i].gameObject.SetActive(true);
				Quest_button[i].GetComponent<Image>().sprite = sprite_button_complete;
			}
		}
		// Quests 0 and 4 get no text update, so only the other nine texts are rewritten here.
		if( quest_arr[1] == 2)
			total_mandoo_text.text = "finish!";
		if( quest_arr[2] == 2)
			golden_mandoo_text.text = "finish!";
		if( quest_arr[3] == 2)
			fail_mandoo_text.text = "finish!";
		if( quest_arr[5] == 2)
			quest_produceLevel.text = "finish!";
		if( quest_arr[6] == 2)
			quest_sellLevel.text = "finish!";
		if( quest_arr[7] == 2)
			quest_move.text = "finish!";
		if( quest_arr[8] == 2)
			quest_VIP.text = "finish!";
		if( quest_arr[9] == 2)
			quest_dough.text = "finish!";
		if( quest_arr[10] == 2)
			quest_total_mandoo2.text = "finish!";

	}

	/// <summary>
	/// Lit while any quest is met but unclaimed. Claiming the last such quest sets it to 2 first,
	/// so the call that follows turns the alarm off.
	/// </summary>
	public void check_mainalarm()
	{
		if(quest_arr[0] == 1 ||
		   quest_arr[1] == 1 ||
		   quest_arr[2] == 1 ||
		   quest_arr[3] == 1 ||
		   quest_arr[4] == 1 ||
		   quest_arr[5] == 1 ||
		   quest_arr[6] == 1 ||
		   quest_arr[7] == 1 ||
		   quest_arr[8] == 1 ||
		   quest_arr[9] == 1 ||
		   quest_arr[10] == 1 )
			
		{
			quest_alarm.gameObject.SetActive(true);
		}
		else
		{
			quest_alarm.gameObject.SetActive(false);
		}
	}



	/// <summary>
	/// Every questNN_complete ignores calls unless its quest is at 1, so a second tap on a claimed
	/// button pays nothing. Quest 0 pays 100,000, added to both gold and totalgold.
	/// </summary>
	public void quest00_complete()
	{
		if(quest_arr[0] ==1)
		{
			Quest_button_alarm[0].gameObject.SetActive(false);
			Quest_button_icon[0].gameObject.SetActive(false);
			Quest_button_complete[0].gameObject.SetActive(true);
			Quest_button[0].GetComponent<Image>().sprite = sprite_button_complete;

			h.script._world.gold += 100000;
			h.script._world.UpdateHUD();
			// The celebration effect is spawned at z 89, and its reference is stored in
			// _click.production, replacing whatever that field held.
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			h.script._world.systemgold();
			h.script._world.system_text.text = "Quest completed.\nYou earned $<color=cyan>100,000</color>";
			h.script._world.totalgold += 100000;
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);
			
			// Set to 2 before check_mainalarm so the alarm no longer counts this quest.
			quest_arr[0] = 2;
			check_mainalarm();
		}

	}

	public void quest01_complete()
	{
		if(quest_arr[1] ==1)
		{
			Quest_button_alarm[1].gameObject.SetActive(false);
			Quest_button_icon[1].gameObject.SetActive(false);
			Quest_button_complete[1].gameObject.SetActive(true);
			Quest_button[1].GetComponent<Image>().sprite = sprite_button_complete;

			// The reward unlocks mandoo 12; quests 5, 6, 7, 8 and 10 do the same for mandoos 18,
			// 31, 39, 40 and 41.
			reward_mandooOpen(12);

			quest_arr[1] = 2;
			check_mainalarm();
		}
	}
	public void quest02_complete()
	{
		if(quest_arr[2] == 1)
		{
			Quest_button_alarm[2].gameObject.SetActive(false);
			Quest_button_icon[2].gameObject.SetActive(false);
			Quest_button_complete[2].gameObject.SetActive(true);
			Quest_button[2].GetComponent<Image>().sprite = sprite_button_complete;
			
			// quest_produce_reward calls check_Quest while quest_arr[2] is still 1. That call only
			// sets it to 1 again, and the line below then marks it 2.
			quest_produce_reward();
			
			quest_arr[2] = 2;
			check_mainalarm();
		}
	}
	public void quest03_complete()
	{
		if(quest_arr[3] == 1)
		{
			Quest_button_alarm[3].gameObject.SetActive(false);
			Quest_button_icon[3].gameObject.SetActive(false);
			Quest_button_complete[3].gameObject.SetActive(true);
			Quest_button[3].GetComponent<Image>().sprite = sprite_button_complete;
			
			quest_sell_reward();
			
			quest_arr[3] = 2;
			check_mainalarm();
		}
	}
	public void quest04_complete()
	{
		if(quest_arr[4] == 1)
		{
			Quest_button_alarm[4].gameObject.SetActive(false);
			Quest_button_icon[4].gameObject.SetActive(false);
			Quest_button_complete[4].gameObject.SetActive(true);
			Quest_button[4].GetComponent<Image>().sprite = sprite_button_complete;

			// Quest 4 pays 5,000,000 by the same steps as quest 0.
			h.script._world.gold += 5000000;
			h.script._world.UpdateHUD();
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			h.script._world.systemgold();
			h.script._world.system_text.text = "Quest completed.\nYou earned $<color=cyan>5,000,000</color>";
			h.script._world.totalgold += 5000000;
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);
			
			quest_arr[4] = 2;
			check_mainalarm();
		}
	}
	public void quest05_complete()
	{
		if(quest_arr[5] == 1)
		{
			Quest_button_alarm[5].gameObject.SetActive(false);
			Quest_button_icon[5].gameObject.SetActive(false);
			Quest_button_complete[5].gameObject.SetActive(true);
			Quest_button[5].GetComponent<Image>().sprite = sprite_button_complete;
			
			reward_mandooOpen(18);
			
			quest_arr[5] = 2;
			check_mainalarm();
		}
	}
	public void quest06_complete()
	{
		if(quest_arr[6] == 1)
		{
			Quest_button_alarm[6].gameObject.SetActive(false);
			Quest_button_icon[6].gameObject.SetActive(false);
			Quest_button_complete[6].gameObject.SetActive(true);
			Quest_button[6].GetComponent<Image>().sprite = sprite_button_complete;
			
			reward_mandooOpen(31);
			
			quest_arr[6] = 2;
			check_mainalarm();
		}
	}
	public void quest07_complete()
	{
		if(quest_arr[7] ==1)
		{
			Quest_button_alarm[7].gameObject.SetActive(false);
			Quest_button_icon[7].gameObject.SetActive(false);
			Quest_button_complete[7].gameObject.SetActive(true);
			Quest_button[7].GetComponent<Image>().sprite = sprite_button_complete;
			
			reward_mandooOpen(39);
			
			quest_arr[7] = 2;
			check_mainalarm();
		}
	}
	public void quest08_complete()
	{
		if(quest_arr[8] ==1)
		{
			Quest_button_alarm[8].gameObject.SetActive(false);
			Quest_button_icon[8].gameObject.SetActive(false);
			Quest_button_complete[8].gameObject.SetActive(true);
			Quest_button[8].GetComponent<Image>().sprite = sprite_button_complete;
			
			reward_mandooOpen(40);
			
			quest_arr[8] = 2;
			check_mainalarm();
		}
	}
	public void quest09_complete()
	{
		if(quest_arr[9] ==1)
		{
			Quest_button_alarm[9].gameObject.SetActive(false);
			Quest_button_icon[9].gameObject.SetActive(false);
			Quest_button_complete[9].gameObject.SetActive(true);
			Quest_button[9].GetComponent<Image>().sprite = sprite_button_complete;
			
			// Quest 9 pays +2,000 to source 39's count instead of gold; neither gold nor the HUD
			// changes.
			h.script._source_stats.source_arr[39].count += 2000;
			
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			h.script._world.systemgold();
			h.script._world.system_text.text = "Quest completed.\nGolden cube +<color=cyan>2,000</color>";
			
			quest_arr[9] = 2;
			check_mainalarm();
		}
	}
	public void quest10_complete()
	{
		if(quest_arr[10] ==1)
		{
			Quest_button_alarm[10].gameObject.SetActive(false);
			Quest_button_icon[10].gameObject.SetActive(false);
			Quest_button_complete[10].gameObject.SetActive(true);
			Quest_button[10].GetComponent<Image>().sprite = sprite_button_complete;
			
			reward_mandooOpen(41);
			
			quest_arr[10] = 2;
			check_mainalarm();
		}
	}



	/// <summary>
	/// Unlocks mandoo n: raises its grade by one and adds its object to _world.mandoolist and to
	/// mymandoo. It then switches its button, first star, thumbnail and gauge to the developed
	/// look.
	/// </summary>
	public void reward_mandooOpen(int n)
	{
		h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].name.text = h.script._mandoo_stats.mandoo_arr[n].name;
		// The grade is raised before check_gradebutton_text so that call sees the new grade.
		h.script._mandoo_stats.mandoo_arr[n].grade++;
		h.script._developVC.check_gradebutton_text(n);
		h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_object.GetComponent<Image>().sprite = h.script._developVC.get_button_sprite;
		h.script._world.mandoolist.Add(h.script._mandoo_stats.mandoo_arr[n].mandoo_object);
		h.script._world.mymandoo ++;
		
		h.script._mandoo_stats_sub.mandoo_GradeStar_arr[n].star01.gameObject.SetActive(true);
		// Opaque white leaves the thumbnail untinted.
		h.script._mandoo_stats_sub.mandoo_thumbnail[n].GetComponent<Image>().color = new Color(1,1,1,1);


		
		// Refreshes the source alarms after the unlock, whose message below asks for ingredients.
		h.script._developVC.check_sourceAlarm();
		h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
		h.script._world.selevration_sound();	
		h.script._world.systemgold();
		h.script._world.system_text.text = "<color=#00FFFFFF>"+h.script._mandoo_stats.mandoo_arr[n].name+"</color>\nDevelopment complete.\nPlease purchase the necessary ingredients.";
		h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_tmp_text.SetActive(false);
		h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text_object.SetActive(true);
		h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage.SetActive(true);

		// The gauge starts from the mandoo's current sellcount against maxcount, and the text
		// shows maxcount cast to int. For example, sellcount 30 with maxcount 100 shows 30 / 100.
		h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_bar.fillAmount = h.script._mandoo_stats.mandoo_arr[n].sellcount / h.script._mandoo_stats.mandoo_arr[n].maxcount;
		h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_text.text = h.script._mandoo_stats.mandoo_arr[n].sellcount +" / "+(int)h.script._mandoo_stats.mandoo_arr[n].maxcount;



	}










	/// <summary>
	/// Raises produceLevel by one and produce_rate by 0.03, in three branches chosen by the level
	/// before the raise: up to 18, exactly 19, or 20 and above. Every branch spawns the celebration
	/// and rewrites Text_produceLevel.
	/// </summary>
	public void quest_produce_reward()
	{
		// A level of 18 or below rises by one. The quest text shows the number only while the new
		// level is 9 or below, and then check_Quest runs so that reaching 10 marks quest 5. For
		// example, 9 becomes 10, the number is not written, and quest_arr[5] moves to 1.
		if( h.script._world.produceLevel <= 18)
		{
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			
			h.script._world.produce_rate += 0.03f;
			h.script._world.produceLevel += 1;
			h.script._world.Text_produceLevel.text = h.script._world.produceLevel.ToString();
			if( h.script._world.produceLevel <=9)
			{
				h.script._questVC.quest_produceLevel.text = h.script._world.produceLevel.ToString();
			}
			h.script._upgradeVC.check_upgrade_level();
			h.script._world.system_upgrade_produce();
			
			
			
			h.script._questVC.check_Quest();
		}
		else if( h.script._world.produceLevel == 19)
		{
			
			
			// Going from 19 to 20, the upgrade panel's level reads Max, and check_Quest is not
			// called.
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			
			h.script._world.produce_rate += 0.03f;
			h.script._world.produceLevel += 1;
			h.script._world.Text_produceLevel.text = h.script._world.produceLevel.ToString();
			
			h.script._upgradeVC.check_upgrade_level();
			h.script._upgradeVC.produce_Level.text = "Max";
			h.script._world.system_upgrade_produce();
		}
		else
		{
			
			
			// At 20 or above, the level and rate still rise, but only the rate text is rewritten,
			// shown to two decimals.
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			
			h.script._world.produce_rate += 0.03f;
			h.script._world.produceLevel += 1;
			h.script._world.Text_produceLevel.text = h.script._world.produceLevel.ToString();
			
			h.script._upgradeVC.produce_rate.text = "+"+ h.script._world.produce_rate.ToString("0.00");
		}
	}

	/// <summary>
	/// Same three branches as quest_produce_reward, but for sellLevel: sell_rate rises by 0.003 per
	/// level and, past 19, is shown to three decimals.
	/// </summary>
	public void quest_sell_reward()
	{
		if( h.script._world.sellLevel <= 18)
		{
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			
			h.script._world.sell_rate += 0.003f;
			h.script._world.sellLevel += 1;
			h.script._world.Text_sellLevel.text = h.script._world.sellLevel.ToString();
			
			if( h.script._world.sellLevel <=9)
			{
				h.script._questVC.quest_sellLevel.text = h.script._world.sellLevel.ToString();
			}
			h.script._upgradeVC.check_upgrade_level();
			h.script._world.system_upgrade_sell();
			
			
			h.script._questVC.check_Quest();
		}
		else if( h.script._world.sellLevel == 19)
		{
			
			
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			
			h.script._world.sell_rate += 0.003f;
			h.script._world.sellLevel += 1;
			h.script._world.Text_sellLevel.text = h.script._world.sellLevel.ToString();
			
			h.script._upgradeVC.check_upgrade_level();
			h.script._upgradeVC.sell_Level.text = "Max";
			h.script._world.system_upgrade_sell();
		}
		else
		{
			
			
			h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
			h.script._world.selevration_sound();	
			
			h.script._world.sell_rate += 0.003f;
			h.script._world.sellLevel += 1;
			h.script._world.Text_sellLevel.text = h.script._world.sellLevel.ToString();
			
			h.script._world.system_upgrade_sell();
			h.script._upgradeVC.sell_rate.text = "+"+ h.script._world.sell_rate.ToString("0.000");
		}
	}
}
