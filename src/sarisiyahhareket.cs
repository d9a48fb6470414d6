/*
 * Swings the object back and forth around cisim at 10 degrees per second, about a horizontal axis
 * taken from anacisim's starting yaw. It starts once say has counted saniye down to zero, one step
 * every 0.1 s.
 */
using UnityEngine;

public class sarisiyahhareket : MonoBehaviour {
	public GameObject cisim;
	private bool yon=true;
	public GameObject anacisim;
	private int rotationy;
	public int saniye;
	private bool baslat;
	// Use this for initialization
	void Start () {
		// Read once, so later turns of anacisim don't change the axis; a yaw of 90 gives the axis
		// (1,0,0).
		rotationy=(int) anacisim.transform.eulerAngles.y;
		if(saniye==0)
			baslat=true;
		else
		InvokeRepeating("say",0,0.1f);
	}
	
	// Update is called once per frame
	void Update () {
		if(baslat)
		{
			// Between 320 and 360 the rotation goes positive, above 90 it goes negative, and from
			// 0 to 90 it keeps its direction.
			if(transform.localEulerAngles.z<360&&transform.localEulerAngles.z>320)
			{yon=true;}
			else if(transform.localEulerAngles.z>90)
			{yon=false;}
			if(yon)
				transform.RotateAround(cisim.transform.position, new Vector3(Mathf.Sin(rotationy*Mathf.PI/180),0,Mathf.Cos(rotationy*Mathf.PI/180)), 10*Time.deltaTime);
			else
				transform.RotateAround(cisim.transform.position, new Vector3(Mathf.Sin(rotationy*Mathf.PI/180),0,Mathf.Cos(rotationy*Mathf.PI/180)), -10*Time.deltaTime);
		}
	}
	void say()//beklemek için
	{
		// For example, saniye=20 starts the swing after about 2 seconds.
		saniye--;
		if(saniye==0)
		{
			baslat=true;
			CancelInvoke("say");
		}
	}
}
