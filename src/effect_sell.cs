/*
 * Destroys its object deletetime seconds after it starts.
 */
using UnityEngine;

public class effect_sell : MonoBehaviour {
	public float deletetime;

	void Start () { //애니메이션시간만큼
		Destroy (gameObject, deletetime);
	}

	void Update(){
	}
}
