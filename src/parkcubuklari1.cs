/*
 * Reports the trigger entries and exits of the first bar to hareket on araba.
 */
using UnityEngine;

public class parkcubuklari1 : MonoBehaviour {
	
	private hareket script;
	public GameObject araba;
	void Start () {
		script=(hareket) araba.GetComponent("hareket");
	}
	
	void OnTriggerEnter(Collider other) {
		script.p1onay();
	}
	void OnTriggerExit(Collider other) {
		script.p1iptal();
	}
}
