/*
 * On a completed click, opens the panel, backdrop and blocking zone, then has _developVC refresh
 * its source alarms so the opened panel shows them current.
 */
using UnityEngine;

public class POP_enter_Develop : MonoBehaviour {

	public GameObject enter;
	public GameObject bg_black;
	public GameObject notclick_zone;
	




	void OnMouseUpAsButton()
	{

		h.script._world.menu_sound();

		enter.gameObject.SetActive(true);
		bg_black.gameObject.SetActive(true);
		notclick_zone.gameObject.SetActive(true);
		h.script._developVC.check_sourceAlarm();
	
	}

}
