/*
 * Closes six popup objects by deactivating them when its collider is pressed. Each field must be
 * assigned, or the steps after an empty one are not reached.
 */
using UnityEngine;

public class POP_exit2 : MonoBehaviour 
{



	public GameObject exit;
	public GameObject exit1;
	public GameObject exit2;
	public GameObject exit3;
	public GameObject exit4;
	public GameObject exit5;





	void OnMouseDown()
	{
		exit.gameObject.SetActive(false);
		exit1.gameObject.SetActive(false);
		exit2.gameObject.SetActive(false);
		exit3.gameObject.SetActive(false);
		exit4.gameObject.SetActive(false);
		exit5.gameObject.SetActive(false);
	}


	void Start () {}


	void Update () {}
}
