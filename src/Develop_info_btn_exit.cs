/*
 * Deactivates the GameObject held in info_exit when infoExit is called; Start and Update do
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Develop_info_btn_exit : MonoBehaviour
{
    public GameObject info_exit;
    public void infoExit()
    {
        info_exit.gameObject.SetActive(false);
    }
    private void Start()
    {
        
    }
    private void Update()
    {
        
    }
}
