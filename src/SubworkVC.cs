/*
 * Runs twelve timed side jobs that the player buys with gold and later claims for a reward. Each
 * job is a sub_work entry whose state is 0 (ready to buy), 1 (counting down) or 2 (finished).
 * btn_subwork moves a job from 0 to 1 by charging its price and loading its countdown. One
 * coroutine per index then ticks that countdown once a second through subwork_inCoroutine_true,
 * and switches the job to 2 through subwork_inCoroutine_false when it runs out. A second
 * btn_subwork click pays out and returns the job to 0. check_subwork redraws every button from its
 * state, check_sub_alarm shows the alarm while any job is finished, and all of them reach the jobs
 * through h.script._subworkVC and need at least twelve entries.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System;

public class SubworkVC : MonoBehaviour
{
    /// <summary>
    /// Filled in the Inspector; indices 0 to 11 are read directly by every loop, by the alarm check
    /// and by the twelve coroutines, so a shorter array throws IndexOutOfRangeException.
    /// </summary>
    [SerializeField]
    public sub_work[] sub_work_arr;

    [Serializable]
     public class sub_work
    {
        public string name;
        public GameObject button;
        public Text text_button;
        public GameObject button_title;
        public Image time_bar;
        public Text text_time;
        public Text text_reward;
        /// <summary>
        /// Full job duration in seconds; keep it above zero, since it is the divisor whenever the
        /// progress bar fill is computed.
        /// </summary>
        public float time;
        /// <summary>
        /// Seconds still left: set to time when the job starts and lowered by one on each
        /// one-second tick, so time 90 gives 89 after the first tick.
        /// </summary>
        public float timerate;

        /// <summary>
        /// Base payout, multiplied by subwork_upgrade_rate and truncated to int both where it is
        /// shown and where it is paid.
        /// </summary>
        public int reward;
        /// <summary>
        /// Gold cost to start the job; the job starts only when this is less than or equal to the
        /// current gold.
        /// </summary>
        public int price;
        public GameObject text_price;
        /// <summary>
        /// 0 = ready to buy, 1 = running, 2 = finished and waiting to be claimed; check_subwork and
        /// btn_subwork take no action for any other value.
        /// </summary>
        public int state;
    }

    public int subwork_upgrade_level = 1;
    /// <summary>
    /// Multiplier applied to every reward; reward 500 with rate 1.5 is both displayed and paid as
    /// 750.
    /// </summary>
    public float subwork_upgrade_rate = 1f;

    /// <summary>
    /// Sprite that check_subwork puts on the button of every job in state 0.
    /// </summary>
    public Sprite button_ready;

    /// <summary>
    /// Indicator that check_sub_alarm switches on while at least one job is finished.
    /// </summary>
    public GameObject subwork_alarm;
    /// <summary>
    /// Popup activated when a finished job is claimed; its message is written through
    /// h.script._world.system_text.
    /// </summary>
    public GameObject system_pop;

    /// <summary>
    /// Shows the alarm if any of the first twelve entries is in state 2 and hides it otherwise. It
    /// must be re-run after every state change to keep the indicator current, which btn_subwork and
    /// subwork_inCoroutine_false both do.
    /// </summary>
    public void check_sub_alarm()
    {
        if (sub_work_arr[0].state == 2 || sub_work_arr[1].state == 2 || sub_work_arr[2].state == 2|| sub_work_arr[3].state == 2 || sub_work_arr[4].state == 2 || sub_work_arr[5].state == 2 || sub_work_arr[6].state == 2 || sub_work_arr[7].state == 2 || sub_work_arr[8].state == 2 || sub_work_arr[9].state == 2 || sub_work_arr[10].state == 2 || sub_work_arr[11].state == 2)
        {
            subwork_alarm.SetActive(true);
        }
        else
        {
            subwork_alarm.SetActive(false);
        }

    }
    /// <summary>
    /// Rewrites each reward label as reward times subwork_upgrade_rate, floored and formatted by
    /// Currency.currency. Call it after changing the rate so the labels match what btn_subwork
    /// pays.
    /// </summary>
    public void check_subwork_reward(){
        for (int i= 0; i<12; i++ ){
            h.script._subworkVC.sub_work_arr[i].text_reward.text = Currency.currency  (Mathf.FloorToInt(h.script._subworkVC.sub_work_arr[i].reward * h.script._subworkVC.subwork_upgrade_rate));
        }       
    }

     /// <summary>
     /// Redraws the twelve buttons from their state. Ready jobs get button_ready and the price
     /// label, running jobs get the working sprite and the title, and finished jobs get the
     /// completion sprite and a full bar. Price and title are switched as a pair, so only one of
     /// them is visible.
     /// </summary>
     public void check_subwork()
    {
        for (int i = 0; i < 12; i++)
        {
            if (h.script._subworkVC.sub_work_arr[i].state == 0)
            {
                h.script._subworkVC.sub_work_arr[i].button.GetComponent<Image>().sprite = h.script._subworkVC.button_ready;
                h.script._subworkVC.sub_work_arr[i].text_price.SetActive(true);
                h.script._subworkVC.sub_work_arr[i].button_title.SetActive(false);               
            }
            else if (h.script._subworkVC.sub_work_arr[i].state == 1)
            {
                h.script._subworkVC.sub_work_arr[i].button.GetComponent<Image>().sprite = h.script._developVC.get_button_sprite;
                h.script._subworkVC.sub_work_arr[i].text_button.text = "Working";

                h.script._subworkVC.sub_work_arr[i].button_title.SetActive(true);
                h.script._subworkVC.sub_work_arr[i].text_price.SetActive(false);
            }
            else if (h.script._subworkVC.sub_work_arr[i].state == 2)
            {
                h.script._subworkVC.sub_work_arr[i].button.GetComponent<Image>().sprite = h.script._developVC.lv5_lv6_button_sprite;
                h.script._subworkVC.sub_work_arr[i].text_button.text = "completion";
                // Forces the bar full because the last tick can leave it short when time has a
                // fraction: time 2.5 stops ticking at timerate 0.5 with the bar at 0.8.
                h.script._subworkVC.sub_work_arr[i].time_bar.fillAmount = 1;

                h.script._subworkVC.sub_work_arr[i].button_title.SetActive(true);
                h.script._subworkVC.sub_work_arr[i].text_price.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Handles a click on job n. In state 0 it charges the price and starts the timer, in state 2
    /// it pays the reward and resets the job, and in state 1 the click does nothing.
    /// </summary>
    public void btn_subwork(int n)
    {
        if (h.script._subworkVC.sub_work_arr[n].state == 0)
        {            
            // A price equal to the current gold is accepted and leaves gold at zero.
            if(h.script._subworkVC.sub_work_arr[n].price <= h.script._world.gold)
            {
                h.script._world.basic_sound();
                h.script._world.gold -= h.script._subworkVC.sub_work_arr[n].price;
                h.script._world.UpdateHUD();

                // State 1 is what lets the job's coroutine count on its next tick; timerate is
                // loaded in this same call, before any tick can read it.
                h.script._subworkVC.sub_work_arr[n].state = 1;
                check_subwork();
                h.script._subworkVC.sub_work_arr[n].timerate = h.script._subworkVC.sub_work_arr[n].time;
            }
            else
            {
                // When gold is short, no job state or gold changes; only systemgold is called.
                h.script._world.systemgold();
            }
        }
        else if (h.script._subworkVC.sub_work_arr[n].state == 2)
        {
            // The bar is cleared here because the state 0 branch of check_subwork never touches
            // fillAmount.
            h.script._subworkVC.sub_work_arr[n].time_bar.fillAmount = 0;
            h.script._subworkVC.sub_work_arr[n].state = 0;
            check_subwork();
            // The payout is computed the same way for gold, for the message and for totalgold, so
            // reward 500 at rate 1.5 gives 750 in all three; change them together.
            h.script._world.gold += (int)(h.script._subworkVC.sub_work_arr[n].reward * h.script._subworkVC.subwork_upgrade_rate);
            h.script._world.UpdateHUD();
         
            // Needs an AudioSource on the same GameObject, fetched again on every claim before the
            // sound is played.
            upgrade = GetComponent<AudioSource>();
            upgrade.Play();

            h.script._subworkVC.system_pop.SetActive(true);
            h.script._world.system_text.text = string.Format(
                "<color=cyan>{0}</color>\nSuccessfully completed.\nYou earned $<color=cyan>{1}</color>", h.script._subworkVC.sub_work_arr[n].name, (int)(h.script._subworkVC.sub_work_arr[n].reward * h.script._subworkVC.subwork_upgrade_rate)
                 );

            // Within this class gold is both spent and earned, while totalgold is only ever
            // increased.
            h.script._world.totalgold += (int)(h.script._subworkVC.sub_work_arr[n].reward * h.script._subworkVC.subwork_upgrade_rate);
            h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);
            
            // Re-checks the alarm so it turns off once no finished job remains.
            check_sub_alarm();
        }
    }

    /// <summary>
    /// One countdown tick for job n: removes one second, then redraws the bar and the clock from
    /// the new remaining time.
    /// </summary>
    public void subwork_inCoroutine_true(int n)
    {
        h.script._subworkVC.sub_work_arr[n].timerate--;
        // With time 90 and 89 seconds left the fill is 1 - 89/90, about 0.011, and it grows to 1
        // as timerate reaches 0.
        h.script._subworkVC.sub_work_arr[n].time_bar.fillAmount = 1 - h.script._subworkVC.sub_work_arr[n].timerate / h.script._subworkVC.sub_work_arr[n].time;

        // The int cast drops any fractional second before the split. Example: 3725 gives 1 hour,
        // 3725 % 3600 / 60 = 2 minutes and 5 seconds, shown as 01:02:05.
        int hours = (int)h.script._subworkVC.sub_work_arr[n].timerate / 3600;
        int minutes = (int)h.script._subworkVC.sub_work_arr[n].timerate % 3600 / 60;
        int seconds = (int)h.script._subworkVC.sub_work_arr[n].timerate % 3600 % 60 % 60;
        h.script._subworkVC.sub_work_arr[n].text_time.text = hours.ToString("00") + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");
    }

    /// <summary>
    /// Called once timerate is below 1. It draws the final fill, marks the job finished and
    /// refreshes buttons and alarm, after which the job's coroutine only waits.
    /// </summary>
    public void subwork_inCoroutine_false(int n)
    {
        h.script._subworkVC.sub_work_arr[n].time_bar.fillAmount = 1 - h.script._subworkVC.sub_work_arr[n].timerate / h.script._subworkVC.sub_work_arr[n].time;
        h.script._subworkVC.sub_work_arr[n].state = 2;
        check_subwork();
        check_sub_alarm();
    }

    /// <summary>
    /// Ticker for job 0, which the eleven coroutines below repeat for indices 1 to 11. Every branch
    /// yields one second, so the loop advances once per second and never spins within a frame; it
    /// does nothing while the job is not in state 1.
    /// </summary>
    IEnumerator subwork_Coroutine00()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[0].state == 1)
            {
                // A remaining time of 1 or more gets another tick and anything lower completes the
                // job, so a job with time 90 takes 90 ticks and completes on the 91st pass.
                if (h.script._subworkVC.sub_work_arr[0].timerate >= 1)
                {
                    subwork_inCoroutine_true(0);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(0);
                    yield return new WaitForSeconds(1f);


                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    /// <summary>
    /// Same ticker as subwork_Coroutine00, bound to index 1.
    /// </summary>
    IEnumerator subwork_Coroutine01()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[1].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[1].timerate >= 1)
                {
                    subwork_inCoroutine_true(1);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(1);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    /// <summary>
    /// Same ticker, bound to index 2; each index has its own coroutine, so several jobs count down
    /// at once.
    /// </summary>
    IEnumerator subwork_Coroutine02()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[2].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[2].timerate >= 1)
                {
                    subwork_inCoroutine_true(2);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(2);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine03()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[3].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[3].timerate >= 1)
                {
                    subwork_inCoroutine_true(3);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(3);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine04()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[4].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[4].timerate >= 1)
                {
                    subwork_inCoroutine_true(4);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(4);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine05()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[5].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[5].timerate >= 1)
                {
                    subwork_inCoroutine_true(5);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(5);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine06()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[6].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[6].timerate >= 1)
                {
                    subwork_inCoroutine_true(6);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(6);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine07()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[7].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[7].timerate >= 1)
                {
                    subwork_inCoroutine_true(7);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(7);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine08()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[8].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[8].timerate >= 1)
                {
                    subwork_inCoroutine_true(8);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(8);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine09()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[9].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[9].timerate >= 1)
                {
                    subwork_inCoroutine_true(9);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(9);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    IEnumerator subwork_Coroutine10()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[10].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[10].timerate >= 1)
                {
                    subwork_inCoroutine_true(10);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(10);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }
    /// <summary>
    /// Last ticker, bound to index 11, the highest index the class reads.
    /// </summary>
    IEnumerator subwork_Coroutine11()
    {
        while (gameObject != null)
        {
            if (h.script._subworkVC.sub_work_arr[11].state == 1)
            {
                if (h.script._subworkVC.sub_work_arr[11].timerate >= 1)
                {
                    subwork_inCoroutine_true(11);
                    yield return new WaitForSeconds(1f);
                }
                else
                {
                    subwork_inCoroutine_false(11);
                    yield return new WaitForSeconds(1f);
                }
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
        }
    }

    /// <summary>
    /// Starts all twelve tickers once when the component starts. Each is started by its method name
    /// as a string, so renaming a coroutine means changing the matching string here.
    /// </summary>
    private void Start()
    {
        StartCoroutine("subwork_Coroutine00");
        StartCoroutine("subwork_Coroutine01");
        StartCoroutine("subwork_Coroutine02");
        StartCoroutine("subwork_Coroutine03");
        StartCoroutine("subwork_Coroutine04");
        StartCoroutine("subwork_Coroutine05");
        StartCoroutine("subwork_Coroutine06");
        StartCoroutine("subwork_Coroutine07");
        StartCoroutine("subwork_Coroutine08");
        StartCoroutine("subwork_Coroutine09");
        StartCoroutine("subwork_Coroutine10");
        StartCoroutine("subwork_Coroutine11");
    }

    /// <summary>
    /// Filled on each claim in btn_subwork and used to play the claim sound.
    /// </summary>
    private AudioSource upgrade;
}
