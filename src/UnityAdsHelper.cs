/*
 * Grants in-game rewards for watching rewarded video ads. Each Show method records a reward code
 * from 1 to 5 on h.script._AdcolonyHelper. It then plays the Unity Ads "rewardedVideo" placement
 * if that is ready, or otherwise hands off to _AdcolonyHelper.ShowVideoAd. The matching Handle
 * callback routes Finished to an AdrewardMethod that changes gold, dough, upgrade levels or a
 * mandoo grade, and routes Skipped or Failed to a retry message. Each reward method ends by
 * calling AD_delayStart on h.script._world.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Advertisements;

public class UnityAdsHelper : MonoBehaviour
{
    /// <summary>
    /// The three message methods share one pattern: they call systemgold first, then overwrite
    /// system_text with the explanation.
    /// </summary>
    public void ADSkipped()
    {
        h.script._world.systemgold();
        h.script._world.system_text.text = string.Format(
                 "Advertising has been stopped.\nPlease try again.");
    }

    public void ADFailed()
    {
        h.script._world.systemgold();
        h.script._world.system_text.text = string.Format(
                  "Advertising did not complete successfully.\nPlease try again.");
    }
    public void ADNotconnection()
    {
        h.script._world.systemgold();
        h.script._world.system_text.text = string.Format(
                 "Advertising will not run normally.\nPlease check your internet connection.\nOr please restart the game.");
    }


    /// <summary>
    /// Popup hidden when a gold or dough ad finishes, is skipped or fails; the produce, sell and
    /// mandoo paths leave it alone.
    /// </summary>
    public GameObject Gold_get_pop;
    public void ShowRewardedAdGold()
    {
        // Code 1 is written before the readiness check, so it is in place whichever ad path runs.
        h.script._AdcolonyHelper.Adreward_num = 1;

        // IsReady chooses the path: the Unity placement with this class's callback when it is
        // loaded, or else the fallback call, which receives no callback from this class.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultGold };
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            h.script._AdcolonyHelper.ShowVideoAd();
        }       
    }
    /// <summary>
    /// Maps the three ShowResult values: only Finished grants gold, while Skipped and Failed close
    /// the popup and show a retry message.
    /// </summary>
    void HandleShowResultGold(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                AdrewardMethod_Gold();                
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Gold_get_pop.gameObject.SetActive(false);
                ADSkipped();
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Gold_get_pop.gameObject.SetActive(false);
                ADFailed();
                break;
        }
    }

    /// <summary>
    /// Code 2 refills dough through the same ready-or-fallback flow as the gold reward.
    /// </summary>
    public void ShowRewardedAdDough()
    {
        h.script._AdcolonyHelper.Adreward_num = 2;

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultDough };
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            h.script._AdcolonyHelper.ShowVideoAd();
        }
    }
    void HandleShowResultDough(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                AdrewardMethod_Dough();
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Gold_get_pop.gameObject.SetActive(false);
                ADSkipped();
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Gold_get_pop.gameObject.SetActive(false);
                ADFailed();
                break;
        }
    } 

    /// <summary>
    /// Reward type 3: hires an assistant.
    /// </summary>
    public void ShowRewardedAdProduce()
    {
        h.script._AdcolonyHelper.Adreward_num = 3;

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultProduce };
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            h.script._AdcolonyHelper.ShowVideoAd();
        }
    }
    /// <summary>
    /// Skipped and Failed here only show a message; no popup is closed.
    /// </summary>
    void HandleShowResultProduce(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                AdrewardMethod_produce();
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                ADSkipped();
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                ADFailed();
                break;
        }
    }

    /// <summary>
    /// Reward type 4: hires a clerk.
    /// </summary>
    public void ShowRewardedAdSell()
    {
        h.script._AdcolonyHelper.Adreward_num = 4;

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultSell };
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            h.script._AdcolonyHelper.ShowVideoAd();
        }
    }
    void HandleShowResultSell(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                AdrewardMethod_sell();
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                ADSkipped();
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                ADFailed();
                break;
        }
    }

    /// <summary>
    /// Index of the mandoo whose grade the type 5 ad reward raises. It must be set before
    /// ShowRewardedAdMandoo runs.
    /// </summary>
    public int mandoo_numN;


    /// <summary>
    /// Reward type 5: final grade-up for mandoo_arr[mandoo_numN].
    /// </summary>
    public void ShowRewardedAdMandoo()
    {
        h.script._AdcolonyHelper.Adreward_num = 5;

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultMandoo };
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            h.script._AdcolonyHelper.ShowVideoAd();
        }
    }
    void HandleShowResultMandoo(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                AdrewardMethod_mandoo();
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                ADSkipped();
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                ADFailed();
                break;
        }
    }
    /// <summary>
    /// Pays level times 100000 into both gold and totalgold and shows the same amount, so level 3
    /// pays 300000. The popup is closed before the result message appears.
    /// </summary>
    public void AdrewardMethod_Gold()
    {
        h.script._world.gold += h.script._world.level * 100000;
        h.script._world.UpdateHUD();

        h.script._world.totalgold += h.script._world.level * 100000;
        h.script._setupVC.text_totalgold.text = Currency.currency(h.script._world.totalgold);

        Gold_get_pop.gameObject.SetActive(false);
        h.script._world.systemgold();
        h.script._world.system_text.text = string.Format(
                "You earned $<color=cyan>{0}</color>!!", h.script._world.level * 100000);

        h.script._world.AD_delayStart();
    }

    /// <summary>
    /// Fills dough to capacity by copying dough into dough_now, so the label reads for example
    /// 20/20 before check_dough runs.
    /// </summary>
    public void AdrewardMethod_Dough()
    {
        Gold_get_pop.gameObject.SetActive(false);

        h.script._world.dough_now = h.script._world.dough;
        h.script._world.dough_text.text = h.script._world.dough_now + "/" + h.script._world.dough;
        h.script._world.check_dough();

        h.script._world.systemgold();
        h.script._world.system_text.text = string.Format(
            "dough filled!!");

        h.script._world.AD_delayStart();
    }

    /// <summary>
    /// Each reward adds 0.03 to produce_rate and one level. Up to level 18 the new level also feeds
    /// the quest label and re-runs check_Quest. From 19 on, the upgrade label is set to Max and the
    /// quest is not touched, so level 18 becomes 19 through the first branch and 19 becomes 20
    /// through the second.
    /// </summary>
    public void AdrewardMethod_produce()
    {        
        if(h.script._world.produceLevel<= 18)
        {           
            h.script._world.produce_rate += 0.03f;
            h.script._world.produceLevel++;
            h.script._world.Text_produceLevel.text = h.script._world.produceLevel.ToString();
            // The test runs after the increment, so going from 8 to 9 updates the quest label and
            // going from 9 to 10 does not.
            if (h.script._world.produceLevel <= 9) { h.script._questVC.quest_produceLevel.text = h.script._world.produceLevel.ToString(); }
            h.script._upgradeVC.check_upgrade_level();
            h.script._world.system_upgrade_produce();
            h.script._questVC.check_Quest();

            h.script._world.AD_delayStart();
            
        }
        else
        {
           
            h.script._world.produce_rate += 0.03f;
            h.script._world.produceLevel++;
            h.script._world.Text_produceLevel.text = h.script._world.produceLevel.ToString();
            h.script._upgradeVC.check_upgrade_level();
            h.script._upgradeVC.produce_Level.text = "Max";
            h.script._world.system_upgrade_produce();
            h.script._world.AD_delayStart();
         }        
    }

    /// <summary>
    /// Same shape as AdrewardMethod_produce, with sell_rate rising by 0.003 per reward, so ten
    /// rewards add 0.03.
    /// </summary>
    public void AdrewardMethod_sell()
    {
        if (h.script._world.sellLevel <= 18)
        {          
            h.script._world.sell_rate += 0.003f;
            h.script._world.sellLevel++;
            h.script._world.Text_sellLevel.text = h.script._world.sellLevel.ToString();
            if (h.script._world.sellLevel <= 9) { h.script._questVC.quest_sellLevel.text = h.script._world.sellLevel.ToString(); }
            h.script._upgradeVC.check_upgrade_level();
            h.script._world.system_upgrade_sell();
            h.script._questVC.check_Quest();

            h.script._world.AD_delayStart();

        }
        else
        {
          
            h.script._world.sell_rate += 0.003f;
            h.script._world.sellLevel++;
            h.script._world.Text_sellLevel.text = h.script._world.sellLevel.ToString();
            h.script._upgradeVC.check_upgrade_level();
            h.script._upgradeVC.sell_Level.text = "Max";
            h.script._world.system_upgrade_sell();
            h.script._world.AD_delayStart();
        }
    }

    /// <summary>
    /// Raises the grade of the mandoo at mandoo_numN by one, swaps its grade button sprite, shows
    /// its sixth star and announces the change. mandoo_numN must be a valid index into mandoo_arr,
    /// gradeUPbutton_text_arr and mandoo_GradeStar_arr.
    /// </summary>
    public void AdrewardMethod_mandoo()
    {
        h.script._mandoo_stats.mandoo_arr[mandoo_numN].grade++;
        h.script._mandoo_stats_sub.gradeUPbutton_text_arr[mandoo_numN].button_object.GetComponent<Image>().sprite = h.script._developVC.lv5_lv6_button_sprite;
        h.script._mandoo_stats_sub.mandoo_GradeStar_arr[mandoo_numN].star06.gameObject.SetActive(true);

        h.script._world.system_pop.gameObject.SetActive(true);
        h.script._world.system_text.text = string.Format(
           "<color=#00FFFFFF>{0}</color>\nThe final LevelUP complete.\nSelling price has increased.", h.script._mandoo_stats.mandoo_arr[mandoo_numN].name);

        // Refreshes the grade button text for this index after the grade has already been raised.
        h.script._developVC.check_gradebutton_text(mandoo_numN);

        // Spawns the celebration effect at (0, 0, 89) with no rotation and stores the new instance
        // in h.script._click.production.
        h.script._click.production = Instantiate(h.script._world.effect_selebration, new Vector3(0, 0, 89), Quaternion.identity);
        h.script._world.selevration_sound();
        h.script._world.AD_delayStart();
    }
   
}
