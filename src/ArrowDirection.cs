/*
 * Turns this object smoothly each frame toward the target chosen by the saved "objectives" index,
 * so that index must stay inside the target array.
 */
using UnityEngine;

public class ArrowDirection : MonoBehaviour {

	public Transform[] target;					
	public float rotationSpeed;
	
	void Start () {
			
		
	}
	
	// Update is called once per frame

    void Update()
    {
        transform.rotation = Quaternion.Slerp(transform.rotation, 
            Quaternion.LookRotation(target[PlayerPrefs.GetInt("objectives")].position - transform.position), 
            rotationSpeed * Time.deltaTime);

	}
}
