/*
 * On a click released over this object's collider, plays the menu sound and shows the panel, the
 * dark backdrop and the blocking zone.
 */
using UnityEngine;

public class POP_enter : MonoBehaviour 
{

	public GameObject enter;
	public GameObject bg_black;
	public GameObject notclick_zone;



	void OnMouseUpAsButton()
	{

		h.script._world.menu_sound();

		enter.gameObject.SetActive(true);
		bg_black.gameObject.SetActive(true);
		notclick_zone.gameObject.SetActive(true);

	}


}
