/*
 * Moves a bullet straight ahead; if it hits the player, it sends them back to spawn and removes
 * one life indicator.
 */
using UnityEngine;
public class BulletAi : MonoBehaviour {
 public GameObject Player;
 public Transform spawn;
 public GameObject life03;
 public GameObject life02;
 public GameObject life01;    
 public GameObject Lost;
 public int Speed = 10;
 /// <summary>
 /// Velocity is set again every frame, so the bullet keeps a constant speed along its own forward
 /// axis.
 /// </summary>
 public void Update () {GetComponent<Rigidbody>().velocity = transform.forward * Speed;}
 public void OnTriggerEnter(Collider other) {
    if (other.gameObject.name == "Player"){
        Player.transform.position = spawn.position;
        if (life03.active){
            life03.SetActive (false);
            life02.SetActive(true);
        }
        else if (life02.active){
            life02.SetActive (false);
            life01.SetActive(true);
        }
        else if (life01.active){
            life03.SetActive (false);
            life02.SetActive(false);
            life01.SetActive(false);
            Lost.SetActive(true);
        }
    }
    // The bullet is destroyed on any trigger contact, not only with the player.
    Destroy (gameObject);
    }    
}
