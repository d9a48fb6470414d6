/*
 * Tells hareket on araba through p4onay when anything enters this trigger and p4iptal when it
 * exits.
 */
using UnityEngine;

public class parkcubuklari4 : MonoBehaviour {
	private hareket script;
	public GameObject araba;
	// Use this for initialization
	void Start () {
		script=(hareket) araba.GetComponent("hareket");
	}
	
	void OnTriggerEnter(Collider other) {
		script.p4onay();
	}
	void OnTriggerExit(Collider other) {
		script.p4iptal();
	}
}
