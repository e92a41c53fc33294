/*
 * Raises the character's forward speed limit from 6 to 10 while left shift is held.
 */
using UnityEngine;
public class Sprint : MonoBehaviour {
 public void Update() {
    CharacterMotor characterMotor = (CharacterMotor)transform.GetComponent(typeof(CharacterMotor));
    if(Input.GetKey("left shift"))
      characterMotor.movement.maxForwardSpeed = 10;
    else
      characterMotor.movement.maxForwardSpeed = 6;
  }
}
