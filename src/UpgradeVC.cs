/*
 * Runs the upgrade panel. Assistant and staff upgrades go through rewarded ads, and the other four
 * upgrades are bought with gold. Each gold purchase checks a level cap and the gold balance, then
 * changes the shared game values on _world or _subworkVC. It plays this object's sound and ends
 * with check_upgrade_level, which redraws every label on the panel. Upgrade prices are kept in
 * this component and rise after each purchase, but not after the last one.
 */
using UnityEngine.UI;
using UnityEngine;

public class UpgradeVC : MonoBehaviour  {

    /// <summary>
    /// Text labels are linked in the Inspector, three per upgrade row: level, current effect, and
    /// price or worker count.
    /// </summary>
    public Text produce_Level;
    public Text produce_rate;
    public Text produce_talk;

    public Text sell_Level;
    public Text sell_rate;
    public Text sell_talk;

    public Text dough_level;
    public Text dough_num;
    public Text dough_price;

    public Text manjok_level;
    public Text manjok_rate;
    public Text manjok_price;

    public Text black_mandoo_level;
    public Text black_mandoo_rate;
    public Text black_mandoo_price;

    public Text subwork_level;
    public Text subwork_rate;
    public Text subwork_price;

    /// <summary>
    /// Fetched again with GetComponent on each purchase, so the GameObject needs an AudioSource or
    /// Play will fail.
    /// </summary>
    private AudioSource upgrade;

    /// <summary>
    /// Starting prices. Because they are public, values set in the Inspector replace these
    /// defaults.
    /// </summary>
    public int dough_upprice = 500000;
    public int manjok_upprice = 100000;
    public int black_mandoo_upprice = 100000;
    public int subwork_upprice = 500000;

    /// <summary>
    /// Only starts a rewarded ad and never raises produceLevel itself. It works only while AD_delay
    /// is zero and the level is at most 19; otherwise a pop-up is shown.
    /// </summary>
    public void upgrade_produce_rate()
    {
        if (h.script._world.AD_delay == 0)
        {
            if (h.script._world.produceLevel <= 19)
            {
                h.script._unityads.ShowRewardedAdProduce();
            }
            else
            {
                // Level 20 or higher counts as full. The message set next replaces whatever text
                // systemgold left in system_text.
                h.script._world.systemgold();
                h.script._world.system_text.text = "You can not hire more assistant.";
            }
        }
        else
        {
            h.script._world.AD_delayPop();
        }
    }

    /// <summary>
    /// Mirrors upgrade_produce_rate, but checks sellLevel and shows the sell rewarded ad.
    /// </summary>
    public void upgrade_sell_rate()
    {
        if (h.script._world.AD_delay == 0)
        {
            if (h.script._world.sellLevel <= 19)
            {
                h.script._unityads.ShowRewardedAdSell();
            }
            else
            {
                h.script._world.systemgold();
                h.script._world.system_text.text = "You can not hire more staff.";
            }
        }
        else
        {
            h.script._world.AD_delayPop();
        }
    }

