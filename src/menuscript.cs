/*
 * A touch menu that casts a ray from the current camera for each new touch and acts on the name of
 * the object hit. Depending on the name, it moves between three cameras, opens store pages, saves
 * a "neyetik" value and calls removeads, or loads the scene with that name. A full-height image
 * overlay is drawn until either of its buttons is pressed.
 */
using UnityEngine;

public class menuscript : MonoBehaviour {
	
	public Camera kamera1;
	public Camera kamera2;
	public Camera kamera3;
	/// <summary>
	/// Starts as kamera1 and follows each camera switch, so rays always go through the shown
	/// camera; Escape only quits while it is kamera1.
	/// </summary>
	private Camera kamera;
	private bool reklamacilsin=true;
	/// <summary>
	/// Stays 1 while any finger is down, so a held touch raycasts only on its first frame.
	/// </summary>
	private int basili;
	public Texture reklam;
	public Texture carpi;
	public GameObject removeObject;
	public removeads removeads;
	// Use this for initialization
	void Start () {
		removeObject = GameObject.Find("removeads");
		// The 46–48 branches call this component, so it must be found here before any tap.
		removeads = (removeads) removeObject.GetComponent("removeads");	
		 kamera=kamera1;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)&&kamera==kamera1)
		{
			Application.Quit();
		}
		if (Input.touchCount>0)
		{
			if(basili==0)
			{
				RaycastHit hit=new RaycastHit();
			 	// Uses the first touch's position and ignores colliders farther than 100 units.
			 	if(Physics.Raycast(kamera.ScreenPointToRay(new Vector3(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y,0)),out hit,100))
				 {
					// Names 41 and 43 move between kamera1 and kamera2, and 44 and 45 between
					// kamera2 and kamera3.
					if(hit.collider.gameObject.name=="41")
				 	{
						kamera1.active=false;
						kamera2.active=true;
						kamera=kamera2;
				 	}
					else if(hit.collider.gameObject.name=="42")
					{
						Application.OpenURL("market://details?id=com.example.truckparking");  
					}
				 	else if(hit.collider.gameObject.name=="43")
					{
						kamera2.active=false;
						kamera1.active=true;
						kamera=kamera1;
					}
					else if(hit.collider.gameObject.name=="44")
					{
						kamera2.active=false;
						kamera3.active=true;
						kamera=kamera3;
				 	}
					else if(hit.collider.gameObject.name=="45")
					{
						kamera3.active=false;
						kamera2.active=true;
						kamera=kamera2;
				 	}
					else if(hit.collider.gameObject.name=="46")
					{
						// Flushing before calling removeads puts the value in storage first; 47
						// and 48 write 1 instead.
						PreviewLabs.PlayerPrefs.SetInt("neyetik",2);//Kilidi açmak için butona tıklayınce neyetik=2 yapılır.
						PreviewLabs.PlayerPrefs.Flush();
						removeads.removeAds();
					}
					else if(hit.collider.gameObject.name=="47")
					{
						PreviewLabs.PlayerPrefs.SetInt("neyetik",1);//parayla açmak için 1.tıklanırsa neyetik 1 olur.
						PreviewLabs.PlayerPrefs.Flush();
						removeads.unlockLevel();
					}
					else if(hit.collider.gameObject.name=="48")
					{
						PreviewLabs.PlayerPrefs.SetInt("neyetik",1);//parayla açmak için 2.butona tıklanırsa neyetik 1 olur.
						PreviewLabs.PlayerPrefs.Flush();
						removeads.unlockLevel();
					}
					else if(hit.collider.gameObject.name=="49")
					{
						Application.OpenURL("market://details?id=com.example.speeddriving3d");  
					}
				 	else
				 	{
				  		// Any other hit is treated as a scene name, so menu objects must be named
				  		// after scenes.
				  		Application.LoadLevel(hit.collider.gameObject.name);
				 	}
				 }		
			}
			// Set even when nothing is hit; cleared only in a frame with no touches.
			basili=1;
		}
		
		else
		{basili=0;}
	}
	void OnGUI()
	{
		if(reklamacilsin)
		{
			int ekranX=Screen.width;
			int ekranY=Screen.height;
			 // On an 800x480 screen the image button spans x 0–700 at full height, and the close
			 // button is a 100x100 square at (700, 380) in the bottom-right.
			 if(GUI.Button(new Rect(0,0,ekranX/8*7,ekranY),reklam))
			 {
				 // Both buttons clear the flag, so the overlay shows only once per scene load.
				 reklamacilsin=false;
				 Application.OpenURL("market://details?id=com.example.ctr");
			 }
			 else if(GUI.Button(new Rect(ekranX/8*7,ekranY-ekranX/8,ekranX/8,ekranX/8),carpi))
			 {reklamacilsin=false;}
		 }
	}
}
