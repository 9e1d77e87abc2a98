/*
 * Awake puts the component in the static instance; the latest one wins.
 */
using UnityEngine;

public class Darkness : MonoBehaviour {
	public static Darkness instance;

	void Awake(){
		instance=this;
	}
}
