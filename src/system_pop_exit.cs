/*
 * Hides the assigned exit object when exitpop is called.
 */
using UnityEngine;

public class system_pop_exit : MonoBehaviour {
    public GameObject exit; 
	
	public void exitpop() 
	{
        exit.gameObject.SetActive(false);
	}

    void Start()
    {

    }
}
