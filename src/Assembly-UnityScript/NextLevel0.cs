/*
 * Activates the Win object when an object named Player enters this trigger.
 */
using UnityEngine;
public class NextLevel0 : MonoBehaviour {
 public GameObject Win;
 public void Start () {}
 public void Update () {}
 public void OnTriggerEnter(Collider other){
    if (other.gameObject.name == "Player")
        Win.SetActive(true);
    }
}
