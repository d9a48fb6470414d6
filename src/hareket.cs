using UnityEngine;

/// <summary>
/// The truck: all four zones and the trailer in place win the level, a trailer crash starts it again.
/// </summary>
public class hareket : MonoBehaviour {
	private bool p1,p2,p3,p4,kasatamam;
	public void p1onay () {p1=true;bitti();}
	public void p2onay () {p2=true;bitti();}
	public void p3onay () {p3=true;bitti();}
	public void p4onay () {p4=true;bitti();}
	public void p1iptal () {p1=false;}
	public void p2iptal () {p2=false;}
	public void p3iptal () {p3=false;}
	public void p4iptal () {p4=false;}
	public void tirkasasitamam () {kasatamam=true;bitti();}
	public void kasakazayapti () {
		Application.LoadLevel(Application.loadedLevel);
	}
	void bitti () {
		if(p1&&p2&&p3&&p4&&kasatamam)
			Application.LoadLevel(Application.loadedLevel+1);
	}
}
