/*
 * On the title screen, Start applies the saved sound setting to the global volume; a click plays a
 * sound, shows the loading popup and loads the next scene.
 */
using UnityEngine;

public class start : MonoBehaviour
{
    public GameObject loading_pop;
    private AudioSource menu_click;

    private void OnMouseDown()
    {
        menu_click = GetComponent<AudioSource>();
        menu_click.Play();
        loading_pop.SetActive(true);
        Application.LoadLevel("mandoo");
    }

    private void Start()
    {
        // A stored "0" means sound on and any other integer mutes; a non-numeric value makes
        // int.Parse throw.
        if (int.Parse(PlayerPrefs.GetString("Playersound", "0")) == 0)
        {
            AudioListener.volume = 1f;
        }
        else
        {
            AudioListener.volume = 0f;
        }
    }

    private void Update()
    {
    }
}
