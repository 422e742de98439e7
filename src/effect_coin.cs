/*
 * Plays its sound on spawn and destroys itself after deletetime seconds.
 */
using UnityEngine;

public class effect_coin : MonoBehaviour {
	public float deletetime;
	AudioSource sound_coin;
	// Use this for initialization
	void Start () {
		sound_coin = GetComponent <AudioSource> ();
		sound_coin.Play ();

		Destroy (gameObject, deletetime);
	}

}
