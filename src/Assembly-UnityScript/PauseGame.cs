/*
 * Sets the game state each frame from the pause flag and the Lost and Win objects, in that order
 * of priority, and switches the cameras, cursor lock and time scale to match.
 */
using UnityEngine;
public class PauseGame : MonoBehaviour {
 public GameObject Lost;
 public GameObject Win;
 public GameObject WinCamera;
 public GameObject LostCamera;
 public GameObject PauseCamera;
 public GameObject MainCamera;
 public bool Pause = false;
 public void Start () {Screen.lockCursor = true;}
    
 public void Update () {
    if (Input.GetKeyDown(KeyCode.Escape))
        if (Pause == true)
            Pause = false;
        else
            Pause = true;
    // Setting timeScale to 0 stops physics and time-based motion, but Update still runs, so the
    // key checks here keep working.
    if (Pause == true){
        Time.timeScale = 0;
        Screen.lockCursor = false;         
        MainCamera.SetActive(false);
        PauseCamera.SetActive(true);
        if(Input.GetKeyDown(KeyCode.Q))
            Application.LoadLevel("Menu");
        }
    else if (Lost.active){
        Time.timeScale = 0;
        Screen.lockCursor = false;         
        MainCamera.SetActive(false);
        PauseCamera.SetActive(false);
        LostCamera.SetActive(true);
        if(Input.GetKeyDown(KeyCode.Q))
            Application.LoadLevel("Menu");
        }    
    else if (Win.active){
        Time.timeScale = 0;
        Screen.lockCursor = false;        
        MainCamera.SetActive(false);
        PauseCamera.SetActive(false);
        WinCamera.SetActive(true);
        Lost.SetActive(false);
        // Loads the scene whose build index comes after the current one.
        if(Input.GetKeyDown(KeyCode.Return))
            Application.LoadLevel(Application.loadedLevel+1);
        }    
    else {        
        // Normal play restores time, locks the cursor again and hides every overlay camera.
        Time.timeScale = 1;
        Screen.lockCursor = true;                
        MainCamera.SetActive(true);
        PauseCamera.SetActive(false);
        WinCamera.SetActive(false);
        LostCamera.SetActive(false);
        }
    } 
}
