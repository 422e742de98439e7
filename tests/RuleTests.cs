/*
 * Each test sets one rule up directly on the live state, usually a count or grade just below a
 * threshold. It then plays only the taps or waits that cross it and checks both the state and the
 * labels. The tests use the same Game harness, with its own fresh prefs file, as the job tests.
 */
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void a_batch_draws_only_dishes_whose_ingredients_are_in_stock()
    {
        using Game g = new Game();
        // Dish 1 is unlocked but ingredient 1 is empty, so all 14 dumplings come out as dish 0 and
        // the stock stays 0.
        g.w.gold = 2000;
        g.run("tap btn_develop", "press mandoo_gradeUP gradeUP 1");
        g.batch();
        Assert.Equal(14, g.count("mandoo_000(Clone)"));
        Assert.Equal(0, g.source(1).count);
        Assert.Equal(4, g.w.mandoolist.Count);
    }

    [Fact]
    public void the_level_rises_every_500_sales_and_raises_the_gold_ad()
    {
        using Game g = new Game();
        // 490 + 14 = 504 sales crosses 500, so the level becomes 2 and the gold ad doubles to
        // 200,000.
        h.script._questVC.total_mandoo_sellcount = 490;
        g.batch();
        g.sell();
        Assert.Equal(2, g.w.level);
        Assert.Equal("Lv.2", g.w.level_text.text);
        g.run("tap btn_gold");
        Assert.Equal("200,000", h.script._Gold_getVC.text_gold.text);
    }

    [Fact]
    public void the_ad_cooldown_counts_down_once_a_second_and_a_new_ad_restarts_it()
    {
        using Game g = new Game();
        // The second ad at 30 seconds restarts the 60 second cooldown, so 30 seconds later 29 or
        // 30 seconds remain.
        g.run("tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold", "wait 30", "tap btn_gold", "press UnityAdsHelper ShowRewardedAdGold", "wait 30");
        Assert.InRange(g.w.AD_delay, 29, 30);

        // The grade 6 ad is refused while the cooldown runs, and the popup names the seconds left.
        // After 31 more seconds it is 0 and the upgrade goes through.
        g.dish(0).grade = 5;
        g.run("tap btn_develop", "press mandoo_gradeUP gradeUP 0");
        Assert.Equal(5, g.dish(0).grade);
        Assert.Contains(g.w.AD_delay + " seconds", g.popup);
        g.run("wait 31");
        Assert.Equal(0, g.w.AD_delay);
        g.run("press mandoo_gradeUP gradeUP 0");
        Assert.Equal(6, g.dish(0).grade);
    }

    [Fact]
    public void upgrades_stop_at_their_last_level()
    {
        using Game g = new Game();
        // Dough at level 10 takes one last step to 210 and then shows Max, so the second press
        // changes nothing. Satisfaction at level 9 reaches Max in one press.
        g.w.gold = 1000000000;
        g.w.dough_upgradelevel = 10;
        g.w.manjok_level = 9;
        g.run("tap btn_upgrade", "press UpgradeVC upgrade_dough_num", "press UpgradeVC upgrade_dough_num", "press UpgradeVC upgrade_manjok_rate");
        Assert.Equal(210, g.w.dough);
        Assert.Equal("Max", h.script._upgradeVC.dough_level.text);
        Assert.Equal("Max Level", h.script._upgradeVC.dough_price.text);
        Assert.Equal("Max", h.script._upgradeVC.manjok_level.text);

        // At 20 assistants the hire is refused.
        g.w.produceLevel = 20;
        g.run("press UpgradeVC upgrade_produce_rate");
        Assert.Equal(20, g.w.produceLevel);
        Assert.Equal("You can not hire more assistant.", g.popup);
    }

    [Fact]
    public void grade_progress_counts_below_grade_5_up_to_the_target_only()
    {
        using Game g = new Game();
        // 49 + 2 sales stops at the target of 50 and fills the gauge. At grade 5, sales no longer
        // count for the dish, only toward the total of 3.
        g.dish(0).sellcount = 49;
        g.batch();
        g.run("tap mandoo_000(Clone)", "tap mandoo_000(Clone)");
        Assert.Equal(50, g.dish(0).sellcount);
        Assert.Equal(1f, h.script._mandoo_stats_sub.mandoo_grade_gage_arr[0].grade_gage_bar.fillAmount);

        g.dish(0).grade = 5;
        g.dish(0).sellcount = 0;
        g.run("tap mandoo_000(Clone)");
        Assert.Equal(0, g.dish(0).sellcount);
        Assert.Equal(3, h.script._questVC.total_mandoo_sellcount);
    }

    [Fact]
    public void a_quest_reward_unlocks_a_quest_only_dish_into_the_batches()
    {
        using Game g = new Game();
        // 999 + 14 sales reaches quest 1. Claiming it unlocks dish 12, and the unlock survives a
        // restart with the list still matching mymandoo.
        h.script._questVC.total_mandoo_sellcount = 999;
        g.batch();
        g.sell();
        Assert.Equal(1, h.script._questVC.quest_arr[1]);
        Assert.Equal("finish!", h.script._questVC.total_mandoo_text.text);

        g.run("tap btn_quest", "press QuestVC quest01_complete");
        Assert.Equal(1, g.dish(12).grade);
        Assert.Contains(g.dish(12).mandoo_object, g.w.mandoolist);
        Assert.Contains("Kimchi onion mandoo", g.popup);
        g.restart();
        Assert.Equal(1, g.dish(12).grade);
        Assert.Equal(g.w.mymandoo, g.w.mandoolist.Count);
    }

    [Fact]
    public void a_working_side_job_ignores_another_tap()
    {
        using Game g = new Game();
        // Pressing a working job again charges nothing, so gold is 600 - 300 = 300 and the job
        // stays working.
        g.w.gold = 600;
        g.run("tap btn_subwork", "press SubworkVC btn_subwork 0", "wait 10", "press SubworkVC btn_subwork 0");
        Assert.Equal(300, g.w.gold);
        Assert.Equal(1, h.script._subworkVC.sub_work_arr[0].state);
        Assert.Equal("Working", h.script._subworkVC.sub_work_arr[0].text_button.text);
    }
}
