/*
 * Two-page tutorial: the first exitpop call swaps page one for page two, and the second restores
 * page one, hides the popup and resets the counter for next time.
 */
using UnityEngine;

public class tutorial_exit : MonoBehaviour {
    public GameObject exit;
    public GameObject tuto01;
    public GameObject tuto02;

    /// <summary>
    /// 0 means page one is showing; any other value is treated as page two.
    /// </summary>
    public int tuto;

	public void exitpop()
	{
        if (tuto == 0)
        {
            tuto01.SetActive(false);
            tuto02.SetActive(true);
            tuto = 1;
        }
        else
        {
            tuto01.SetActive(true);
            tuto02.SetActive(false);
            exit.gameObject.SetActive(false);
            tuto = 0;
        }
	}
}
