/*
 * Holds the shop's numbers, shows them on the HUD and in one shared system popup, and plays the
 * shop on its own while Auto is on. Start reads saved progress over the scene values, has the
 * other controllers rebuild their state from it, fills the quest and setup texts, and only then
 * starts the one-second satisfaction decay. Update turns the produce and sell rates into timed
 * taps sent to the click object and to the first waiting dish. save runs on pause and on quit and
 * writes the same keys that load reads, so a value added to one must be added to the other under
 * the same key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop's state, HUD and system popup. Starting values come from the scene; saved progress
/// replaces them when the game scene starts.
/// </summary>
public class world : MonoBehaviour
{
	public int gold;
	/// <summary>
	/// Lifetime gold.
	/// </summary>
	public long totalgold;
	/// <summary>
	/// Recomputed by check_userlevel from the total sold, but also saved and loaded, so the saved
	/// value shows until that method next runs.
	/// </summary>
	public int level = 1;
	/// <summary>
	/// Dough left and its capacity.
	/// </summary>
	public int dough_now;
	/// <summary>
	/// Shown as "dough_now/dough" in dough_text.
	/// </summary>
	public int dough;
	public int dough_upgradelevel = 1;
	/// <summary>
	/// What a dough ad refills: capacity less what is left.
	/// </summary>
	public int refill_dough;
	/// <summary>
	/// Automatic taps per second while Auto is on.
	/// </summary>
	public float produce_rate;
	public int produceLevel = 1;
	/// <summary>
	/// Automatic sales per second while Auto is on.
	/// </summary>
	public float sell_rate;
	public int sellLevel = 1;
	/// <summary>
	/// Satisfaction, the price factor that sales multiply by: 0 to 1.
	/// </summary>
	public float manjok_down = 1f;
	/// <summary>
	/// Percent points of satisfaction lost each second.
	/// </summary>
	public float manjok_Downrate;
	public int manjok_level;
	/// <summary>
	/// Not among the saved keys, so it keeps its scene value on every start.
	/// </summary>
	public int Goldenmandoo_rate;
	public int Blackmandoo_rate;
	public int Blackmandoo_level;
	/// <summary>
	/// Locations: 0 not bought, 1 franchise, 2 the active shop.
	/// </summary>
	public int move0 = 2;
	/// <summary>
	/// Same 0/1/2 states as move0.
	/// </summary>
	public int move1;
	public int move2;
	public int move3;
	/// <summary>
	/// The dish prefabs a batch draws from; mymandoo is their count.
	/// </summary>
	public List<GameObject> mandoolist = new List<GameObject>();
	public int mymandoo;
	/// <summary>
	/// Seconds the auto-seller has waited since the last sale.
	/// </summary>
	public float sell_instnum;
	/// <summary>
	/// 1 while a burst is running, 0 otherwise; startbust checks it so Max_click is never halved
	/// twice.
	/// </summary>
	public int bust_check;
	/// <summary>
	/// Read by startbust to choose between starting and ending a burst.
	/// </summary>
	public int bust_Onoff;
	/// <summary>
	/// Seconds until the next rewarded ad; AD_time is the cooldown.
	/// </summary>
	public int AD_delay;
	public int AD_time = 60;

	public Text gold_text;
	public Text manjok_text;
	public Text level_text;
	public Text dough_text;
	public Text price_text;
	public Text system_text;
	public Text Text_produceLevel;
	public Text Text_sellLevel;

	public GameObject system_pop;
	public GameObject dough_warning;
	public GameObject dough_refill;
	public GameObject Event_icon;
	public GameObject icon_bust;
	public GameObject event_bust;
	public GameObject effect_coins;
	public GameObject effect_price;
	public GameObject effect_selebration;

	public AudioSource sound_selebration;
	public AudioSource sound_basic;
	public AudioSource sound_menu;

	/// <summary>
	/// Seconds gathered since the last automatic tap; set back to 0 each time a tap fires.
	/// </summary>
	float auto_produce;
	/// <summary>
	/// Max_click as it was before a burst halved it; startbust puts it back when the burst ends.
	/// </summary>
	float Max_click_basic;

	public void UpdateHUD ()
	{
		gold_text.text = Currency.currency (gold);
		// The factor shown as a rounded percent: 0.876 shows "88%".
		manjok_text.text = (manjok_down * 100).ToString ("0") + "%";
	}

	/// <summary>
	/// This popup and the three below all write into the same system_pop text, so the latest call's
	/// message is the one shown.
	/// </summary>
	public void systemgold ()
	{
		system_pop.SetActive (true);
		system_text.text = "Not enough gold.";
	}

	public void systemcount ()
	{
		system_pop.SetActive (true);
		system_text.text = "You can't stock this ingredient any higher.";
	}

	public void system_upgrade_produce ()
	{
		system_pop.SetActive (true);
		system_text.text = "An assistant was hired.\nProduction speed has increased.";
	}

	public void system_upgrade_sell ()
	{
		system_pop.SetActive (true);
		system_text.text = "A clerk was hired.\nSales speed has increased.";
	}

	public void selevration_sound ()
	{
		sound_selebration.Play ();
	}

	public void basic_sound ()
	{
		sound_basic.Play ();
	}

	public void menu_sound ()
	{
		sound_menu.Play ();
	}

	/// <summary>
	/// Hides the empty-dough warning and refill button while any dough is left.
	/// </summary>
	public void check_dough ()
	{
		// Refreshed on every call, even when no dough is left: capacity 100 with 30 left gives a
		// refill of 70. The warning and the refill button are only hidden here, never shown.
		refill_dough = dough - dough_now;
		if (dough_now > 0) {
			dough_warning.SetActive (false);
			dough_refill.SetActive (false);
		}
	}

	public void manjok_up ()
	{
		// One point per call, capped: 0.995 becomes 1.0.
		manjok_down += 0.01f;
		if (manjok_down > 1f) {
			manjok_down = 1f;
		}
		UpdateHUD ();
	}

	IEnumerator manjok_Coroutine ()
	{
		// Each second takes manjok_Downrate / 100 off the factor: a rate of 2 takes it from 1 to 0
		// in 50 seconds, then holds it at 0.
		while (gameObject != null) {
			yield return new WaitForSeconds (1f);
			manjok_down -= manjok_Downrate / 100f;
			if (manjok_down < 0f) {
				manjok_down = 0f;
			}
			UpdateHUD ();
		}
	}

	/// <summary>
	/// One level for every 500 dumplings sold in all.
	/// </summary>
	public void check_userlevel ()
	{
		// Integer division on the total: 1234 sold gives 1 + 2 = level 3.
		level = 1 + (int)(h.script._questVC.total_mandoo_sellcount / 500);
		level_text.text = "Lv." + level;
	}

	/// <summary>
	/// With bust_Onoff at 0 a burst starts and a batch needs half the taps; otherwise a running
	/// burst ends.
	/// </summary>
	public void startbust ()
	{
		if (bust_Onoff == 0) {
			// A second start while a burst already runs keeps the halved value: Max_click 20 goes
			// to 10 once and stays 10.
			if (bust_check == 0) {
				Max_click_basic = h.script._click.Max_click;
				h.script._click.Max_click = Max_click_basic / 2;
			}
			bust_check = 1;
			event_bust.SetActive (true);
		} else if (bust_check == 1) {
			bust_check = 0;
			event_bust.SetActive (false);
			h.script._click.Max_click = Max_click_basic;
		}
	}

	public void AD_delayStart ()
	{
		// A call during a cooldown puts the count back to AD_time without starting a second
		// coroutine, which would otherwise make the count fall two seconds per second.
		bool counting = AD_delay > 0;
		AD_delay = AD_time;
		if (!counting) {
			StartCoroutine ("AD_delayCoroutine");
		}
	}

	IEnumerator AD_delayCoroutine ()
	{
		// With AD_time 60 the loop ends after 60 one-second waits, leaving AD_delay at 0.
		while (AD_delay > 0) {
			yield return new WaitForSeconds (1f);
			AD_delay--;
		}
	}

	public void AD_delayPop ()
	{
		system_pop.SetActive (true);
		system_text.text = "The next ad is ready in " + AD_delay + " seconds.";
	}

	/// <summary>
	/// Auto (SetupVC.pause_Auto 0) kneads and sells through the player's own taps, at the hired
	/// rates times the location's.
	/// </summary>
	void Update ()
	{
		// Any non-zero pause_Auto stops both automatic producing and automatic selling.
		if (h.script._setupVC.pause_Auto != 0) {
			return;
		}
		auto_produce += Time.deltaTime;
		// One tap every 1 / (rate x location factor) seconds: a rate of 2 at a factor of 1.5 taps
		// every third of a second. With a product of 0 the float division gives infinity, so no
		// tap fires.
		if (auto_produce >= 1f / (produce_rate * h.script._move.produce_rate_moveUp)) {
			auto_produce = 0;
			// Down then up, as one full touch on the click object.
			h.script._click.gameObject.SendMessage ("OnMouseDown");
			h.script._click.gameObject.SendMessage ("OnMouseUp");
		}
		sell_instnum += Time.deltaTime;
		if (sell_instnum >= 1f / (sell_rate * h.script._move.sell_rate_moveUp)) {
			// Only the first entry that is still there is sold; destroyed dishes compare equal to
			// null and are skipped.
			foreach (GameObject m in h.script._click.sellmanoo_inst) {
				if (m != null) {
					m.SendMessage ("OnMouseDown");
					break;
				}
			}
		}
	}

	void Start ()
	{
		// Runs first, so every check below reads saved values rather than the scene's.
		load ();

		// chech_mandooStar restores maxcount first; check_mandooGrade appends to mandoolist, so it
		// runs once.
		h.script._mandoo_stats.chech_mandooStar ();
		h.script._mandoo_stats.check_mandooGrade ();
		h.script._move.check_move ();

		h.script._setupVC.text_totaldough.text = h.script._setupVC.totaldough.ToString ();
		h.script._setupVC.text_totalmandoo.text = Currency.currency (h.script._questVC.total_mandoo_sellcount);
		h.script._setupVC.text_totalgold.text = Currency.currency (totalgold);
		h.script._questVC.total_mandoo_text.text = h.script._questVC.total_mandoo_sellcount.ToString ();
		h.script._questVC.quest_total_mandoo2.text = h.script._questVC.total_mandoo_sellcount.ToString ();
		h.script._questVC.golden_mandoo_text.text = h.script._mandoo_stats.mandoo_arr [42].sellcount.ToString ();
		h.script._questVC.fail_mandoo_text.text = h.script._mandoo_stats.mandoo_arr [43].sellcount.ToString ();
		h.script._questVC.quest_produceLevel.text = produceLevel.ToString ();
		h.script._questVC.quest_sellLevel.text = sellLevel.ToString ();
		// Locations moved to, out of the four move fields.
		h.script._questVC.quest_move.text = h.script._questVC.move_count + " / 4";
		h.script._questVC.quest_VIP.text = h.script._questVC.VIP_count.ToString ();
		h.script._questVC.quest_dough.text = h.script._setupVC.totaldough.ToString ();
		// Runs after the quest texts above are filled, so it sees the restored counts.
		h.script._questVC.check_Quest ();

		h.script._setupVC.check_sound_onoff ();
		h.script._subworkVC.check_subwork ();
		h.script._subworkVC.check_subwork_reward ();
		h.script._subworkVC.check_sub_alarm ();
		h.script._developVC.check_sourceAlarm ();
		h.script._orderVC.check_source ();
		h.script._upgradeVC.check_upgrade_level ();

		Text_produceLevel.text = produceLevel.ToString ();
		Text_sellLevel.text = sellLevel.ToString ();
		level_text.text = "Lv." + level;
		dough_text.text = dough_now + "/" + dough;
		// Also sets refill_dough from the loaded dough values before the HUD is drawn.
		check_dough ();
		UpdateHUD ();

		// Started last, so satisfaction begins to fall only once the loaded state is on screen.
		StartCoroutine ("manjok_Coroutine");
	}

	void OnApplicationPause (bool pause)
	{
		// Saves when the app goes to the background; a resume saves nothing.
		if (pause) {
			save ();
		}
	}

	void OnApplicationQuit ()
	{
		save ();
	}

	/// <summary>
	/// Keeps progress in PlayerPrefs. UpgradeVC's prices stay unsaved.
	/// </summary>
	void save ()
	{
		PlayerPrefs.SetInt ("gold", gold);
		// A long is kept as a string because PlayerPrefs ints are 32-bit; load reads it back with
		// long.Parse.
		PlayerPrefs.SetString ("totalgold", totalgold.ToString ());
		PlayerPrefs.SetInt ("level", level);
		PlayerPrefs.SetInt ("dough_now", dough_now);
		PlayerPrefs.SetInt ("dough", dough);
		PlayerPrefs.SetInt ("dough_upgradelevel", dough_upgradelevel);
		PlayerPrefs.SetFloat ("produce_rate", produce_rate);
		PlayerPrefs.SetInt ("produceLevel", produceLevel);
		PlayerPrefs.SetFloat ("sell_rate", sell_rate);
		PlayerPrefs.SetInt ("sellLevel", sellLevel);
		PlayerPrefs.SetFloat ("manjok_Downrate", manjok_Downrate);
		PlayerPrefs.SetInt ("manjok_level", manjok_level);
		PlayerPrefs.SetInt ("Blackmandoo_rate", Blackmandoo_rate);
		PlayerPrefs.SetInt ("Blackmandoo_level", Blackmandoo_level);
		PlayerPrefs.SetInt ("move0", move0);
		PlayerPrefs.SetInt ("move1", move1);
		PlayerPrefs.SetInt ("move2", move2);
		PlayerPrefs.SetInt ("move3", move3);
		// One key per index, such as "mandoo_grade0"; load reads back as many keys as the array
		// has entries at that time.
		for (int i = 0; i < h.script._mandoo_stats.mandoo_arr.Length; i++) {
			PlayerPrefs.SetInt ("mandoo_grade" + i, h.script._mandoo_stats.mandoo_arr [i].grade);
			PlayerPrefs.SetInt ("mandoo_sellcount" + i, h.script._mandoo_stats.mandoo_arr [i].sellcount);
		}
		for (int i = 0; i < h.script._source_stats.source_arr.Length; i++) {
			PlayerPrefs.SetInt ("source_count" + i, h.script._source_stats.source_arr [i].count);
		}
		for (int i = 0; i < h.script._questVC.quest_arr.Length; i++) {
			PlayerPrefs.SetInt ("quest" + i, h.script._questVC.quest_arr [i]);
		}
		PlayerPrefs.SetString ("total_mandoo_sellcount", h.script._questVC.total_mandoo_sellcount.ToString ());
		PlayerPrefs.SetInt ("VIP_count", h.script._questVC.VIP_count);
		PlayerPrefs.SetInt ("move_count", h.script._questVC.move_count);
		PlayerPrefs.SetInt ("totaldough", h.script._setupVC.totaldough);
		// Kept as a string and read back with int.Parse.
		PlayerPrefs.SetString ("Playersound", h.script._setupVC.sound_onoff.ToString ());
		for (int i = 0; i < h.script._subworkVC.sub_work_arr.Length; i++) {
			PlayerPrefs.SetInt ("subwork_state" + i, h.script._subworkVC.sub_work_arr [i].state);
			PlayerPrefs.SetFloat ("subwork_timerate" + i, h.script._subworkVC.sub_work_arr [i].timerate);
		}
		PlayerPrefs.SetInt ("subwork_upgrade_level", h.script._subworkVC.subwork_upgrade_level);
		PlayerPrefs.SetFloat ("subwork_upgrade_rate", h.script._subworkVC.subwork_upgrade_rate);
		// Writes the set values out; until this call they are only held in memory.
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Each value keeps its scene value until one has been saved.
	/// </summary>
	void load ()
	{
		// The current value is each key's default, so on a first run every field keeps what the
		// scene gave it.
		gold = PlayerPrefs.GetInt ("gold", gold);
		// long.Parse throws if the stored string is not a whole number, and load stops at that
		// point.
		totalgold = long.Parse (PlayerPrefs.GetString ("totalgold", totalgold.ToString ()));
		level = PlayerPrefs.GetInt ("level", level);
		dough_now = PlayerPrefs.GetInt ("dough_now", dough_now);
		dough = PlayerPrefs.GetInt ("dough", dough);
		dough_upgradelevel = PlayerPrefs.GetInt ("dough_upgradelevel", dough_upgradelevel);
		produce_rate = PlayerPrefs.GetFloat ("produce_rate", produce_rate);
		produceLevel = PlayerPrefs.GetInt ("produceLevel", produceLevel);
		sell_rate = PlayerPrefs.GetFloat ("sell_rate", sell_rate);
		sellLevel = PlayerPrefs.GetInt ("sellLevel", sellLevel);
		manjok_Downrate = PlayerPrefs.GetFloat ("manjok_Downrate", manjok_Downrate);
		manjok_level = PlayerPrefs.GetInt ("manjok_level", manjok_level);
		Blackmandoo_rate = PlayerPrefs.GetInt ("Blackmandoo_rate", Blackmandoo_rate);
		Blackmandoo_level = PlayerPrefs.GetInt ("Blackmandoo_level", Blackmandoo_level);
		move0 = PlayerPrefs.GetInt ("move0", move0);
		move1 = PlayerPrefs.GetInt ("move1", move1);
		move2 = PlayerPrefs.GetInt ("move2", move2);
		move3 = PlayerPrefs.GetInt ("move3", move3);
		for (int i = 0; i < h.script._mandoo_stats.mandoo_arr.Length; i++) {
			h.script._mandoo_stats.mandoo_arr [i].grade = PlayerPrefs.GetInt ("mandoo_grade" + i, h.script._mandoo_stats.mandoo_arr [i].grade);
			h.script._mandoo_stats.mandoo_arr [i].sellcount = PlayerPrefs.GetInt ("mandoo_sellcount" + i, h.script._mandoo_stats.mandoo_arr [i].sellcount);
		}
		for (int i = 0; i < h.script._source_stats.source_arr.Length; i++) {
			h.script._source_stats.source_arr [i].count = PlayerPrefs.GetInt ("source_count" + i, h.script._source_stats.source_arr [i].count);
		}
		for (int i = 0; i < h.script._questVC.quest_arr.Length; i++) {
			h.script._questVC.quest_arr [i] = PlayerPrefs.GetInt ("quest" + i, h.script._questVC.quest_arr [i]);
		}
		h.script._questVC.total_mandoo_sellcount = long.Parse (PlayerPrefs.GetString ("total_mandoo_sellcount", h.script._questVC.total_mandoo_sellcount.ToString ()));
		h.script._questVC.VIP_count = PlayerPrefs.GetInt ("VIP_count", h.script._questVC.VIP_count);
		h.script._questVC.move_count = PlayerPrefs.GetInt ("move_count", h.script._questVC.move_count);
		h.script._setupVC.totaldough = PlayerPrefs.GetInt ("totaldough", h.script._setupVC.totaldough);
		// int.Parse throws on a stored value that is not a whole number.
		h.script._setupVC.sound_onoff = int.Parse (PlayerPrefs.GetString ("Playersound", h.script._setupVC.sound_onoff.ToString ()));
		for (int i = 0; i < h.script._subworkVC.sub_work_arr.Length; i++) {
			h.script._subworkVC.sub_work_arr [i].state = PlayerPrefs.GetInt ("subwork_state" + i, h.script._subworkVC.sub_work_arr [i].state);
			h.script._subworkVC.sub_work_arr [i].timerate = PlayerPrefs.GetFloat ("subwork_timerate" + i, h.script._subworkVC.sub_work_arr [i].timerate);
		}
		h.script._subworkVC.subwork_upgrade_level = PlayerPrefs.GetInt ("subwork_upgrade_level", h.script._subworkVC.subwork_upgrade_level);
		h.script._subworkVC.subwork_upgrade_rate = PlayerPrefs.GetFloat ("subwork_upgrade_rate", h.script._subworkVC.subwork_upgrade_rate);
	}
}
