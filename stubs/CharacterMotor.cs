// Stand-in for the CharacterMotor of Unity's standard assets: only the movement setting that Sprint sets.
using UnityEngine;
/// <summary>
/// Moves nothing, unlike the real motor.
/// </summary>
public class CharacterMotor : MonoBehaviour {
 public class Movement { public float maxForwardSpeed; }
 public Movement movement = new Movement();
}
