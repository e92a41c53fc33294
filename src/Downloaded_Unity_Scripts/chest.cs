/*
 * Attaches to an object but does nothing; every method is empty.
 */
using UnityEngine;
[System.Serializable]
public class chest : MonoBehaviour {

	public void  Start (){
	}
	
	public void  Update (){
	}
	public void Main (){
	}
}
