/*
 * Calls kasakazayapti on hareket on tir whenever anything enters this trigger.
 */
using UnityEngine;

public class tirkasasikaza : MonoBehaviour {
	private hareket script;
	public GameObject tir;
	void Start () {
		script=(hareket) tir.GetComponent("hareket");
	}
	void OnTriggerEnter(Collider other) {
		script.kasakazayapti();
	}
}
