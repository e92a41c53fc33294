/*
 * Fakes a run animation by switching between three pose objects: holding W, A, S or D plays a
 * two-frame cycle, and releasing them shows the idle pose.
 */
using UnityEngine;
using System.Collections;
public class CharacterAnimations : MonoBehaviour {
 public GameObject Idle;
 public GameObject Run01;
 public GameObject Run02;
 public bool Run = false;
 public void Start () {}
 public void Update () {
     if (Input.GetKey (KeyCode.W)){
        // Run stops a second cycle from starting while one is playing; it is cleared when the
        // cycle ends or on idle.
        if (Run == false){
            Run = true;
            StartCoroutine (Run1());
        }
    }
     else if (Input.GetKey (KeyCode.A)){
        if (Run == false){
            Run = true;
            StartCoroutine (Run1());
        }
    }
     else if (Input.GetKey (KeyCode.S)){
        if (Run == false){
            Run = true;
            StartCoroutine (Run1());
        }
    }
     else if (Input.GetKey (KeyCode.D)){
        if (Run == false){
            Run = true;
            StartCoroutine (Run1());
        }
    }
    else
     	Idle0();
    }
 public void Idle0 (){
    Run = false;
    Idle.SetActive (true);
    Run01.SetActive (false);
    Run02.SetActive (false);
    }     
    
 public IEnumerator Run1 () {
    if (Run){
       Idle.SetActive (false);
       Run01.SetActive (true);
       Run02.SetActive (false);       
       yield return new WaitForSeconds (0.2f);
       StartCoroutine (Run2()); 
       }   
    else
    Idle0();
    }

 public IEnumerator Run2 () {
    if (Run){
       Idle.SetActive (false);
       Run01.SetActive (false);
       Run02.SetActive (true);       
       yield return new WaitForSeconds (0.2f);
       // Clearing Run lets the next Update with a movement key held start a new 0.4 second cycle.
       Run = false;
       }
    else 
       Idle0();   
    }

}
