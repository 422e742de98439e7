/*
 * Spends gold to raise one entry of mandoo_arr by one grade, then updates that entry's
 * develop-screen widgets to match the new grade. gradeUP(n) branches on the current grade. Grade 0
 * unlocks the entry at open_grade_price. Grades 1 to 4 need sellcount to have reached maxcount and
 * the matching sN_grade_price to be affordable. Grade 5 hands off to a rewarded ad instead of
 * charging gold. The index n is used across mandoo_arr and the parallel arrays in
 * _mandoo_stats_sub, so they must line up entry for entry. A failed gold or sales check calls
 * systemgold() and leaves the entry's state unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class mandoo_gradeUP : MonoBehaviour
{
    


    /// <summary>
    /// n indexes mandoo_arr and every per-entry array in _mandoo_stats_sub. Each successful call
    /// raises the grade by exactly one. A grade of 6, or any value outside 0 to 5, matches no case,
    /// so the call does nothing.
    /// </summary>
    public void gradeUP(int n)
    {

        switch (h.script._mandoo_stats.mandoo_arr[n].grade)
        {
            case 0:
                // These six indices can never be unlocked through this method; they take the else
                // branch, which reports that a quest is needed.
                if (n != 12 && n != 18 && n != 31 && n != 39 && n != 40 && n!= 41)
                {
                    // The float price is compared as is, but the deduction below truncates it to
                    // int. A price of 120.7 therefore needs at least 120.7 gold to pass and then
                    // removes 120.
                    if (h.script._world.gold >= (h.script._mandoo_stats.mandoo_arr[n].open_grade_price))
                    {
                        // The new celebration effect instance is stored in _click.production,
                        // replacing whatever that field held.
                        h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
                        h.script._world.selevration_sound();
                        h.script._world.system_pop.gameObject.SetActive(true);

                        h.script._world.system_text.text = string.Format("<color=#00FFFFFF>{0}</color>\nDevelopment complete.\nPlease purchase the necessary ingredients.", h.script._mandoo_stats.mandoo_arr[n].name);


                        h.script._world.gold -= (int)h.script._mandoo_stats.mandoo_arr[n].open_grade_price;
                        h.script._world.UpdateHUD();
                        // grade is raised before check_gradebutton_text(n), so the button text is
                        // built from the new grade, 1.
                        h.script._mandoo_stats.mandoo_arr[n].grade++;
                        h.script._developVC.check_gradebutton_text(n);

                        // Within gradeUP, only the unlock adds the entry's object to mandoolist
                        // and increments mymandoo; the later grades leave both alone.
                        h.script._world.mandoolist.Add(h.script._mandoo_stats.mandoo_arr[n].mandoo_object);
                        h.script._world.mymandoo++;

                        // From here the entry switches to the owned look: first star, visible
                        // name, opaque white thumbnail, gauge shown, the text object shown in
                        // place of button_tmp_text, and the owned button sprite. check_mandooGrade
                        // in mandoo_stats applies the same set when restoring owned entries.
                        h.script._mandoo_stats_sub.mandoo_GradeStar_arr[n].star01.gameObject.SetActive(true);

                        h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].name.text = h.script._mandoo_stats.mandoo_arr[n].name;
                        h.script._mandoo_stats_sub.mandoo_thumbnail[n].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage.SetActive(true);
                        h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text_object.SetActive(true);
                        h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_tmp_text.SetActive(false);

                        h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_object.GetComponent<Image>().sprite = h.script._developVC.get_button_sprite;

                        // These two run after grade, gold and mandoolist have all changed, so they
                        // see the entry as already unlocked.
                        h.script._developVC.check_sourceAlarm();
                        h.script._questVC.check_Quest();

                        // sellcount is an int and maxcount a float, so this is float division: 20
                        // sales against the default maxcount of 50 fill 0.4 of the bar. The text
                        // casts maxcount to int and shows "20 / 50".
                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_bar.fillAmount = h.script._mandoo_stats.mandoo_arr[n].sellcount / h.script._mandoo_stats.mandoo_arr[n].maxcount;
                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_text.text = h.script._mandoo_stats.mandoo_arr[n].sellcount + " / " + (int)h.script._mandoo_stats.mandoo_arr[n].maxcount;

                    }
                    else
                    {
                        h.script._world.systemgold();
                    }
                }
                else
                {
                    // system_text is written after systemgold(), so the quest message is what it
                    // holds afterwards.
                    h.script._world.systemgold();
                    h.script._world.system_text.text = "you can't open it. Complete the Quest.";
                }
                break;
            case 1:

                // Grades 1 to 4 share one pattern: the sales gauge must be full (sellcount at
                // least maxcount) and the next sN_grade_price must be affordable. Both checks
                // happen before anything changes.
                if (h.script._mandoo_stats.mandoo_arr[n].sellcount >= (h.script._mandoo_stats.mandoo_arr[n].maxcount ))
                {
                    if (h.script._world.gold >= (h.script._mandoo_stats.mandoo_arr[n].s2_grade_price ))
                    {
                        h.script._world.gold -= (int)h.script._mandoo_stats.mandoo_arr[n].s2_grade_price;
                        h.script._world.UpdateHUD();
                        h.script._mandoo_stats.mandoo_arr[n].grade++;

                        h.script._developVC.check_gradebutton_text(n);
                        h.script._mandoo_stats_sub.mandoo_GradeStar_arr[n].star02.gameObject.SetActive(true);                                             
                        
                        h.script._world.system_pop.gameObject.SetActive(true);
                        h.script._world.system_text.text = string.Format("<color=#00FFFFFF>{0}</color>\nThe LevelUP complete.\nSelling price has increased.", h.script._mandoo_stats.mandoo_arr[n].name);
                        h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
                        h.script._world.selevration_sound();

                        // Reaching grade 2 empties the gauge and raises the target to sellcount 0,
                        // maxcount 100, so the bar shows 0 and the text reads "0 / 100".
                        // chech_mandooStar sets the same 100 for grade 2.
                        h.script._mandoo_stats.mandoo_arr[n].sellcount = 0;
                        h.script._mandoo_stats.mandoo_arr[n].maxcount = 100;

                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_bar.fillAmount = h.script._mandoo_stats.mandoo_arr[n].sellcount / h.script._mandoo_stats.mandoo_arr[n].maxcount;
                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_text.text = h.script._mandoo_stats.mandoo_arr[n].sellcount + " / " + (int)h.script._mandoo_stats.mandoo_arr[n].maxcount;

                    }
                    else
                    {
                        h.script._world.systemgold();
                    }
                }
                else
                {
                    h.script._world.systemgold();
                    h.script._world.system_text.text = "Sales volume is low.";
                }
                break;
            case 2:
                if (h.script._mandoo_stats.mandoo_arr[n].sellcount >= (h.script._mandoo_stats.mandoo_arr[n].maxcount ))
                {
                    if (h.script._world.gold >= (h.script._mandoo_stats.mandoo_arr[n].s3_grade_price ))
                    {
                        h.script._world.gold -= (int)h.script._mandoo_stats.mandoo_arr[n].s3_grade_price;
                        h.script._world.UpdateHUD();
                        h.script._mandoo_stats.mandoo_arr[n].grade++;

                        h.script._developVC.check_gradebutton_text(n);
                        h.script._mandoo_stats_sub.mandoo_GradeStar_arr[n].star03.gameObject.SetActive(true);

                        h.script._world.system_pop.gameObject.SetActive(true);
                        h.script._world.system_text.text = string.Format("<color=#00FFFFFF>{0}</color>\nThe LevelUP complete.\nSelling price has increased.", h.script._mandoo_stats.mandoo_arr[n].name);
                        h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
                        h.script._world.selevration_sound();

                        h.script._mandoo_stats.mandoo_arr[n].sellcount = 0;
                        // Grade 3 targets 150 sales, the same value chech_mandooStar uses for
                        // grade 3.
                        h.script._mandoo_stats.mandoo_arr[n].maxcount = 150;

                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_bar.fillAmount = h.script._mandoo_stats.mandoo_arr[n].sellcount / h.script._mandoo_stats.mandoo_arr[n].maxcount;
                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_text.text = h.script._mandoo_stats.mandoo_arr[n].sellcount + " / " + (int)h.script._mandoo_stats.mandoo_arr[n].maxcount;
                    }
                    else
                    {
                        h.script._world.systemgold();
                    }
                }
                else
                {
                    h.script._world.systemgold();
                    h.script._world.system_text.text = "Sales volume is low.";
                }
                break;
            case 3:
                if (h.script._mandoo_stats.mandoo_arr[n].sellcount >= (h.script._mandoo_stats.mandoo_arr[n].maxcount ))
                {
                    if (h.script._world.gold >= (h.script._mandoo_stats.mandoo_arr[n].s4_grade_price ))
                    {
                        h.script._world.gold -= (int)h.script._mandoo_stats.mandoo_arr[n].s4_grade_price;
                        h.script._world.UpdateHUD();
                        h.script._mandoo_stats.mandoo_arr[n].grade++;

                        h.script._developVC.check_gradebutton_text(n);
                        h.script._mandoo_stats_sub.mandoo_GradeStar_arr[n].star04.gameObject.SetActive(true);

                        h.script._world.system_pop.gameObject.SetActive(true);
                        h.script._world.system_text.text = string.Format("<color=#00FFFFFF>{0}</color>\nThe LevelUP complete.\nSelling price has increased.", h.script._mandoo_stats.mandoo_arr[n].name);
                        h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
                        h.script._world.selevration_sound();

                        h.script._mandoo_stats.mandoo_arr[n].sellcount = 0;
                        // Grade 4 targets 250 sales, matching chech_mandooStar for grade 4.
                        h.script._mandoo_stats.mandoo_arr[n].maxcount = 250;

                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_bar.fillAmount = h.script._mandoo_stats.mandoo_arr[n].sellcount / h.script._mandoo_stats.mandoo_arr[n].maxcount;
                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage_text.text = h.script._mandoo_stats.mandoo_arr[n].sellcount + " / " + (int)h.script._mandoo_stats.mandoo_arr[n].maxcount;

                    }
                    else
                    {
                        h.script._world.systemgold();
                    }
                }
                else
                {
                    h.script._world.systemgold();
                    h.script._world.system_text.text = "Sales volume is low.";
                }
                break;
            // The step to grade 5 spends s5_grade_price but does not reset sellcount or maxcount.
            // Instead it hides the gauge and swaps the button's text object for button_tmp_text,
            // the layout check_mandooGrade also applies to grades 5 and up.
            case 4:
                if (h.script._mandoo_stats.mandoo_arr[n].sellcount >= (h.script._mandoo_stats.mandoo_arr[n].maxcount ))
                {
                    if (h.script._world.gold >= (h.script._mandoo_stats.mandoo_arr[n].s5_grade_price ))
                    {
                        h.script._world.gold -= (int)h.script._mandoo_stats.mandoo_arr[n].s5_grade_price;
                        h.script._world.UpdateHUD();
                        h.script._mandoo_stats.mandoo_arr[n].grade++;
                        h.script._mandoo_stats_sub.mandoo_GradeStar_arr[n].star05.gameObject.SetActive(true);

                        h.script._world.system_pop.gameObject.SetActive(true);
                        h.script._world.system_text.text = string.Format("<color=#00FFFFFF>{0}</color>\nThe LevelUP complete.\nSelling price has increased.", h.script._mandoo_stats.mandoo_arr[n].name);
                        h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
                        h.script._world.selevration_sound();

                        h.script._mandoo_stats_sub.mandoo_grade_gage_arr[n].grade_gage.SetActive(false);
                        h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text_object.SetActive(false);
                        h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_tmp_text.SetActive(true);

                        h.script._developVC.check_gradebutton_text(n);




                    }
                    else
                    {
                        h.script._world.systemgold();
                    }
                }
                else
                {
                    h.script._world.systemgold();
                    h.script._world.system_text.text = "Sales volume is low.";
                }
                break;
            // Going from grade 5 to 6 costs no gold and goes through a rewarded ad; nothing in
            // this method raises the grade in this case.
            case 5:
                // AD_delay must be exactly 0 for an ad to be shown; any other value opens the
                // delay popup instead.
                if (h.script._world.AD_delay == 0 )
                {
                    // The index is stored on _unityads before ShowRewardedAdMandoo() is called, so
                    // it already holds n when that call runs.
                    h.script._unityads.mandoo_numN = n;
                    h.script._unityads.ShowRewardedAdMandoo();
                }
                else
                {
                    h.script._world.AD_delayPop();
                }
                break;
        }
    }



}
