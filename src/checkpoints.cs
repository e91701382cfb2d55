/*
 * Advances the player's lap and checkpoint counters when the player passes the gate it expects
 * next, then highlights that next gate and refreshes two UI labels. Progress lives in static
 * counters on CarCheckpoint, shared by every gate, and Start must find the Player-tagged object
 * before any trigger fires.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class checkpoints : MonoBehaviour
{
    public GameObject Lap;
    public GameObject Checkpoint;
    
    [System.NonSerializedAttribute]
    public static Transform playerTransform;
    
    public virtual void Start()
    {
        // Every gate instance sets the same static field, so all gates share one player lookup.
        playerTransform = GameObject.FindGameObjectWithTag("Player").transform;
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        // Only the player's car at the gate it expects next counts; other colliders and
        // out-of-order hits are ignored.
        if(other.gameObject.tag == "Player" && transform == ((CarCheckpoint) playerTransform.GetComponent(typeof(CarCheckpoint))).checkPointArray[CarCheckpoint.currentCheckpoint].transform)
        {
            // With three gates: gate 0 adds a lap and moves to 1, gate 1 moves to 2, and gate 2
            // wraps back to 0.
            if(CarCheckpoint.currentCheckpoint + 1 < ((CarCheckpoint) playerTransform.GetComponent(typeof(CarCheckpoint))).checkPointArray.Length)
            {
                // Laps are counted when passing gate 0, not when wrapping back to it.
                if(CarCheckpoint.currentCheckpoint == 0)
                    CarCheckpoint.currentLap ++;
                CarCheckpoint.currentCheckpoint ++;
            }
            else
                CarCheckpoint.currentCheckpoint = 0;
            visualAid();
            ((Text) Lap.GetComponent(typeof(Text))).text = "Lap: " + CarCheckpoint.currentLap;
            ((Text) Checkpoint.GetComponent(typeof(Text))).text = "CheckPoint: " + CarCheckpoint.currentCheckpoint;
            
        }
    }
    
    public virtual void visualAid()
    {
        var checkPointArray = ((CarCheckpoint) playerTransform.GetComponent(typeof(CarCheckpoint))).checkPointArray;
        // Fade every gate first so only the newly expected gate stays bright.
        for(var x = 0; x < checkPointArray.Length; x++)
        {
            var fadedAlpha = 0.2f;
            var color = checkPointArray[x].renderer.material.color;
            color.a = fadedAlpha;
            checkPointArray[x].renderer.material.color = color;
        }
        var activeAlpha = 0.8f;
        var activeColor = ((CarCheckpoint) playerTransform.GetComponent(typeof(CarCheckpoint))).checkPointArray[CarCheckpoint.currentCheckpoint].renderer.material.color;
        activeColor.a = activeAlpha;
        ((CarCheckpoint) playerTransform.GetComponent(typeof(CarCheckpoint))).checkPointArray[CarCheckpoint.currentCheckpoint].renderer.material.color = activeColor;
    }
}
