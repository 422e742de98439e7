/*
 * A click zeroes the bust counter, starts the bust, shows its panel and hides the icon.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class event_bustVC : MonoBehaviour
{
	void OnMouseDown ()
	{
		h.script._world.bust_Onoff=0; 
		h.script._world.startbust ();
		h.script._world.event_bust.gameObject.SetActive (true);
		h.script._world.icon_bust.gameObject.SetActive (false);
	}
}
