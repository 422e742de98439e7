/*
 * Opens the gold panel on mouse press rather than release, refreshes its gold figures and writes
 * the current refill_dough into its text.
 */
using UnityEngine;

public class POP_enter_gold : MonoBehaviour {

	public GameObject enter;
	
	
	void OnMouseDown()
	{	
		enter.gameObject.SetActive(true);
		h.script._world.menu_sound();

		h.script._Gold_getVC.check_gold_get();
		h.script._Gold_getVC.text_refill_dough.text = h.script._world.refill_dough.ToString();
	}


}
