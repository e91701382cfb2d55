/*
 * Each frame copies the target's position, and its facing when faceForward is set, onto this
 * object.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour
{
    public Transform targetTransform;
    public bool faceForward;
    
    Transform thisTransform;
    
    public virtual void Start()
    {
        // Cached here, so Update needs Start to have run.
        thisTransform = transform;
    }
    
    public virtual void Update()
    {
        thisTransform.position = targetTransform.position;
        if(faceForward)
            thisTransform.forward = targetTransform.forward;
    }
}
