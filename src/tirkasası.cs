/*
 * Calls tirkasasitamam on the hareket component of tir whenever anything enters this trigger.
 */
using UnityEngine;

public class tirkasası : MonoBehaviour {
	// Use this for initialization
	private hareket script;
	public GameObject tir;
	void Start () {
		script=(hareket) tir.GetComponent("hareket");
	}
	void OnTriggerEnter(Collider other) {
		script.tirkasasitamam();
	}
}
