/*
 * Each test starts a fresh Game, whose constructor points PlayerPrefs at a new temporary file and
 * taps start. It then drives the app with typed tap, press and wait commands and reads the
 * resulting state through the world, the shared h.script components and scene object lookups.
 * Tests often set gold, stock, grades or rates directly on the live objects before pressing, so
 * one branch can be reached without playing up to it. Game is disposed at the end of each test and
 * the assembly turns off parallel runs, so the static app is driven by one test at a time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// One test a job of the game, played through the example's scenes and commands.
/// </summary>
public class JobTests
{
    [Fact]
    public void title_applies_the_saved_sound_and_loads_the_game()
    {
        using Game g = new Game();
        // Muting is saved to the prefs file; the volume is then forced back to 1, so the check
        // after the restart can only pass if the title screen reads the saved setting.
        g.run("tap btn_setup", "press SetupVC sound_Onoff");
        AudioListener.volume = 1;
        // restart(false) stops on the title screen, so the start component and its loading popup
        // still exist to be captured.
        g.restart(false);
        Assert.Equal(0, AudioListener.volume);
        GameObject loading_pop = g.find("start").GetComponent<start>().loading_pop;

        // Tapping start shows the loading popup, removes the title object and brings in the board.
        g.run("tap start");
        Assert.True(loading_pop.activeSelf);
        Assert.Null(g.find("start"));
        Assert.NotNull(g.find("board"));
    }

    [Fact]
    public void knead_spends_dough_and_the_25th_tap_lays_out_14_paid_dumplings()
    {
        using Game g = new Game();
        // Dough starts at 200 of 200, and one tap spends one unit.
        g.run("tap board");
        Assert.Equal(199, g.w.dough_now);
        Assert.Equal("199/200", g.w.dough_text.text);

        g.w.gold = 1000000;
        // The gold covers unlocking dish 1 and buying 100 units of ingredient 1, so batches can
        // also draw cabbage dumplings.
        g.run("tap btn_develop", "tap btn_order", "press mandoo_gradeUP gradeUP 1", "press OrderVC buy_source10 1");
        // batch keeps tapping until the batch appears. That takes 24 more taps after the first, so
        // 25 in all, leaving 200 - 25 = 175 dough.
        g.batch();
        int cabbage = g.count("mandoo_001(Clone)");
        Assert.Equal(175, g.w.dough_now);
        Assert.Equal(14, g.count("mandoo_000(Clone)") + cabbage);
        // Each cabbage dumpling uses 2 units of ingredient 1; for example, 3 cabbage ones leave
        // 100 - 6 = 94. The order panel label must show the same count.
        Assert.Equal(100 - 2 * cabbage, g.source(1).count);
        Assert.Equal((100 - 2 * cabbage).ToString(), h.script._orderVC.source_count[1].text);

        g.sell();
        // With no dough, a tap shows the warning and the refill button, and completion stays 0.
        g.w.dough_now = 0;
        g.run("tap board");
        Assert.True(g.w.dough_warning.activeSelf);
        Assert.True(g.w.dough_refill.activeSelf);
        Assert.Equal(0, h.script._click.completion);
    }

    [Fact]
    public void sell_pays_price_times_satisfaction_counts_and_reopens_kneading()
    {
        using Game g = new Game();
        // The decay rate is zeroed after the batch, so satisfaction stays at 0.5 for the sale and
        // the price is predictable.
        g.batch();
        g.w.manjok_Downrate = 0;
        g.w.manjok_down = 0.5f;
        int gold = g.w.gold;

        // One default dumpling pays 5 gold into both gold and totalgold. The sale also counts
        // toward the dish's grade target of 50, so the gauge reads 1 / 50 = 0.02.
        g.run("tap mandoo_000(Clone)");
        Assert.Equal(gold + 5, g.w.gold);
        Assert.Equal(5, g.w.totalgold);
        Assert.Equal("+5", g.w.price_text.text);
        Assert.Equal(1, h.script._questVC.total_mandoo_sellcount);
        Assert.Equal(1, g.dish(0).sellcount);
        Assert.Equal(0.02f, h.script._mandoo_stats_sub.mandoo_grade_gage_arr[0].grade_gage_bar.fillAmount, 4);
        Assert.Equal("1 / 50", h.script._mandoo_stats_sub.mandoo_grade_gage_arr[0].grade_gage_text.text);
        Assert.Equal(13, g.count("mandoo_000(Clone)"));
        // clickstart stays false while any dumpling from the batch is left on the counter.
        Assert.False(h.script._click.clickstart);

        // Selling the other 13 empties the counter, reopens kneading and brings total sales to 14.
        g.sell();
        Assert.Equal(0, g.count("mandoo_000(Clone)"));
        Assert.True(h.script._click.clickstart);
        Assert.Equal(14, h.script._questVC.total_mandoo_sellcount);
    }

    [Fact]
    public void order_buys_100_and_300_and_refuses_without_gold()
    {
        using Game g = new Game();
        g.w.gold = 1000;
        // buy_source10 adds 100 units for 200 gold: 1000 - 200 = 800.
        g.run("tap btn_order", "press OrderVC buy_source10 0");
        Assert.Equal(100, g.source(0).count);
        Assert.Equal(800, g.w.gold);
        Assert.Equal("800", g.w.gold_text.text);
        // buy_source100 adds 300 units for 600 gold, leaving 200.
        g.run("press OrderVC buy_source100 0");
        Assert.Equal(400, g.source(0).count);
        Assert.Equal("400", h.script._orderVC.source_count[0].text);

        // At 200 gold the 600 gold order is refused, and stock and gold are unchanged.
        g.run("press OrderVC buy_source100 0");
        Assert.Equal(400, g.source(0).count);
        Assert.Equal(200, g.w.gold);
        Assert.Equal("Not enough gold.", g.popup);

        // With gold to spare, a stock of 10,000,000 is refused by the stock cap instead, so the
        // count stays put.
        g.w.gold = 100000000;
        g.source(0).count = 10000000;
        g.run("press OrderVC buy_source10 0");
        Assert.Equal(10000000, g.source(0).count);
        Assert.Contains("can't stock", g.popup);
    }

    [Fact]
    public void develop_unlocks_with_gold_grades_up_with_sales_and_an_ad_gives_grade_6()
    {
        using Game g = new Game();
        // Unlocking dish 2 costs 3000 gold; one gold short is refused and the grade stays 0.
        g.w.gold = 2999;
        g.run("tap btn_develop", "press mandoo_gradeUP gradeUP 2");
        Assert.Equal(0, g.dish(2).grade);
        Assert.Equal("Not enough gold.", g.popup);
        g.w.gold = 3000;
        // The unlock takes the grade from 0 to 1 and adds the dish to mandoolist. mymandoo stays
        // equal to the list size, and the button shows the next price of 6,000.
        g.run("press mandoo_gradeUP gradeUP 2");
        Assert.Equal(1, g.dish(2).grade);
        Assert.Equal(0, g.w.gold);
        Assert.Contains(g.dish(2).mandoo_object, g.w.mandoolist);
        Assert.Equal(g.w.mandoolist.Count, g.w.mymandoo);
        Assert.Equal("Pork mandoo", h.script._mandoo_stats_sub.gradeUPbutton_text_arr[2].name.text);
        Assert.Equal("Lv.Up:6,000", h.script._mandoo_stats_sub.gradeUPbutton_text_arr[2].button_text.text);

        g.w.gold = 10000000;
        // Dish 12 cannot be bought with gold at all; its popup points to the quests.
        g.run("press mandoo_gradeUP gradeUP 12");
        Assert.Equal(0, g.dish(12).grade);
        Assert.Contains("Complete the Quest", g.popup);

        // Raising grade 1 to 2 also needs 50 sales of the dish, so with none the press is refused.
        // At 50 sales it costs 6000 gold, and the sales target for the next grade rises to 100.
        g.run("press mandoo_gradeUP gradeUP 2");
        Assert.Equal(1, g.dish(2).grade);
        Assert.Equal("Sales volume is low.", g.popup);
        g.dish(2).sellcount = 50;
        g.run("press mandoo_gradeUP gradeUP 2");
        Assert.Equal(2, g.dish(2).grade);
        Assert.Equal(10000000 - 6000, g.w.gold);
        Assert.Equal(100, g.dish(2).maxcount);

        // Raising grade 5 to 6 goes through the rewarded ad, which Game set to finish, and it
        // lights the sixth star.
        g.dish(2).grade = 5;
        g.run("press mandoo_gradeUP gradeUP 2");
        Assert.Equal(6, g.dish(2).grade);
        Assert.True(h.script._mandoo_stats_sub.mandoo_GradeStar_arr[2].star06.activeSelf);
        Assert.Equal("Level up\nCompletion", h.script._mandoo_stats_sub.gradeUPbutton_text_arr[2].buttontmp_text.text);

        // A stock of 2 raises the dish alarm and the ingredient warning once develop is reopened.
        // Buying 100 more units and reopening clears both.
        g.source(0).count = 2;
        g.run("tap btn_close", "tap btn_develop");
        Assert.True(h.script._mandoo_stats_sub.mandoo_alarm[2].activeSelf);
        Assert.True(g.source(0).warning.activeSelf);
        g.run("tap btn_order", "press OrderVC buy_source10 0", "tap btn_close", "tap btn_develop");
        Assert.False(h.script._mandoo_stats_sub.mandoo_alarm[2].activeSelf);
        Assert.False(g.source(0).warning.activeSelf);
    }

    [Fact]
    public void upgrades_raise_capacity_and_rates_and_hiring_waits_for_the_ad_cooldown()
    {
        using Game g = new Game();
        g.w.gold = 100000000;
        // The four presses cost 500,000 + 100,000 + 100,000 + 500,000 = 1,200,000 gold in total.
        g.run("tap btn_upgrade", "press UpgradeVC upgrade_dough_num", "press UpgradeVC upgrade_manjok_rate",
              "press UpgradeVC upgrade_blackmandoo_rate", "press UpgradeVC upgrade_subwork_rate");
        // One dough upgrade raises capacity by 10 to 210 and shows the next price, 650,000. The
        // other three presses set the satisfaction decay label, the black rate and the side-job
        // multiplier.
        Assert.Equal(210, g.w.dough);
        Assert.Equal("200/210", g.w.dough_text.text);
        Assert.Equal("650,000", h.script._upgradeVC.dough_price.text);
        Assert.Equal("0.29%/s", h.script._upgradeVC.manjok_rate.text);
        Assert.Equal(11, g.w.Blackmandoo_rate);
        Assert.Equal("x 1.40", h.script._upgradeVC.subwork_rate.text);
        // The first side job's base reward of 1000 is scaled by the multiplier: 1000 × 1.40 =
        // 1,400.
        Assert.Equal("1,400", h.script._subworkVC.sub_work_arr[0].text_reward.text);
        Assert.Equal(100000000 - 500000 - 100000 - 100000 - 500000, g.w.gold);

        // Hiring goes through the rewarded ad, and level 2 gives a produce rate of 2.03.
        g.run("press UpgradeVC upgrade_produce_rate");
        Assert.Equal(2, g.w.produceLevel);
        Assert.Equal(2.03f, g.w.produce_rate, 4);
        Assert.Equal("2P working", h.script._upgradeVC.produce_talk.text);
        Assert.Contains("assistant was hired", g.popup);

        // Right after that ad, the sell upgrade is refused with a countdown in seconds. It only
        // goes through after 60 seconds of waiting.
        g.run("press UpgradeVC upgrade_sell_rate");
        Assert.Equal(1, g.w.sellLevel);
        Assert.Contains("seconds", g.popup);
        g.run("wait 60", "press UpgradeVC upgrade_sell_rate");
        Assert.Equal(2, g.w.sellLevel);
        Assert.Equal(1.003f, g.w.sell_rate, 4);
    }

    [Fact]
    public void a_reached_quest_lights_the_alarm_and_its_claim_pays_once()
    {
        using Game g = new Game();
        // Unlocking dish 1 for 2000 gold reaches quest 0, which marks it 1 and lights both alarms.
        g.w.gold = 2000;
        g.run("tap btn_develop", "press mandoo_gradeUP gradeUP 1");
        Assert.Equal(1, h.script._questVC.quest_arr[0]);
        Assert.True(h.script._questVC.quest_alarm.activeSelf);
        Assert.True(h.script._questVC.Quest_button_alarm[0].activeSelf);

        // The second claim changes nothing: gold is 0 + 100,000, and the quest is marked 2 with
        // its complete mark shown.
        g.run("tap btn_quest", "press QuestVC quest00_complete", "press QuestVC quest00_complete");
        Assert.Equal(100000, g.w.gold);
        Assert.Equal("100,000", g.w.gold_text.text);
        Assert.Equal(2, h.script._questVC.quest_arr[0]);
        Assert.False(h.script._questVC.quest_alarm.activeSelf);
        Assert.True(h.script._questVC.Quest_button_complete[0].activeSelf);
    }

    [Fact]
    public void relocation_buys_a_shop_switches_back_free_and_the_multipliers_follow()
    {
        using Game g = new Game();
        // move01 costs the full 1,000,000 gold. The chosen shop is marked 2 and the shop left
        // behind is marked 1.
        g.w.gold = 1000000;
        g.run("tap btn_relocate", "press move move01");
        Assert.Equal(0, g.w.gold);
        Assert.Equal(2, g.w.move1);
        Assert.Equal(1, g.w.move0);
        // Shop 1 sets the sell multiplier to 1.05 and the price multiplier to 1.025.
        Assert.Equal(1.05f, h.script._move.sell_rate_moveUp);
        Assert.Equal(1.025f, h.script._move.price_moveUp);
        Assert.Equal("2 / 4", h.script._questVC.quest_move.text);
        // With a base price of 1000 and satisfaction decay off, one sale pays 1025, which is the
        // base price times 1.025.
        g.dish(0).open_sell_price = 1000;
        g.w.manjok_Downrate = 0;
        g.batch();
        g.run("tap mandoo_000(Clone)");
        Assert.Equal(1025, g.w.gold);
        g.w.gold = 0;

        // Moving back to an owned shop costs nothing and resets the price multiplier to 1;
        // move_count stays at 2.
        g.run("press move move00");
        Assert.Equal(2, g.w.move0);
        Assert.Equal(1, g.w.move1);
        Assert.Equal(1f, h.script._move.price_moveUp);
        g.run("press move move01");
        Assert.Equal(2, g.w.move1);
        Assert.Equal(0, g.w.gold);
        Assert.Equal(2, h.script._questVC.move_count);

        // Shop 2 is still unowned (0), and with no gold the move is refused.
        g.run("press move move02");
        Assert.Equal(0, g.w.move2);
        Assert.Equal("Not enough gold.", g.popup);
    }

    [Fact]
    public void a_side_job_is_bought_counts_down_and_pays_when_collected()
    {
        using Game g = new Game();
        // Side job 0 costs 300 gold and starts working (state 1).
        g.w.gold = 300;
        g.run("tap btn_subwork", "press SubworkVC btn_subwork 0");
        Assert.Equal(0, g.w.gold);
        Assert.Equal(1, h.script._subworkVC.sub_work_arr[0].state);
        // After 30 seconds the label shows 30 or 31 seconds left, and the test accepts either
        // value.
        g.run("wait 30");
        Assert.Equal(1, h.script._subworkVC.sub_work_arr[0].state);
        Assert.Contains(h.script._subworkVC.sub_work_arr[0].text_time.text, new[] { "00:00:30", "00:00:31" });

        // By 63 seconds the job is done (state 2) and the alarm lights. Collecting pays 1000 gold
        // and resets the job to state 0.
        g.run("wait 33");
        Assert.Equal(2, h.script._subworkVC.sub_work_arr[0].state);
        Assert.True(h.script._subworkVC.subwork_alarm.activeSelf);
        g.run("press SubworkVC btn_subwork 0");
        Assert.Equal(1000, g.w.gold);
        Assert.Equal(1000, g.w.totalgold);
        Assert.Equal(0, h.script._subworkVC.sub_work_arr[0].state);
        Assert.False(h.script._subworkVC.subwork_alarm.activeSelf);
        Assert.Contains("Flyer delivery", g.popup);

        // Side job 1 costs more than 0 gold, so it stays idle.
        g.run("press SubworkVC btn_subwork 1");
        Assert.Equal(0, h.script._subworkVC.sub_work_arr[1].state);
        Assert.Equal("Not enough gold.", g.popup);
    }

    [Fact]
    public void gold_and_dough_ads_pay_and_a_skipped_or_failed_ad_pays_nothing()
    {
        using Game g = new Game();
        // With 1 dough, the second tap finds none, which brings up the refill button. The gold
        // popup then offers 100,000 gold and a 200 dough refill.
        g.w.dough_now = 1;
        g.run("tap board", "tap board", "tap dough_refill");
        Assert.Equal("100,000", h.script._Gold_getVC.text_gold.text);
        Assert.Equal("200", h.script._Gold_getVC.text_refill_dough.text);

        // The dough ad refills to the full 200 and closes the popup, the warning and the refill
        // button.
        g.run("press UnityAdsHelper ShowRewardedAdDough");
        Assert.Equal(200, g.w.dough_now);
        Assert.Equal("200/200", g.w.dough_text.text);
        Assert.False(g.find("gold_pop").activeSelf);
        Assert.False(g.w.dough_warning.activeSelf);
        Assert.False(g.w.dough_refill.activeSelf);
        // The gold ad adds 100,000 to the starting 5000 gold and starts the 60 second cooldown.
        g.run("tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold");
        Assert.Equal(5000 + 100000, g.w.gold);
        Assert.Contains("100000", g.popup);
        Assert.Equal(60, g.w.AD_delay);

        // Skipped and failed results each show their own popup and leave gold at 105,000.
        Advertisement.result = ShowResult.Skipped;
        g.run("tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold");
        Assert.Contains("stopped", g.popup);
        Advertisement.result = ShowResult.Failed;
        g.run("tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold");
        Assert.Contains("did not complete", g.popup);
        Assert.Equal(105000, g.w.gold);
    }

    [Fact]
    public void with_no_unity_ad_ready_each_ad_grants_its_own_reward_through_adcolony()
    {
        using Game g = new Game();
        // With no Unity ad ready, each ad goes through AdColony, and each reward still goes to its
        // own target.
        Advertisement.ready = false;
        g.run("tap board", "tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold");
        Assert.Equal(105000, g.w.gold);
        g.run("tap btn_gold", "press UnityAdsHelper ShowRewardedAdDough");
        Assert.Equal(200, g.w.dough_now);
        // Each 60 second wait lets the cooldown from the previous ad run out. Each check also
        // confirms that the other upgrade was not given as well.
        g.run("wait 60", "tap btn_upgrade", "press UpgradeVC upgrade_produce_rate");
        Assert.Equal(2, g.w.produceLevel);
        Assert.Equal(1, g.w.sellLevel);
        g.run("wait 60", "press UpgradeVC upgrade_sell_rate");
        Assert.Equal(2, g.w.sellLevel);
        Assert.Equal(2, g.w.produceLevel);
        g.dish(0).grade = 5;
        g.run("wait 60", "tap btn_develop", "press mandoo_gradeUP gradeUP 0");
        Assert.Equal(6, g.dish(0).grade);
        Assert.Equal(2, g.w.sellLevel);

        // An AdColony ad that is not shown pays nothing. When AdColony is unavailable too, the
        // popup asks for an internet connection.
        AdColony.shown = false;
        g.run("tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold");
        Assert.Equal(105000, g.w.gold);

        AdColony.available = false;
        g.run("tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold");
        Assert.Equal(105000, g.w.gold);
        Assert.Contains("internet connection", g.popup);
    }

    [Fact]
    public void a_vip_visit_shows_one_character_and_counts_once_its_time_runs_out()
    {
        using Game g = new Game();
        // The icon is switched on by hand so the visit can start at once.
        g.w.Event_icon.SetActive(true);
        g.run("tap event_icon");
        Assert.False(g.w.Event_icon.activeSelf);
        Assert.True(g.find("event").activeSelf);
        // Exactly one character in the list is shown.
        Assert.Single(h.script._eventVC.character_list, c => c.activeSelf);

        // The visit lasts about 30 seconds: it is not counted at 29 seconds, and by 31 it is
        // counted and closed.
        g.run("wait 29");
        Assert.Equal(0, h.script._questVC.VIP_count);
        g.run("wait 2");
        Assert.Equal(1, h.script._questVC.VIP_count);
        Assert.Equal("1", h.script._questVC.quest_VIP.text);
        Assert.False(g.find("event").activeSelf);
    }

    [Fact]
    public void a_burst_halves_the_taps_and_ends_after_three_batches()
    {
        using Game g = new Game();
        // A burst halves the taps per batch from 24 to 12.
        g.w.icon_bust.SetActive(true);
        g.run("tap icon_bust");
        Assert.True(g.w.event_bust.activeSelf);
        Assert.False(g.w.icon_bust.activeSelf);
        Assert.Equal(12, h.script._click.Max_click);

        // Each batch under the burst moves bust_check down: after two batches it is 1, and after
        // three the burst ends and taps return to 24.
        g.batch();
        Assert.Equal(187, g.w.dough_now);
        g.sell();
        g.batch();
        g.sell();
        Assert.Equal(1, g.w.bust_check);
        g.batch();
        g.sell();
        Assert.Equal(0, g.w.bust_check);
        Assert.False(g.w.event_bust.activeSelf);
        Assert.Equal(24, h.script._click.Max_click);

        // A fourth batch keeps 24 taps, so the burst does not come back by itself.
        g.batch();
        g.sell();
        Assert.Equal(24, h.script._click.Max_click);
    }

    [Fact]
    public void sound_mutes_everything_and_auto_kneads_and_sells_by_itself()
    {
        using Game g = new Game();
        // Muting sets the listener volume to 0 and shows the off icon; pressing again restores it
        // to 1.
        g.run("tap btn_setup", "press SetupVC sound_Onoff");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(g.find("sound_off").activeSelf);
        g.run("press SetupVC sound_Onoff");
        Assert.Equal(1, AudioListener.volume);

        // Golden and black rolls are kept out, so the automatic batch holds only plain dumplings.
        g.w.Goldenmandoo_rate = int.MaxValue;
        g.w.Blackmandoo_rate = int.MaxValue;
        // Auto mode kneads by itself. It is still kneading at 12 seconds, and by 13 the batch of
        // 14 is out with 25 dough spent.
        g.run("press SetupVC Auto_Onoff", "wait 12");
        Assert.True(h.script._click.clickstart);
        g.run("wait 1");
        Assert.Equal(175, g.w.dough_now);
        Assert.Equal(14, h.script._click.sellmanoo_inst.Count);
        // Another 14.5 seconds sells all 14.
        g.run("wait 14.5");
        Assert.Equal(14, h.script._questVC.total_mandoo_sellcount);

        // With auto off, 30 seconds pass with no dough spent and no sales made.
        g.run("press SetupVC Auto_Onoff");
        int dough = g.w.dough_now;
        long sold = h.script._questVC.total_mandoo_sellcount;
        g.run("wait 30");
        Assert.Equal(dough, g.w.dough_now);
        Assert.Equal(sold, h.script._questVC.total_mandoo_sellcount);
    }

    [Fact]
    public void satisfaction_rises_with_taps_and_falls_each_second_within_0_and_1()
    {
        using Game g = new Game();
        // One tap adds 0.01 satisfaction.
        g.w.manjok_down = 0.5f;
        g.run("tap board");
        Assert.Equal(0.51f, g.w.manjok_down, 4);
        // Satisfaction then falls by about 0.003 a second: 0.51 - 10 × 0.003 = 0.48, shown as a
        // whole percent.
        g.run("wait 10");
        Assert.Equal(0.48f, g.w.manjok_down, 2);
        Assert.Equal("48%", g.w.manjok_text.text);

        // Both ends are clamped: 0.001 decays to 0 and not below, and 0.995 + 0.01 stops at 1.
        g.w.manjok_down = 0.001f;
        g.run("wait 2");
        Assert.Equal(0f, g.w.manjok_down);
        g.w.manjok_down = 0.995f;
        g.run("tap board");
        Assert.Equal(1f, g.w.manjok_down);
    }

    [Fact]
    public void quit_and_restart_keeps_progress()
    {
        using Game g = new Game();
        // The test plays one batch, one sale and one press in every panel, so each saved value has
        // a known figure to compare after the restart.
        g.w.gold = 20000000;
        g.batch();
        g.sell();
        g.run("tap btn_develop", "tap btn_order", "tap btn_upgrade", "tap btn_relocate", "tap btn_subwork", "tap btn_quest", "tap btn_setup");
        // The five seconds let side job 5 run part of its timer before quitting.
        g.run("press mandoo_gradeUP gradeUP 1", "press OrderVC buy_source100 3", "press UpgradeVC upgrade_produce_rate",
              "press UpgradeVC upgrade_dough_num", "press move move02", "press SubworkVC btn_subwork 5", "wait 5",
              "press QuestVC quest00_complete", "press SetupVC sound_Onoff");
        int gold = g.w.gold;
        long totalgold = g.w.totalgold;
        float timerate = h.script._subworkVC.sub_work_arr[5].timerate;

        // restart quits and reopens the app on the same prefs file.
        g.restart();
        Assert.Equal(gold, g.w.gold);
        Assert.Equal(totalgold, g.w.totalgold);
        Assert.Equal(1, g.dish(1).grade);
        Assert.Equal(14, g.dish(0).sellcount);
        Assert.Equal("14 / 50", h.script._mandoo_stats_sub.mandoo_grade_gage_arr[0].grade_gage_text.text);
        // Four dishes: the three available at the start plus dish 1.
        Assert.Equal(4, g.w.mandoolist.Count);
        Assert.Equal(4, g.w.mymandoo);
        Assert.Equal(300, g.source(3).count);
        Assert.Equal("300", h.script._orderVC.source_count[3].text);
        Assert.Equal(2, g.w.produceLevel);
        Assert.Equal(2.03f, g.w.produce_rate, 4);
        Assert.Equal(210, g.w.dough);
        // 175 is what is left after the batch's 25 taps, shown against the upgraded capacity of
        // 210.
        Assert.Equal("175/210", g.w.dough_text.text);
        Assert.Equal(2, g.w.move2);
        // Shop 2 gives a price multiplier of 1.045.
        Assert.Equal(1.045f, h.script._move.price_moveUp);
        Assert.Equal(1, h.script._subworkVC.sub_work_arr[5].state);
        // The side job's remaining time may lose up to a second across the restart.
        Assert.InRange(h.script._subworkVC.sub_work_arr[5].timerate, timerate - 1, timerate);
        Assert.Equal(2, h.script._questVC.quest_arr[0]);
        Assert.Equal(14, h.script._questVC.total_mandoo_sellcount);
        Assert.Equal(25, h.script._setupVC.totaldough);
        Assert.Equal(2, h.script._questVC.move_count);
        Assert.Equal(1, h.script._setupVC.sound_onoff);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void panels_open_and_close()
    {
        using Game g = new Game();
        // Opening a panel also shows the dark backdrop, and btn_close hides both.
        g.run("tap btn_order");
        Assert.True(g.find("order").activeSelf);
        Assert.True(g.find("bg_black").activeSelf);
        g.run("tap btn_close");
        Assert.False(g.find("order").activeSelf);
        Assert.False(g.find("bg_black").activeSelf);

        g.run("tap btn_gold", "tap gold_close");
        Assert.False(g.find("gold_pop").activeSelf);

        // The tutorial's exit button first turns to page 2, then closes the tutorial and resets it
        // to page 1.
        g.run("tap btn_help", "press tutorial_next exitpop");
        Assert.True(g.find("page2").activeSelf);
        g.run("press tutorial_next exitpop");
        Assert.False(g.find("tutorial").activeSelf);
        Assert.True(g.find("page1").activeSelf);

        g.run("tap btn_develop", "press btn_info infoOpen");
        Assert.True(g.find("develop_info").activeSelf);
        g.run("press info_close infoExit");
        Assert.False(g.find("develop_info").activeSelf);

        // systemgold shows the system popup directly, and its OK button clears it.
        g.w.systemgold();
        g.run("press system_ok exitpop");
        Assert.Null(g.popup);
    }

    [Fact]
    public void steam_passers_by_and_effects_remove_themselves()
    {
        using Game g = new Game();
        // Passers-by come as leg and head pairs, so both counts match.
        g.run("wait 20");
        Assert.InRange(g.count("minimee_leg(Clone)"), 1, 4);
        Assert.Equal(g.count("minimee_leg(Clone)"), g.count("minimee_head(Clone)"));
        Assert.InRange(g.count("steam(Clone)"), 0, 2);

        // A batch leaves one steam cloud, and a sale leaves one coin effect and one price effect.
        // All three are gone 2 seconds later.
        g.batch();
        Assert.Equal(1, g.count("steam_batch(Clone)"));
        g.run("tap mandoo_000(Clone)");
        Assert.Equal(1, g.count("effect_coins(Clone)"));
        Assert.Equal(1, g.count("effect_price(Clone)"));
        g.run("wait 2");
        Assert.Equal(0, g.count("effect_coins(Clone)"));
        Assert.Equal(0, g.count("effect_price(Clone)"));
        Assert.Equal(0, g.count("steam_batch(Clone)"));
    }
}
