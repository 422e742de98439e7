using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The VIP visit: one character comes and is served once the visit's time has run out.
/// </summary>
public class EventVC : MonoBehaviour
{
	public GameObject Event_enter;
	public List<GameObject> character_list = new List<GameObject>();
	public Text text_time;
	/// <summary>
	/// Seconds a visit lasts.
	/// </summary>
	public int event_time = 30;

	int time_left;

	public void Random_character ()
	{
		int r = Random.Range (0, character_list.Count);
		for (int i = 0; i < character_list.Count; i++) {
			character_list [i].SetActive (i == r);
		}
	}

	public void Start_timeCoroutine ()
	{
		StartCoroutine ("time_Coroutine");
	}

	/// <summary>
	/// Counts down once a second; at 0 the VIP counts for the quest and the panel closes.
	/// </summary>
	IEnumerator time_Coroutine ()
	{
		time_left = event_time;
		while (time_left > 0) {
			text_time.text = time_left.ToString ();
			yield return new WaitForSeconds (1f);
			time_left--;
		}
		text_time.text = "0";
		h.script._questVC.VIP_count++;
		if (h.script._questVC.VIP_count <= 800) {
			h.script._questVC.quest_VIP.text = h.script._questVC.VIP_count.ToString ();
		}
		h.script._questVC.check_Quest ();
		Event_enter.SetActive (false);
	}
}
