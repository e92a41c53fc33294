/*
 * Hides this object as soon as any collider enters its trigger.
 */
using UnityEngine;
public class ChestCollider : MonoBehaviour {
 public void Start () {}
 public void Update () {}
 public void OnTriggerEnter(Collider col){
    gameObject.SetActive(false); 
    }    
}