    /// <summary>
    /// Levels 0 to 9 use the normal purchase path. Level 10 is the last purchase, and after it the
    /// level is 11. Above 10 neither branch matches, so the click does nothing and shows no
    /// message.
    /// </summary>
    public void upgrade_dough_num()
    {
        if (h.script._world.dough_upgradelevel <= 9)
        {
            if (h.script._world.gold >= dough_upprice)
            {
                upgrade_dough_sub();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
        else if (h.script._world.dough_upgradelevel == 10)
        {
            // The final purchase adds 10 dough the same way, but it leaves the price as it is and
            // switches the labels to Max.
            if (h.script._world.gold >= dough_upprice)
            {
                upgrade = GetComponent<AudioSource>();
                upgrade.Play();
                h.script._world.gold -= dough_upprice;
                h.script._world.UpdateHUD();
                h.script._world.dough += 10;
                // Shows current dough over capacity, so it must be refreshed after capacity grows.
                h.script._world.dough_text.text = h.script._world.dough_now + "/" + h.script._world.dough; // 도우 굽는 곳 텍스트
                h.script._world.dough_upgradelevel++;
                dough_level.text = "Max";
                dough_price.text = "Max Level";
                // At level 11, check_upgrade_level also writes "Max" and "Max Level", so the two
                // lines above only take effect early.
                check_upgrade_level();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
    }

    /// <summary>
    /// Carries out one normal dough purchase. Callers must check the gold balance first, because
    /// gold is subtracted without any test here.
    /// </summary>
    public void upgrade_dough_sub()
    {
        upgrade = GetComponent < AudioSource>();
        upgrade.Play();
        h.script._world.gold -= dough_upprice;
        h.script._world.UpdateHUD();
        h.script._world.dough += 10;
        h.script._world.dough_text.text = h.script._world.dough_now + "/" + h.script._world.dough; // 도우 굽는 곳 텍스트
        h.script._world.dough_upgradelevel++;
        // The price grows by 30% and is rounded up. For example, 500000 becomes 650000, and the
        // next price is about 845000.
        dough_upprice = Mathf.CeilToInt(dough_upprice * 1.3f);
        check_upgrade_level();
    }

    /// <summary>
    /// Nine normal purchases (levels 0 to 8) come before the final one at level 9, which leaves the
    /// level at 10.
    /// </summary>
    public void upgrade_manjok_rate()
    {
        if (h.script._world.manjok_level <= 8)
        {
            if (h.script._world.gold >= manjok_upprice)
            {
                upgrade_manjok_rate_sub();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
        else if (h.script._world.manjok_level == 9)
        {
            if (h.script._world.gold >= manjok_upprice)
            {
                upgrade = GetComponent<AudioSource>();
                upgrade.Play();
                h.script._world.gold -= manjok_upprice;
                h.script._world.UpdateHUD();
                // Each level lowers manjok_Downrate by 0.01. The panel shows this value as a rate
                // per second.
                h.script._world.manjok_Downrate -= 0.01f;
                h.script._world.manjok_level++;
                manjok_level.text = "Max";
                manjok_price.text = "Max Level";
                check_upgrade_level();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
    }

    /// <summary>
    /// Normal purchase without a gold check; the caller must check first.
    /// </summary>
    public void upgrade_manjok_rate_sub()
    {
        upgrade = GetComponent<AudioSource>();
        upgrade.Play();
        h.script._world.gold -= manjok_upprice;
        h.script._world.UpdateHUD();
        h.script._world.manjok_Downrate -= 0.01f;
        h.script._world.manjok_level++;
        // Grows 70% per level, faster than the other upgrades. For example, 100000 becomes 170000.
        manjok_upprice = Mathf.CeilToInt(manjok_upprice * 1.7f);
        check_upgrade_level();
    }

    /// <summary>
    /// Same level limits as the manjok upgrade. Each purchase raises Blackmandoo_rate by 1.
    /// </summary>
    public void upgrade_blackmandoo_rate()
    {
        if (h.script._world.Blackmandoo_level <= 8)
        {
            if (h.script._world.gold >= black_mandoo_upprice)
            {
                upgrade_blackmandoo_rate_sub();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
        else if (h.script._world.Blackmandoo_level == 9)
        {
            if (h.script._world.gold >= black_mandoo_upprice)
            {
                upgrade = GetComponent<AudioSource>();
                upgrade.Play();
                h.script._world.gold -= black_mandoo_upprice;
                h.script._world.UpdateHUD();
                h.script._world.Blackmandoo_rate += 1;
                h.script._world.Blackmandoo_level++;
                black_mandoo_level.text = "Max";
                black_mandoo_price.text = "Max Level";
                check_upgrade_level();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
    }

    /// <summary>
    /// Normal purchase without a gold check. The price grows 30%, so 100000 becomes 130000.
    /// </summary>
    public void upgrade_blackmandoo_rate_sub()
    {
        upgrade = GetComponent<AudioSource>();
        upgrade.Play();
        h.script._world.gold -= black_mandoo_upprice;
        h.script._world.UpdateHUD();
        h.script._world.Blackmandoo_rate += 1;
        h.script._world.Blackmandoo_level++;
        black_mandoo_upprice = Mathf.CeilToInt(black_mandoo_upprice * 1.3f);
        check_upgrade_level();
    }

    /// <summary>
    /// The level and multiplier for this upgrade are stored on _subworkVC, not on _world.
    /// check_subwork_reward is called after the multiplier changes so the reward uses the new
    /// value.
    /// </summary>
    public void upgrade_subwork_rate()
    {
        if (h.script._subworkVC.subwork_upgrade_level <= 8)
        {
            if (h.script._world.gold >= subwork_upprice)
            {
                upgrade_subwork_rate_sub();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
        else if (h.script._subworkVC.subwork_upgrade_level == 9)
        {
            if (h.script._world.gold >= subwork_upprice)
            {
                upgrade = GetComponent<AudioSource>();
                upgrade.Play();
                h.script._world.gold -= subwork_upprice;
                h.script._world.UpdateHUD();
                h.script._subworkVC.subwork_upgrade_rate += 0.4f;
                h.script._subworkVC.subwork_upgrade_level++;
                h.script._subworkVC.check_subwork_reward();
                subwork_level.text = "Max";
                subwork_price.text = "Max Level";
                h.script._subworkVC.check_subwork_reward();
                check_upgrade_level();
            }
            else
            {
                h.script._world.systemgold();
            }
        }
    }

    /// <summary>
    /// Normal purchase without a gold check. It adds about 0.4 to the multiplier each time, and the
    /// panel shows it with two decimals.
    /// </summary>
    public void upgrade_subwork_rate_sub()
    {
        upgrade = GetComponent<AudioSource>();
        upgrade.Play();
        h.script._world.gold -= subwork_upprice;
        h.script._world.UpdateHUD();
        h.script._subworkVC.subwork_upgrade_rate += 0.4000001f;
        h.script._subworkVC.subwork_upgrade_level++;
        h.script._subworkVC.check_subwork_reward();
        subwork_upprice = Mathf.CeilToInt(subwork_upprice * 1.3f);
        check_upgrade_level();
    }

    /// <summary>
    /// Redraws every label from the current game values. Each purchase and Start call it, so it
    /// must cope with any level, including levels past the cap.
    /// </summary>
    public void check_upgrade_level()
    {
        // 19 is the last level at which an ad can still be started. Levels 20 and up show Max.
        if (h.script._world.produceLevel <= 19)
        {
            produce_Level.text = h.script._world.produceLevel.ToString();
        }
        else
        {
            produce_Level.text = "Max"; 
        }
        produce_talk.text = h.script._world.produceLevel + "P working";

        if (h.script._world.sellLevel <= 19)
        {
            sell_Level.text = h.script._world.sellLevel.ToString();
        }
        else
        {
            sell_Level.text = "Max";
        }
        sell_talk.text = h.script._world.sellLevel + "P working";

        // Level 10 still shows a number and a price because one purchase remains. After that
        // purchase, level 11 shows Max.
        if (h.script._world.dough_upgradelevel <= 10)
        {
            dough_level.text = h.script._world.dough_upgradelevel.ToString();
        }
        else
        {
            dough_level.text = "Max";
        }

        if (h.script._world.manjok_level <= 9)
        {
            manjok_level.text = h.script._world.manjok_level.ToString();
        }
        else
        {
            manjok_level.text = "Max";
        }

        if (h.script._world.Blackmandoo_level <= 9)
        {
            black_mandoo_level.text = h.script._world.Blackmandoo_level.ToString();
        }
        else
        {
            black_mandoo_level.text = "Max";
        }

        if (h.script._subworkVC.subwork_upgrade_level <= 9)
        {
            subwork_level.text = h.script._subworkVC.subwork_upgrade_level.ToString();
        }
        else
        {
            subwork_level.text = "Max";
        }


        produce_rate.text = "+" + h.script._world.produce_rate.ToString("0.00");
        sell_rate.text = "+" + h.script._world.sell_rate.ToString("0.000");
        dough_num.text = h.script._world.dough.ToString();
        manjok_rate.text = h.script._world.manjok_Downrate.ToString("0.00") + "%/s";
        // Builds a decimal by joining text, not by formatting a number. A rate of 1 gives (20 - 1)
        // * 3 = 57, which shows as "+ 0.57". A rate of 0 gives "+ 0.60".
        black_mandoo_rate.text = "+ 0." + ( ( 20- h.script._world.Blackmandoo_rate) * 3).ToString();
        subwork_rate.text = "x " + h.script._subworkVC.subwork_upgrade_rate.ToString("0.00");

        // The price is shown through Currency.currency while a purchase remains. The thresholds
        // here match the level checks above.
        if (h.script._world.dough_upgradelevel <= 10)
        {
            dough_price.text = Currency.currency(dough_upprice);
        }
        else
        {
            dough_price.text = "Max Level";
        }

        if (h.script._world.manjok_level <= 9)
        {
            manjok_price.text = Currency.currency(manjok_upprice);
        }
        else
        {
            manjok_price.text = "Max Level";
        }

        if (h.script._world.Blackmandoo_level <= 9)
        {
            black_mandoo_price.text = Currency.currency(black_mandoo_upprice);
        }
        else
        {
            black_mandoo_price.text = "Max Level";
        }

        if (h.script._subworkVC.subwork_upgrade_level <= 9)
        {
            subwork_price.text = Currency.currency(subwork_upprice);
        }
        else
        {
            subwork_price.text = "Max Level";
        }

    }

    /// <summary>
    /// Fills every label once when the panel starts, before the player buys anything.
    /// </summary>
    private void Start()
    {
        check_upgrade_level();
    }
}
