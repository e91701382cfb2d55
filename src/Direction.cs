/*
 * Shows a direction object for two seconds whenever a Player-tagged collider enters this trigger,
 * then hides it; the GUI texture is placed once at start as a share of the screen.
 */
using UnityEngine;

public class Direction : MonoBehaviour {

	public GUITexture direction;
	public GameObject directionGameobject;

	public float timer;
	public bool allow;
	// Use this for initialization
	void Start () {
	allow = false;
	direction.transform.position=Vector3.zero;
	direction.transform.localScale=Vector3.zero;		
	direction.pixelInset=new Rect(Screen.width*0.015f,Screen.height*0.34f,Screen.width*0.21f,Screen.height*0.25f);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (allow)
		{
		directionGameobject.SetActive(true);
		timer+=Time.deltaTime;
				// timer counts only while allow is set and is not reset on a new entry, so
				// entering again before two seconds does not restart the display.
				if (timer>2)
				{
				allow=false;
				timer=0;
				directionGameobject.SetActive(false);
				}
		
		}		
	
	}
	
		
	void OnTriggerEnter(Collider col)  
	{	
		 if (col.transform.tag=="Player")
		{
			allow=true;
		}	
	}
}
