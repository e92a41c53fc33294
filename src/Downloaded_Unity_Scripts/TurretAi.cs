/*
 * Spawns a Bullet at Spawn and plays the attached audio every quarter second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TurretAi : MonoBehaviour {
public GameObject Bullet;
public Transform Spawn;
	
public bool FireActive;
	public void  Start (){		
	}
	
	public void  Update (){
		// FireActive stays true through the wait, keeping one Fire coroutine running.
		if (!FireActive)
		StartCoroutine(Fire());
	}
	
	public virtual IEnumerator  Fire (){
		FireActive = true;
		yield return new WaitForSeconds(0.25f);
		
		Instantiate(Bullet, Spawn.position, Spawn.rotation);
		audio.Play();
		
		FireActive = false;
	}
	
	public void Main (){
}
} 
