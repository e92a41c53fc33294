/*
 * Respawns the player on trigger contact and steps the life display down, like the bullet logic
 * but without destroying this object.
 */
using UnityEngine;
public class LevelRestart2 : MonoBehaviour {
 public GameObject Player;
 public Transform spawn;
 public GameObject life03;
 public GameObject life02;
 public GameObject life01;
 public GameObject Lost;
 public void Start () {}
 public void Update () {}
 public void OnTriggerEnter(Collider other){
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
    }
}
