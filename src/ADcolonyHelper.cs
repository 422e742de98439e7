using UnityEngine;

public class ADcolonyHelper : MonoBehaviour
{
    public int Adreward_num;
    string appId = "YOUR_ADCOLONY_APP_ID";     // Application Identifier
    string zoneString = "YOUR_ADCOLONY_ZONE_ID"; // Your Application Zone
    string IOS_appId = "YOUR_ADCOLONY_IOS_APP_ID";     // Application Identifier
    string IOS_zoneString = "YOUR_ADCOLONY_IOS_ZONE_ID"; // Your Application Zone
    private static ADcolonyHelper instance = null;
    public static ADcolonyHelper GetInstance
    {
        get
        {
            if (instance == null)
            {
                // Found lazily in the scene; logs and returns null when no ADcolonyHelper exists,
                // so callers must check.
                instance = FindObjectOfType(typeof(ADcolonyHelper)) as ADcolonyHelper;
                if (instance == null)
                {
                    Debug.Log("Nothing" + instance);
                    return null;
                }

            }
            return instance;
        }
    }

    void Start()
    {
        AdColony.Configure(

			"1.2.8",
            appId,
            zoneString

        );

        // Set Events
        AdColony.OnVideoStarted = OnVideoStarted;
        // In this class, rewards are granted only from the finish callback.
        AdColony.OnVideoFinished = OnVideoFinished;

    }
    void OnVideoStarted()
    {
        // Ad video started
    }

    void OnVideoFinished(bool ad_shown)
    {
        // A video that was not shown to the end grants nothing. Otherwise the reward depends on
        // Adreward_num, which must be set before ShowVideoAd; values outside 1 to 5 grant nothing.
        if (!ad_shown) return;
        switch (Adreward_num) {
            case 1:
                h.script._unityads.AdrewardMethod_Gold();
                break;
            case 2:
                h.script._unityads.AdrewardMethod_Dough();
                break;
            case 3:
                h.script._unityads.AdrewardMethod_produce();
                break;
            case 4:
                h.script._unityads.AdrewardMethod_sell();
                break;
            case 5:
                h.script._unityads.AdrewardMethod_mandoo();
                break;
            default:
                break;
        }
    }



   
    
        public void ShowVideoAd()
    {
        // With no video ready in this zone the player gets the no-connection notice from _unityads
        // instead.
        if (AdColony.IsVideoAvailable(zoneString))

            AdColony.ShowVideoAd(zoneString);
        else
            h.script._unityads.ADNotconnection();
    }

}
