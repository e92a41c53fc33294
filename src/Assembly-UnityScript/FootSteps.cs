/*
 * Tracks whether something is touching this trigger, and disables GroundCollider while it is and
 * enables it otherwise.
 */
using UnityEngine;
public class FootSteps : MonoBehaviour {
 public GameObject GroundCollider;
 public bool Ground;
 public void Start () {}
 public void Update () {
    if (Ground)
        GroundCollider.active = false;
    else
        GroundCollider.active = true;
    }
 public void OnTriggerEnter(Collider col) {
        Ground = true;
    }  
 public void OnTriggerExit(Collider col) {
        Ground = false; 
    }      
}
