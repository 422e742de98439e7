/*
 * Activates the GameObject held in info when infoOpen is called; Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Develop_info_btn_enter : MonoBehaviour
{
    public GameObject info;
    public void infoOpen()
    {
        info.gameObject.SetActive(true);
    }
    private void Start()
    {
        
    }
    private void Update()
    {
        
    }
}
