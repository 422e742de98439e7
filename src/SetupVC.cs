/*
 * Holds the settings toggles and the totals shown in the setup panel. sound_Onoff and Auto_Onoff
 * flip an int flag between 0 and 1 and swap which of two buttons is shown. The sound flag also
 * sets the global AudioListener volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetupVC : MonoBehaviour 
{
	public Text text_totaldough;
	/// <summary>
	/// Read by QuestVC, whose quest 9 opens at 50,000.
	/// </summary>
	[HideInInspector]
	public int totaldough=0;
	public Text text_totalmandoo;
	public Text text_totalgold;
		

	public GameObject btn_sound0;
	public GameObject btn_sound1;
	public GameObject btn_Auto0;
	public GameObject btn_Auto1;

	public GameObject produce_talkbox;
	public GameObject sell_talkbox;

	public int sound_onoff;
	public int Auto_onoff;

	/// <summary>
	/// Holds 1 while auto is off and 0 while it is on; only Auto_Onoff sets it.
	/// </summary>
	[HideInInspector]
	public float pause_Auto =1;



	public void sound_Onoff()
	{
		// Flips the flag and leaves the visible state to check_sound_onoff, which can also be
		// called alone to apply the current flag.
		if( sound_onoff == 0)
		{
			sound_onoff = 1;
			check_sound_onoff();
		}
		else
		{
			sound_onoff = 0;
			check_sound_onoff();		
		}		
	}

	public void check_sound_onoff()
	{	
		if( sound_onoff == 0)//사운드 켜져있는상태
		{
			
			AudioListener.volume = 1;
			btn_sound0.SetActive(true);
			btn_sound1.SetActive(false);
			
		}
		else//무음 상태
		{
			
			AudioListener.volume = 0;
			btn_sound0.SetActive(false);
			btn_sound1.SetActive(true);
			
		}				
	}

	public void Auto_Onoff()
	{		
		if( Auto_onoff == 0)//오토 꺼져있는상태
		{			
			Auto_onoff = 1;
			pause_Auto = 0;
			produce_talkbox.SetActive(false);
			sell_talkbox.SetActive(false);

			btn_Auto0.SetActive(false);
			btn_Auto1.SetActive(true);
			
		}
		else//오토 켜져있는 상태
		{			
			Auto_onoff = 0;
			pause_Auto = 1;
			produce_talkbox.SetActive(true);
			sell_talkbox.SetActive(true);

			btn_Auto0.SetActive(true);
			btn_Auto1.SetActive(false);
			
		}		
	}

	void Start()
	{
	}
	

	void Update ()
	{
		
	}
}
