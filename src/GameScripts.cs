/*
 * Gives gameplay scripts one static access point and sells a dumpling when it is clicked.
 * GameScripts.Awake stores itself in h.script and fills its references, and mandoo then reaches
 * all shared state through h.script. A click on a mandoo credits gold by grade and advances the
 * sale and quest counters. It also spawns coin and price effects, destroys the dumpling and counts
 * down the batch in click, which reopens production once the batch is sold out.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Holds the global script reference.
/// </summary>
public class h : MonoBehaviour
{
	/// <summary>
	/// Null until GameScripts.Awake assigns it; if several GameScripts wake, the last one is kept.
	/// </summary>
	public static GameScripts script = null; 
}

/// <summary>
/// One reference per script that others reach through h.script, filled from the scene in Awake.
/// </summary>
public class GameScripts : MonoBehaviour
{
	/// <summary>
	/// Awake overwrites all of these fields, so any Inspector values are replaced by the Singleton
	/// results.
	/// </summary>
	public world _world;
	public click _click;
	public mandoo_stats _mandoo_stats;
	public mandoo_stats_sub _mandoo_stats_sub;
	public source_stats _source_stats;
	public move _move;
	public SetupVC _setupVC;
	public QuestVC _questVC;
	public DevelopVC _developVC;
	public OrderVC _orderVC;
	public UpgradeVC _upgradeVC;
	public SubworkVC _subworkVC;
	public UnityAdsHelper _unityads;
	public ADcolonyHelper _AdcolonyHelper;
	public EventVC _eventVC;
	public Gold_getVC _Gold_getVC;

	void Awake ()
	{
		h.script = this;
		_world = Singleton<world>.GetInstance;
		_click = Singleton<click>.GetInstance;
		_mandoo_stats = Singleton<mandoo_stats>.GetInstance;
		_mandoo_stats_sub = Singleton<mandoo_stats_sub>.GetInstance;
		_source_stats = Singleton<source_stats>.GetInstance;
		_move = Singleton<move>.GetInstance;
		_setupVC = Singleton<SetupVC>.GetInstance;
		_questVC = Singleton<QuestVC>.GetInstance;
		_developVC = Singleton<DevelopVC>.GetInstance;
		_orderVC = Singleton<OrderVC>.GetInstance;
		_upgradeVC = Singleton<UpgradeVC>.GetInstance;
		_subworkVC = Singleton<SubworkVC>.GetInstance;
		_unityads = Singleton<UnityAdsHelper>.GetInstance;
		_AdcolonyHelper = Singleton<ADcolonyHelper>.GetInstance;
		_eventVC = Singleton<EventVC>.GetInstance;
		_Gold_getVC = Singleton<Gold_getVC>.GetInstance;
	}
}

/// <summary>
/// Sellable dumpling.
/// </summary>
public class mandoo : MonoBehaviour
{
	/// <summary>
	/// Index into mandoo_arr and mandoo_grade_gage_arr; 42 and 43 are the golden and failed
	/// entries, which are counted apart from the gauge.
	/// </summary>
	public int mandoo_num;

	GameObject inst;


	/// <summary>
	/// Gold and counters are updated before Destroy, which takes effect only at the end of the
	/// frame, so the steps after it still run.
	/// </summary>
	void OnMouseDown ()
	{
		sellgold_up (mandoo_num);
		check_sellcount (mandoo_num); // sellcount ++ 추가

		//판매 오브젝트 판매 이펙트
		inst = Instantiate (h.script._world.effect_coins, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, 99f), Quaternion.identity); 
		// Both effects spawn at the dumpling's x and y with z 99, and the second replaces the
		// first in inst.
		inst = Instantiate (h.script._world.effect_price, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, 99f), Quaternion.identity);

		Destroy (gameObject);


		//판매할 때 15개 판매되었는 지 확인용
		h.script._click.sellcount -= 1;		
		// click resets sellcount to 14 when it places a batch, so the 14th sale brings it to 0 and
		// check_sellCompletion reopens production.
		h.script._click.check_sellCompletion ();

		//가격조정 스킬 쿨타임 초기화
		h.script._world.sell_instnum = 0;


		// Called on every sale; click.OnMouseDown also calls it on kneading clicks that don't
		// finish a batch.
		h.script._world.manjok_up ();
	}

	//판매 수익금 증가
	public void sellgold_up (int a)
	{

		// Grade picks the price field: grade 1 pays open_sell_price and grades 2 to 6 pay s2_ to
		// s6_sell_price; any other grade credits nothing and leaves the labels unchanged. The gain
		// is price × world.manjok_down × move.price_moveUp truncated to int, e.g. 100 × 0.75 × 1.5
		// = 112.5 gives 112, and the same amount is added to gold and totalgold.
		switch (h.script._mandoo_stats.mandoo_arr [a].grade) {
		case 1:
			h.script._world.gold += (int)(h.script._mandoo_stats.mandoo_arr [a].open_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp); 
			h.script._world.totalgold += (int)(h.script._mandoo_stats.mandoo_arr [a].open_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp);
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);

			h.script._world.UpdateHUD ();
			h.script._world.price_text.text = "+" 
				+ Currency.currency ((long)((int)h.script._mandoo_stats.mandoo_arr [a].open_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp));
			break;
		case 2:
			h.script._world.gold += (int)(h.script._mandoo_stats.mandoo_arr [a].s2_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp); 
			h.script._world.totalgold += (int)(h.script._mandoo_stats.mandoo_arr [a].s2_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp);
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);

			h.script._world.UpdateHUD ();
			h.script._world.price_text.text = "+" 
				+ Currency.currency ((long)((int)h.script._mandoo_stats.mandoo_arr [a].s2_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp));
			break;
		case 3:
			h.script._world.gold += (int)(h.script._mandoo_stats.mandoo_arr [a].s3_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp); 
			h.script._world.totalgold += (int)(h.script._mandoo_stats.mandoo_arr [a].s3_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp);
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);

			h.script._world.UpdateHUD ();
			h.script._world.price_text.text = "+" 
				+ Currency.currency ((long)((int)h.script._mandoo_stats.mandoo_arr [a].s3_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp));
			break;
		case 4:
			h.script._world.gold += (int)(h.script._mandoo_stats.mandoo_arr [a].s4_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp); 
			h.script._world.totalgold += (int)(h.script._mandoo_stats.mandoo_arr [a].s4_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp);
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);

			h.script._world.UpdateHUD ();
			h.script._world.price_text.text = "+" 
				+ Currency.currency ((long)((int)h.script._mandoo_stats.mandoo_arr [a].s4_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp));
			break;
		case 5:
			h.script._world.gold += (int)(h.script._mandoo_stats.mandoo_arr [a].s5_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp); 
			h.script._world.totalgold += (int)(h.script._mandoo_stats.mandoo_arr [a].s5_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp);
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);

			h.script._world.UpdateHUD ();
			h.script._world.price_text.text = "+" 
				+ Currency.currency ((long)((int)h.script._mandoo_stats.mandoo_arr [a].s5_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp));
			break;

		case 6:
			h.script._world.gold += (int)(h.script._mandoo_stats.mandoo_arr [a].s6_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp); 
			h.script._world.totalgold += (int)(h.script._mandoo_stats.mandoo_arr [a].s6_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp);
			h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);

			h.script._world.UpdateHUD ();
			h.script._world.price_text.text = "+" 
				+ Currency.currency ((long)((int)h.script._mandoo_stats.mandoo_arr [a].s6_sell_price * h.script._world.manjok_down * h.script._move.price_moveUp));
			break;


		}
	}

	//판매 카운팅
	public void check_sellcount (int n)
	{
		// Counts every sale, regular or not; the per-dumpling counters below are gated.
		h.script._questVC.total_mandoo_sellcount++;  //전체만두생산량 1증가
		h.script._setupVC.text_totalmandoo.text=Currency.currency(h.script._questVC.total_mandoo_sellcount);

		// Only indices up to 41, below grade 5 and under maxcount, advance, so the gauge stops at
		// e.g. 30 / 30, and grades 5 and 6 leave it as it is.
		if (n <= 41 && h.script._mandoo_stats.mandoo_arr [n].sellcount < h.script._mandoo_stats.mandoo_arr [n].maxcount && h.script._mandoo_stats.mandoo_arr [n].grade < 5) {
			h.script._mandoo_stats.mandoo_arr [n].sellcount += 1; 
			h.script._mandoo_stats_sub.mandoo_grade_gage_arr [n].grade_gage_bar.fillAmount = h.script._mandoo_stats.mandoo_arr [n].sellcount / h.script._mandoo_stats.mandoo_arr [n].maxcount; //만두 진행도(등급별로)
			h.script._mandoo_stats_sub.mandoo_grade_gage_arr [n].grade_gage_text.text = h.script._mandoo_stats.mandoo_arr [n].sellcount + " / " + (int)h.script._mandoo_stats.mandoo_arr [n].maxcount;
		}

		//황금만두, 실패만두 판매 카운팅
		if (n > 41) {
			// Golden and failed sales count without a cap and touch no gauge.
			h.script._mandoo_stats.mandoo_arr [n].sellcount += 1;
		}

		// Each label freezes at its limit, e.g. total_mandoo_text at 999, while the count keeps
		// rising.
		if (h.script._questVC.total_mandoo_sellcount <= 999) { 
			h.script._questVC.total_mandoo_text.text = h.script._questVC.total_mandoo_sellcount.ToString (); //매번 갱신
		}

		if (h.script._questVC.total_mandoo_sellcount <= 99999) { 
			h.script._questVC.quest_total_mandoo2.text = h.script._questVC.total_mandoo_sellcount.ToString (); // Quest 전체 만두 만들기 현재값 (100,000) 갱신
		}

		//황금만두 실패만두 판매 개수
		if (h.script._mandoo_stats.mandoo_arr [42].sellcount <= 99) {
			// Checked on every sale, so these labels refresh whenever any dumpling sells, until
			// the count passes 99.
			h.script._questVC.golden_mandoo_text.text = h.script._mandoo_stats.mandoo_arr [42].sellcount.ToString ();
		}
		if (h.script._mandoo_stats.mandoo_arr [43].sellcount <= 99) {
			h.script._questVC.fail_mandoo_text.text = h.script._mandoo_stats.mandoo_arr [43].sellcount.ToString ();
		}
	}
}
