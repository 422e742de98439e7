/*
 * On a completed click, opens the panel with its backdrop and blocking zone and refreshes
 * _developVC's source alarms, the same steps as POP_enter_Develop.
 */
using UnityEngine;

public class POP_enter_order : MonoBehaviour {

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
