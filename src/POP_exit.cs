/*
 * Closes popups by deactivating fifteen assigned objects when its collider is pressed. Unity calls
 * OnMouseDown on press, so this closes before release, unlike the openers that wait for a
 * completed click. exitpop repeats the same fifteen steps.
 */
using UnityEngine;

public class POP_exit : MonoBehaviour 
{

	public GameObject exit;
	public GameObject exit1;
	public GameObject exit2;
	public GameObject exit3;
	public GameObject exit4;
	public GameObject exit5;
	public GameObject exit6;
	public GameObject exit7;
	public GameObject exit8;
	public GameObject exit9;
	public GameObject exit10;
	public GameObject exit11;
	public GameObject exit12;
	public GameObject exit13;
	public GameObject exit14;
	




	/// <summary>
	/// All fifteen fields must be assigned: an empty one throws at its step, and the objects after
	/// it stay visible.
	/// </summary>
	void OnMouseDown()
	{
		exit.gameObject.SetActive(false);
		exit1.gameObject.SetActive(false);
		exit2.gameObject.SetActive(false);
		exit3.gameObject.SetActive(false);
		exit4.gameObject.SetActive(false);
		exit5.gameObject.SetActive(false);
		exit6.gameObject.SetActive(false);
		exit7.gameObject.SetActive(false);
		exit8.gameObject.SetActive(false);
		exit9.gameObject.SetActive(false);
		exit10.gameObject.SetActive(false);
		exit11.gameObject.SetActive(false);
		exit12.gameObject.SetActive(false);
		exit13.gameObject.SetActive(false);
		exit14.gameObject.SetActive(false);
	}


	/// <summary>
	/// Same fifteen deactivations as OnMouseDown, in the same order.
	/// </summary>
	void exitpop()
	{
		exit.gameObject.SetActive(false);
		exit1.gameObject.SetActive(false);
		exit2.gameObject.SetActive(false);
		exit3.gameObject.SetActive(false);
		exit4.gameObject.SetActive(false);
		exit5.gameObject.SetActive(false);
		exit6.gameObject.SetActive(false);
		exit7.gameObject.SetActive(false);
		exit8.gameObject.SetActive(false);
		exit9.gameObject.SetActive(false);
		exit10.gameObject.SetActive(false);
		exit11.gameObject.SetActive(false);
		exit12.gameObject.SetActive(false);
		exit13.gameObject.SetActive(false);
		exit14.gameObject.SetActive(false);
	}

	void Start () {}

}
