/*
 * Updates the development screen's per-item UI from shared game state reached through h.script.
 * check_gradebutton_text writes one item's upgrade button label from its grade and stored prices.
 * check_sourceAlarm walks items 1 to 41 and hands each item developed to grade 1 or more to
 * check_sourceAlarm_sub. That method compares the counts of one to three entries of
 * _source_stats.source_arr with fixed per-item thresholds, shows or hides the item's entry in
 * mandoo_alarm, and activates the warning object of each source at or below its threshold. Nothing
 * is cached between calls, so each call reflects the grades and counts at the moment it runs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Holds no per-call state of its own; every method reads and writes objects reached through
/// h.script, so those must be assigned before any public method is called.
/// </summary>
public class DevelopVC : MonoBehaviour
{
    public Sprite get_button_sprite;
    public Sprite lv5_lv6_button_sprite;
    public float mandoo_sellUP;
    public float mandoo_gradeUP;
    public float mandoo_sellUP_Lv6;

    /// <summary>
    /// Chooses the label by the item's grade. Grade 0 shows the development price from
    /// open_grade_price. Grades 1 to 4 show the price of the next grade: grade g reads the s(g+1)
    /// price field. Grades 5 and 6 show fixed text. n indexes both mandoo_arr and
    /// gradeUPbutton_text_arr, so the two arrays must line up and n must be in range for both. A
    /// grade outside 0 to 6 matches no case and leaves the label as it was.
    /// </summary>
    public void check_gradebutton_text(int n)
    {
        switch(h.script._mandoo_stats.mandoo_arr[n].grade)
        {
            case 0:
                // Example: a grade-0 item whose open_grade_price is p gets "Development", a
                // newline, then the result of Currency.currency(p).
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text.text = "Development\n" + Currency.currency(h.script._mandoo_stats.mandoo_arr[n].open_grade_price);
                break;
            case 1:
                // Grade 1 shows the price for reaching grade 2, hence s2_grade_price; each later
                // case shifts one price field up in the same way.
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text.text = "Lv.Up:" + Currency.currency(h.script._mandoo_stats.mandoo_arr[n].s2_grade_price);
                break;
            case 2:
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text.text = "Lv.Up:" + Currency.currency(h.script._mandoo_stats.mandoo_arr[n].s3_grade_price);
                break;
            case 3:
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text.text = "Lv.Up:" + Currency.currency(h.script._mandoo_stats.mandoo_arr[n].s4_grade_price);
                break;
            case 4:
                // Grade 4 is the last priced step; its label uses s5_grade_price, the price of
                // reaching grade 5.
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].button_text.text = "Lv.Up:" + Currency.currency(h.script._mandoo_stats.mandoo_arr[n].s5_grade_price);
                break;
            case 5:
                // From grade 5 the code writes buttontmp_text instead of button_text, so
                // button_text keeps whatever it last held.
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].buttontmp_text.text = "Watch AD\nUltimate level";
                break;
            case 6:
                // Grade 6 is the highest grade with a case; it also writes to buttontmp_text and
                // shows no price.
                h.script._mandoo_stats_sub.gradeUPbutton_text_arr[n].buttontmp_text.text = "Level up\nCompletion";
                break;
        }
    }
    /// <summary>
    /// Index 0 is never visited. An item at grade 0 is skipped entirely, so this pass neither shows
    /// nor hides its mandoo_alarm entry, and that entry keeps its previous state.
    /// </summary>
    public void check_sourceAlarm()
    {
        // The bound 42 matches the highest case in check_sourceAlarm_sub. mandoo_arr and
        // mandoo_alarm must each hold at least 42 elements, or an index error is thrown partway
        // through the loop.
        for(int n = 1; n < 42; n++)
        {
            // Example: with item 3 at grade 0 and item 4 at grade 2, only item 4 is checked and
            // item 3's alarm is left untouched.
            if(h.script._mandoo_stats.mandoo_arr[n].grade >= 1)
            {
                check_sourceAlarm_sub(n);
            }
        }
    }
    /// <summary>
    /// Each case pairs item n with its own source indices and thresholds. If any listed source has
    /// a count at or below its threshold, mandoo_alarm[n] is shown, and every source that meets its
    /// own test has its warning activated; otherwise mandoo_alarm[n] is hidden. Warnings are only
    /// ever activated here, never deactivated. Several items share sources, so one warning may be
    /// set by more than one case. An n outside 1 to 41 matches no case and changes nothing.
    /// </summary>
    public void check_sourceAlarm_sub(int n)
    {
        switch(n)
        {
            // Item 1 depends on source 1 alone. A count of 1 passes the test, so both the alarm
            // and source 1's warning appear; a count of 2 hides the alarm.
            case 1:
                if(h.script._source_stats.source_arr[1].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[1].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[1].warning.SetActive(true);
                }
                else
                {
                    // The else branch hides only the item alarm; source 1's warning, if an earlier
                    // call activated it, stays active.
                    h.script._mandoo_stats_sub.mandoo_alarm[1].gameObject.SetActive(false);
                }
                break;
            // Item 2 checks source 0 with threshold 2. A count of 3 or more hides the alarm, while
            // 2 or less raises it and warns source 0.
            case 2:
                if(h.script._source_stats.source_arr[0].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[2].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[0].warning.SetActive(true);
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[2].gameObject.SetActive(false);
                }
                break;
            // Item 3 uses source 2 with threshold 2. A count of 2 shows the alarm and source 2's
            // warning; 3 hides the alarm.
            case 3:
                if(h.script._source_stats.source_arr[2].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[3].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[2].warning.SetActive(true);
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[3].gameObject.SetActive(false);
                }
                break;
            // Item 4 uses source 6 with threshold 2. Source 6 is also tested in cases 9 and 25, at
            // 2 and 9, so its warning can come from any of these items.
            case 4:
                if(h.script._source_stats.source_arr[6].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[4].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[6].warning.SetActive(true);
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[4].gameObject.SetActive(false);
                }
                break;
            // Item 5 reads source 7 with threshold 1; case 17 tests source 7 again, but only at 0
            // or below.
            case 5:
                if(h.script._source_stats.source_arr[7].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[5].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[7].warning.SetActive(true);
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[5].gameObject.SetActive(false);
                }
                break;
            // Item 6 reads source 5 with threshold 1, the same test that case 15 applies to source
            // 5.
            case 6:
                if(h.script._source_stats.source_arr[5].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[6].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[5].warning.SetActive(true);
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[6].gameObject.SetActive(false);
                }
                break;
            // Item 7 reads source 8 with threshold 1. Case 12 uses the same test, while case 32
            // already flags source 8 at 6.
            case 7:
                if(h.script._source_stats.source_arr[8].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[7].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[8].warning.SetActive(true);
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[7].gameObject.SetActive(false);
                }
                break;
            // Item 8 reads source 4 with threshold 2; cases 16 and 23 test the same source at 4
            // and 10. A count of 5 therefore raises item 23's alarm but not item 8's or item 16's.
            case 8:
                if(h.script._source_stats.source_arr[4].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[8].gameObject.SetActive(true);
                    h.script._source_stats.source_arr[4].warning.SetActive(true);
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[8].gameObject.SetActive(false);
                }
                break;
            // From here on each item needs two sources, and the alarm rises when either is low.
            // Example: source 6 at 3 and source 10 at 0 fails only the second test, so the alarm
            // shows and only source 10's warning is activated.
            case 9:
                if(h.script._source_stats.source_arr[6].count <= 2 || h.script._source_stats.source_arr[10].count <= 0)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[9].gameObject.SetActive(true);

                    // Each source is retested separately, so only the sources actually at or below
                    // their thresholds get a warning, not every source the item uses.
                    if(h.script._source_stats.source_arr[6].count <= 2)
                    {
                        h.script._source_stats.source_arr[6].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[10].count <= 0)
                    {
                        h.script._source_stats.source_arr[10].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[9].gameObject.SetActive(false);
                }
                break;
            // Item 10 tests source 0 at threshold 2 and source 16 at 1. With source 0 at 2 and
            // source 16 at 5, the alarm shows and only source 0 is warned.
            case 10:
                if(h.script._source_stats.source_arr[0].count <= 2 || h.script._source_stats.source_arr[16].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[10].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[0].count <= 2)
                    {
                        h.script._source_stats.source_arr[0].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[16].count <= 1)
                    {
                        h.script._source_stats.source_arr[16].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[10].gameObject.SetActive(false);
                }
                break;
            // Item 11 tests source 1 at 6 and source 34 at 0, so source 34 triggers only when it
            // is empty. Counts of 7 and 1 pass both tests and hide the alarm.
            case 11:
                if(h.script._source_stats.source_arr[1].count <= 6 || h.script._source_stats.source_arr[34].count <= 0)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[11].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[1].count <= 6)
                    {
                        h.script._source_stats.source_arr[1].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[34].count <= 0)
                    {
                        h.script._source_stats.source_arr[34].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[11].gameObject.SetActive(false);
                }
                break;
            // Item 12 tests source 2 at 5 and source 8 at 1. Source 2 at 6 and source 8 at 1 raise
            // the alarm and warn source 8 only.
            case 12:
                if(h.script._source_stats.source_arr[2].count <= 5 || h.script._source_stats.source_arr[8].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[12].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[2].count <= 5)
                    {
                        h.script._source_stats.source_arr[2].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[8].count <= 1)
                    {
                        h.script._source_stats.source_arr[8].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[12].gameObject.SetActive(false);
                }
                break;
            // Item 13 tests source 3 at 2 and source 19 at 1. Items 19 and 21 test source 19
            // again, at 3 and 2.
            case 13:
                if(h.script._source_stats.source_arr[3].count <= 2 || h.script._source_stats.source_arr[19].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[13].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[3].count <= 2)
                    {
                        h.script._source_stats.source_arr[3].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[19].count <= 1)
                    {
                        h.script._source_stats.source_arr[19].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[13].gameObject.SetActive(false);
                }
                break;
            // Item 14 tests sources 10 and 12, both with threshold 1. Counts of 2 and 2 hide the
            // alarm; dropping either count to 1 shows it.
            case 14:
                if(h.script._source_stats.source_arr[10].count <= 1 || h.script._source_stats.source_arr[12].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[14].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[10].count <= 1)
                    {
                        h.script._source_stats.source_arr[10].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[12].count <= 1)
                    {
                        h.script._source_stats.source_arr[12].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[14].gameObject.SetActive(false);
                }
                break;
            // Item 15 tests source 5 at 1 and source 16 at 0. With source 16 at 1 this item
            // passes, but item 10 would still flag source 16 because its threshold there is 1.
            case 15:
                if(h.script._source_stats.source_arr[5].count <= 1 || h.script._source_stats.source_arr[16].count <= 0)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[15].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[5].count <= 1)
                    {
                        h.script._source_stats.source_arr[5].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[16].count <= 0)
                    {
                        h.script._source_stats.source_arr[16].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[15].gameObject.SetActive(false);
                }
                break;
            // Item 16 tests source 4 at 4 and source 11 at 1. Source 4 at 4 and source 11 at 0
            // fail both tests, so both warnings are activated along with the alarm.
            case 16:
                if(h.script._source_stats.source_arr[4].count <= 4 || h.script._source_stats.source_arr[11].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[16].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[4].count <= 4)
                    {
                        h.script._source_stats.source_arr[4].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[11].count <= 1)
                    {
                        h.script._source_stats.source_arr[11].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[16].gameObject.SetActive(false);
                }
                break;
            // Item 17 raises its alarm only when source 7 or source 15 is at 0 or below; a count
            // of 1 in each hides it.
            case 17:
                if(h.script._source_stats.source_arr[7].count <= 0 || h.script._source_stats.source_arr[15].count <= 0)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[17].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[7].count <= 0)
                    {
                        h.script._source_stats.source_arr[7].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[15].count <= 0)
                    {
                        h.script._source_stats.source_arr[15].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[17].gameObject.SetActive(false);
                }
                break;
            // Item 18 tests sources 13 and 17, both with threshold 4. Counts of 5 and 4 show the
            // alarm and warn source 17 alone.
            case 18:
                if(h.script._source_stats.source_arr[13].count <= 4 || h.script._source_stats.source_arr[17].count <= 4)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[18].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[13].count <= 4)
                    {
                        h.script._source_stats.source_arr[13].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[17].count <= 4)
                    {
                        h.script._source_stats.source_arr[17].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[18].gameObject.SetActive(false);
                }
                break;
            // Item 19 tests sources 19 and 20, both with threshold 3. Counts of 4 and 4 hide the
            // alarm; 3 and 4 show it and warn source 19.
            case 19:
                if(h.script._source_stats.source_arr[19].count <= 3 || h.script._source_stats.source_arr[20].count <= 3)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[19].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[19].count <= 3)
                    {
                        h.script._source_stats.source_arr[19].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[20].count <= 3)
                    {
                        h.script._source_stats.source_arr[20].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[19].gameObject.SetActive(false);
                }
                break;
            // Item 20 tests source 2 at 7 and source 18 at 1. Source 2 at 7 is enough to raise the
            // alarm even when source 18 is high.
            case 20:
                if(h.script._source_stats.source_arr[2].count <= 7 || h.script._source_stats.source_arr[18].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[20].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[2].count <= 7)
                    {
                        h.script._source_stats.source_arr[2].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[18].count <= 1)
                    {
                        h.script._source_stats.source_arr[18].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[20].gameObject.SetActive(false);
                }
                break;
            // Item 21 tests source 12 at 6 and source 19 at 2. With source 12 at 7 and source 19
            // at 3 this alarm hides, but item 19 would still warn source 19, since its threshold
            // there is 3.
            case 21:
                if(h.script._source_stats.source_arr[12].count <= 6 || h.script._source_stats.source_arr[19].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[21].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[12].count <= 6)
                    {
                        h.script._source_stats.source_arr[12].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[19].count <= 2)
                    {
                        h.script._source_stats.source_arr[19].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[21].gameObject.SetActive(false);
                }
                break;
            // Item 22 tests sources 20 and 21, both with threshold 1; item 38 tests source 21
            // again at 4.
            case 22:
                if(h.script._source_stats.source_arr[20].count <= 1 || h.script._source_stats.source_arr[21].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[22].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[20].count <= 1)
                    {
                        h.script._source_stats.source_arr[20].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[21].count <= 1)
                    {
                        h.script._source_stats.source_arr[21].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[22].gameObject.SetActive(false);
                }
                break;
            // Item 23 tests source 4 at 10 and source 14 at 4. A count of 10 in source 4 still
            // raises the alarm; 11 passes.
            case 23:
                if(h.script._source_stats.source_arr[4].count <= 10 || h.script._source_stats.source_arr[14].count <= 4)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[23].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[4].count <= 10)
                    {
                        h.script._source_stats.source_arr[4].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[14].count <= 4)
                    {
                        h.script._source_stats.source_arr[14].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[23].gameObject.SetActive(false);
                }
                break;
            // Item 24 tests source 3 at 11 and source 26 at 3. Counts of 12 and 3 show the alarm
            // and warn source 26 only.
            case 24:
                if(h.script._source_stats.source_arr[3].count <= 11 || h.script._source_stats.source_arr[26].count <= 3)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[24].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[3].count <= 11)
                    {
                        h.script._source_stats.source_arr[3].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[26].count <= 3)
                    {
                        h.script._source_stats.source_arr[26].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[24].gameObject.SetActive(false);
                }
                break;
            // Item 25 tests source 6 at 9 and source 9 at 4. Counts of 10 and 5 pass both tests
            // and hide the alarm.
            case 25:
                if(h.script._source_stats.source_arr[6].count <= 9 || h.script._source_stats.source_arr[9].count <= 4)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[25].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[6].count <= 9)
                    {
                        h.script._source_stats.source_arr[6].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[9].count <= 4)
                    {
                        h.script._source_stats.source_arr[9].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[25].gameObject.SetActive(false);
                }
                break;
            // Item 26 tests source 17 at 2 and source 37 at 1. Source 17 at 3 hides this alarm,
            // while item 18 would still flag it because its threshold there is 4.
            case 26:
                if(h.script._source_stats.source_arr[17].count <= 2 || h.script._source_stats.source_arr[37].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[26].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[17].count <= 2)
                    {
                        h.script._source_stats.source_arr[17].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[37].count <= 1)
                    {
                        h.script._source_stats.source_arr[37].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[26].gameObject.SetActive(false);
                }
                break;
            // From item 27 on, three sources are checked, and any one of them being low is enough.
            // Item 27 tests source 25 at 3, source 26 at 1 and source 28 at 2; counts of 4, 1 and
            // 3 raise the alarm and warn source 26 alone.
            case 27:
                if(h.script._source_stats.source_arr[25].count <= 3 || h.script._source_stats.source_arr[26].count <= 1 || h.script._source_stats.source_arr[28].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[27].gameObject.SetActive(true);

                    // The three source tests are independent ifs, not else-ifs, so every low
                    // source gets its warning in the same call.
                    if(h.script._source_stats.source_arr[25].count <= 3)
                    {
                        h.script._source_stats.source_arr[25].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[26].count <= 1)
                    {
                        h.script._source_stats.source_arr[26].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[28].count <= 2)
                    {
                        h.script._source_stats.source_arr[28].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[27].gameObject.SetActive(false);
                }
                break;
            // Item 28 tests source 13 at 7, source 14 at 4 and source 15 at 5. Counts of 7, 4 and
            // 5 fail all three, so three warnings are activated.
            case 28:
                if(h.script._source_stats.source_arr[13].count <= 7 || h.script._source_stats.source_arr[14].count <= 4 || h.script._source_stats.source_arr[15].count <= 5)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[28].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[13].count <= 7)
                    {
                        h.script._source_stats.source_arr[13].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[14].count <= 4)
                    {
                        h.script._source_stats.source_arr[14].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[15].count <= 5)
                    {
                        h.script._source_stats.source_arr[15].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[28].gameObject.SetActive(false);
                }
                break;
            // Item 29 tests source 1 at 8, source 9 at 2 and source 22 at 2. Counts of 9, 3 and 3
            // pass every test and hide the alarm.
            case 29:
                if(h.script._source_stats.source_arr[1].count <= 8 || h.script._source_stats.source_arr[9].count <= 2 || h.script._source_stats.source_arr[22].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[29].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[1].count <= 8)
                    {
                        h.script._source_stats.source_arr[1].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[9].count <= 2)
                    {
                        h.script._source_stats.source_arr[9].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[22].count <= 2)
                    {
                        h.script._source_stats.source_arr[22].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[29].gameObject.SetActive(false);
                }
                break;
            // Item 30 tests source 24 at 2, source 30 at 3 and source 31 at 2. Counts of 3, 3 and
            // 5 raise the alarm through source 30 only.
            case 30:
                if(h.script._source_stats.source_arr[24].count <= 2 || h.script._source_stats.source_arr[30].count <= 3 || h.script._source_stats.source_arr[31].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[30].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[24].count <= 2)
                    {
                        h.script._source_stats.source_arr[24].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[30].count <= 3)
                    {
                        h.script._source_stats.source_arr[30].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[31].count <= 2)
                    {
                        h.script._source_stats.source_arr[31].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[30].gameObject.SetActive(false);
                }
                break;
            // Item 31 tests source 23 at 3, source 29 at 1 and source 32 at 1. Item 33 tests
            // source 23 at 2, so a count of 3 raises the alarm here but not there.
            case 31:
                if(h.script._source_stats.source_arr[23].count <= 3 || h.script._source_stats.source_arr[29].count <= 1 || h.script._source_stats.source_arr[32].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[31].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[23].count <= 3)
                    {
                        h.script._source_stats.source_arr[23].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[29].count <= 1)
                    {
                        h.script._source_stats.source_arr[29].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[32].count <= 1)
                    {
                        h.script._source_stats.source_arr[32].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[31].gameObject.SetActive(false);
                }
                break;
            // Item 32 tests source 8 at 6, source 27 at 3 and source 36 at 1. Counts of 7, 4 and 2
            // hide the alarm.
            case 32:
                if(h.script._source_stats.source_arr[8].count <= 6 || h.script._source_stats.source_arr[27].count <= 3 || h.script._source_stats.source_arr[36].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[32].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[8].count <= 6)
                    {
                        h.script._source_stats.source_arr[8].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[27].count <= 3)
                    {
                        h.script._source_stats.source_arr[27].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[36].count <= 1)
                    {
                        h.script._source_stats.source_arr[36].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[32].gameObject.SetActive(false);
                }
                break;
            // Item 33 tests source 23 at 2, source 38 at 3 and source 39 at 2. Every item from 33
            // to 41 tests source 39, with thresholds ranging from 0 to 3.
            case 33:
                if(h.script._source_stats.source_arr[23].count <= 2 || h.script._source_stats.source_arr[38].count <= 3 || h.script._source_stats.source_arr[39].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[33].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[23].count <= 2)
                    {
                        h.script._source_stats.source_arr[23].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[38].count <= 3)
                    {
                        h.script._source_stats.source_arr[38].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 2)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[33].gameObject.SetActive(false);
                }
                break;
            // Item 34 tests source 33 at 3, source 37 at 2 and source 39 at 0. With source 39 at 1
            // this item ignores it, yet every other item from 33 to 41 except 39 would still flag
            // it.
            case 34:
                if(h.script._source_stats.source_arr[33].count <= 3 || h.script._source_stats.source_arr[37].count <= 2 || h.script._source_stats.source_arr[39].count <= 0)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[34].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[33].count <= 3)
                    {
                        h.script._source_stats.source_arr[33].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[37].count <= 2)
                    {
                        h.script._source_stats.source_arr[37].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 0)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[34].gameObject.SetActive(false);
                }
                break;
            // Item 35 tests source 25 at 4, source 35 at 3 and source 39 at 2. Source 25 at 4
            // raises the alarm here, though item 27, with threshold 3, would not.
            case 35:
                if(h.script._source_stats.source_arr[25].count <= 4 || h.script._source_stats.source_arr[35].count <= 3 || h.script._source_stats.source_arr[39].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[35].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[25].count <= 4)
                    {
                        h.script._source_stats.source_arr[25].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[35].count <= 3)
                    {
                        h.script._source_stats.source_arr[35].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 2)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[35].gameObject.SetActive(false);
                }
                break;
            // Item 36 tests source 29 at 2, source 34 at 2 and source 39 at 2. Source 34 at 1
            // raises the alarm here, while item 11 flags that source only at 0.
            case 36:
                if(h.script._source_stats.source_arr[29].count <= 2 || h.script._source_stats.source_arr[34].count <= 2 || h.script._source_stats.source_arr[39].count <= 2)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[36].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[29].count <= 2)
                    {
                        h.script._source_stats.source_arr[29].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[34].count <= 2)
                    {
                        h.script._source_stats.source_arr[34].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 2)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[36].gameObject.SetActive(false);
                }
                break;
            // Item 37 tests source 27 at 6, source 32 at 3 and source 39 at 1. Counts of 7, 4 and
            // 2 hide the alarm.
            case 37:
                if(h.script._source_stats.source_arr[27].count <= 6 || h.script._source_stats.source_arr[32].count <= 3 || h.script._source_stats.source_arr[39].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[37].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[27].count <= 6)
                    {
                        h.script._source_stats.source_arr[27].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[32].count <= 3)
                    {
                        h.script._source_stats.source_arr[32].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 1)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[37].gameObject.SetActive(false);
                }
                break;
            // Item 38 tests source 21 at 4, source 38 at 1 and source 39 at 3. Source 39 has its
            // highest threshold here, so a count of 3 raises this item's alarm only.
            case 38:
                if(h.script._source_stats.source_arr[21].count <= 4 || h.script._source_stats.source_arr[38].count <= 1 || h.script._source_stats.source_arr[39].count <= 3)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[38].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[21].count <= 4)
                    {
                        h.script._source_stats.source_arr[21].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[38].count <= 1)
                    {
                        h.script._source_stats.source_arr[38].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 3)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[38].gameObject.SetActive(false);
                }
                break;
            // Item 39 tests source 31 at 3, source 36 at 2 and source 39 at 0. Counts of 4, 2 and
            // 5 raise the alarm and warn source 36 only.
            case 39:
                if(h.script._source_stats.source_arr[31].count <= 3 || h.script._source_stats.source_arr[36].count <= 2 || h.script._source_stats.source_arr[39].count <= 0)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[39].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[31].count <= 3)
                    {
                        h.script._source_stats.source_arr[31].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[36].count <= 2)
                    {
                        h.script._source_stats.source_arr[36].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 0)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[39].gameObject.SetActive(false);
                }
                break;
            // Item 40 tests source 27 at 4, source 38 at 1 and source 39 at 1. Counts of 5, 2 and
            // 2 pass and hide the alarm.
            case 40:
                if(h.script._source_stats.source_arr[27].count <= 4 || h.script._source_stats.source_arr[38].count <= 1 || h.script._source_stats.source_arr[39].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[40].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[27].count <= 4)
                    {
                        h.script._source_stats.source_arr[27].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[38].count <= 1)
                    {
                        h.script._source_stats.source_arr[38].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 1)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[40].gameObject.SetActive(false);
                }
                break;
            // Item 41 is the last one the loop visits; it tests source 24 at 3, source 29 at 2 and
            // source 39 at 1. Source 24 at 3 raises the alarm here, though item 30, with threshold
            // 2, would not.
            case 41:
                if(h.script._source_stats.source_arr[24].count <= 3 || h.script._source_stats.source_arr[29].count <= 2 || h.script._source_stats.source_arr[39].count <= 1)
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[41].gameObject.SetActive(true);

                    if(h.script._source_stats.source_arr[24].count <= 3)
                    {
                        h.script._source_stats.source_arr[24].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[29].count <= 2)
                    {
                        h.script._source_stats.source_arr[29].warning.SetActive(true);
                    }
                    if(h.script._source_stats.source_arr[39].count <= 1)
                    {
                        h.script._source_stats.source_arr[39].warning.SetActive(true);
                    }
                }
                else
                {
                    h.script._mandoo_stats_sub.mandoo_alarm[41].gameObject.SetActive(false);
                }
                break;
        }
    }
    /// <summary>
    /// Empty, so this component does no per-frame work; labels and alarms change only when the
    /// public methods are called.
    /// </summary>
    private void Update()
    {
        
    }
}
