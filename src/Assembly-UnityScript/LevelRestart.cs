/*
 * Shows the Lost object when any collider enters this trigger.
 */
using UnityEngine;
public class LevelRestart : MonoBehaviour {
 public GameObject Lost;
 public void Start () {}
 public void Update () {}
 public void OnTriggerEnter(Collider col){
        Lost.SetActive(true);
    }
}
