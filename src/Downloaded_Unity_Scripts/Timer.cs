/*
 * Counts Counter down in real time, activating Lost when time runs out or no life object is
 * active; OnGUI shows the counts.
 */
using UnityEngine;


[System.Serializable]
public class Timer : MonoBehaviour {

public bool Lives;
public GameObject Lost;
public GUISkin GuiSkin;
	public int Livesleft;
	public int Clock;
public float Counter;
	public GameObject life03;
	public GameObject life02;
	public GameObject life01;
	public void  Start (){
	}
	public void  Update (){
		// Highest active life wins.
		if (life03.active == true)
			Livesleft = 3;
		else if (life02.active == true)
			Livesleft = 2;
		else if (life01.active == true)
			Livesleft = 1;
		else
			Livesleft = 0;
		
		
		if (Livesleft == 0)
			Lost.SetActive (true);
		// Truncating means 0.7 seconds left gives Clock 0, so the countdown ends then.
		Clock = (int) Counter;
		if (Clock > 0)
			Counter -= 1*Time.deltaTime;
		else
			Lost.active = true;
}

		
    public void OnGUI()
    {
GUI.skin = GuiSkin;
GUILayout.Label("Time left: "+ Clock );
if (Lives)
GUILayout.Label("Lives left: "+ Livesleft );
		    
} 

public void Main (){
}
 
}
