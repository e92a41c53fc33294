/*
 * Each frame, Return loads save1, T loads save, and Q quits the application.
 */
using UnityEngine;
[System.Serializable]
public class menu : MonoBehaviour {

	public void  Start (){
	}
	
	public void  Update (){
	if (Input.GetKeyDown(KeyCode.Return))
	Application.LoadLevel("save1");
	if (Input.GetKeyDown(KeyCode.T))
	Application.LoadLevel("save");   
	if (Input.GetKeyDown(KeyCode.Q))
	Application.Quit();
	}
	
	
	public void Main (){
	}
}
