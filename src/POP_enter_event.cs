/*
 * On a completed click, opens the event panel, picks a random character, starts the event's time
 * coroutine and hides the icon that opened it.
 */
using UnityEngine;

public class POP_enter_event : MonoBehaviour {

	public GameObject Event_enter;
	public GameObject Event_icon;
	



	void OnMouseUpAsButton()
	{

		h.script._world.menu_sound();

		Event_enter.gameObject.SetActive(true);
		h.script._eventVC.Random_character();
		h.script._eventVC.Start_timeCoroutine();
		Event_icon.gameObject.SetActive(false);



	}

}
