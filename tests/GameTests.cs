/*
 * Drives the game through Example.Step as text input and checks the result through the names of
 * active objects, the GUI labels and static engine values. Most tests first enter a level from the
 * menu, then send keys or touches, and read the state right after the frame. Some tests send a
 * message from the ground's collider to show that a script ignores anything but the player.
 */
using UnityEngine;
using Xunit;
using static Example;

// one class: the stand-in's state is static, so the tests run one by one
public class GameTests {
 /// <summary>
 /// A test that pauses or loses leaves timeScale at 0, and Start does not reset it. The empty step
 /// runs the menu's first frame.
 /// </summary>
 public GameTests() { Time.timeScale = 1; Start(); Step(""); }
 /// <summary>
 /// Return on the menu loads "save1", and Build makes its scene after that frame. The empty step
 /// then runs the level's Start and first Update.
 /// </summary>
 static void Level() { Step("return"); Step(""); }
 /// <summary>
 /// Find sees only active objects, so On tells whether an object is shown.
 /// </summary>
 static bool On(string name) => GameObject.Find(name) != null;
 static Transform Player => GameObject.Find("Player").transform;
 static Collider Ground => GameObject.Find("Ground").GetComponent<Collider>();

 [Fact] public void MenuLoadsLevelsAndQuits() {
    Step("return"); Assert.Equal("save1", Application.loadedLevelName); Assert.True(On("Player"));
    // Start returns to the menu before each key, because the previous key has already left it.
    Start(); Step("t"); Assert.Equal("save", Application.loadedLevelName);
    Start(); Step("q"); Assert.True(Application.quit);
 }

 [Fact] public void RunFramesTakeTurnsWhileAKeyIsHeld() {
    Level();
    Step("w"); Assert.True(On("Run01") && !On("Run02") && !On("Idle"));
    Step("w"); Step("w"); Assert.True(On("Run02") && !On("Run01"));
    Step(""); Assert.True(On("Idle") && !On("Run02"));
    Step("d"); Assert.True(On("Run01"));
 }

 [Fact] public void LeftShiftSprints() {
    Level();
    Step("leftshift"); Assert.Equal(10, Player.GetComponent<CharacterMotor>().movement.maxForwardSpeed);
    Step(""); Assert.Equal(6, Player.GetComponent<CharacterMotor>().movement.maxForwardSpeed);
 }

 [Fact] public void GroundColliderHidesWhileTheFeetTouch() {
    Level();
    Step("touch Ground"); Assert.False(On("GroundCollider"));
    Step("leave Ground"); Assert.True(On("GroundCollider"));
 }

 [Fact] public void TouchedChestDisappears() { Level(); Step("touch Chest"); Assert.False(On("Chest")); }

 [Fact] public void DeathZoneLosesTheLevel() {
    Level();
    Step("touch DeathZone"); Assert.True(On("Lost") && On("LostCamera") && !On("MainCamera") && Time.timeScale == 0);
    Step("q"); Assert.Equal("Menu", Application.loadedLevelName);
 }

 [Fact] public void SpikesSendThePlayerBackAndTakeALife() {
    Level();
    Player.position = new Vector3(5, 0, 0);
    // A collider other than the player's leaves the lives and the position unchanged.
    GameObject.Find("Spikes").SendMessage("OnTriggerEnter", Ground); Assert.True(On("life03") && Player.position.x == 5);
    // The player returns to x 0 because SpawnPoint sits at the default origin.
    Step("touch Spikes"); Assert.True(On("life02") && !On("life03") && Player.position.x == 0);
    Step("touch Spikes"); Assert.True(On("life01") && !On("life02"));
    Step("touch Spikes"); Assert.True(On("Lost") && !On("life01"));
 }

 [Fact] public void TurretFiresBulletsThatTakeALife() {
    Level();
    var muzzle = GameObject.Find("Muzzle").transform;
    // y and w both at √½ turn the muzzle 90° about y. Tracing Transform.forward gives tx =
    // 2·0.7071 = 1.4142, so x = 0.7071·1.4142 ≈ 1 and z = 1 − 1 = 0, and forward is (1, 0, 0).
    muzzle.position = new Vector3(1, 2, 3); muzzle.rotation = new Quaternion { y = 0.7071068f, w = 0.7071068f };
    // While the game is paused, timeScale 0 makes deltaTime 0, so Engine.time and any
    // WaitForSeconds stop advancing.
    Step("escape"); Step(""); Step("");
    Step("escape"); Step(""); Assert.False(On("Bullet(Clone)"));
    Step("");
    var bullet = GameObject.Find("Bullet(Clone)");
    Assert.Equal(muzzle.position, bullet.transform.position); Assert.True(GameObject.Find("Turret").GetComponent<AudioSource>().isPlaying);
    // The velocity is compared to 4 decimals because the rotation's float values make forward.x
    // only about 1.
    Step(""); Assert.Equal(10, bullet.GetComponent<Rigidbody>().velocity.x, 4);
    // Hitting the ground removes the bullet but costs no life.
    bullet.SendMessage("OnTriggerEnter", Ground); Assert.True(!On("Bullet(Clone)") && On("life03"));
    Step(""); Step(""); Step("");
    Player.position = new Vector3(5, 0, 0);
    Step("touch Bullet(Clone)"); Assert.True(On("life02") && !On("Bullet(Clone)") && Player.position.x == 0);
 }

 [Fact] public void GoalWinsAndReturnLoadsTheNextLevel() {
    Level();
    GameObject.Find("Goal").SendMessage("OnTriggerEnter", Ground); Step(""); Assert.False(On("Win"));
    Step("touch Goal"); Assert.True(On("Win") && On("WinCamera") && !On("MainCamera") && Time.timeScale == 0);
    var level = Application.loadedLevel;
    // Return after a win loads the next level by number. The stub names that level by its number,
    // and Build gives it the same layout again.
    Step("return"); Assert.Equal(level + 1, Application.loadedLevel); Assert.True(On("Player") && !On("Win"));
 }

 [Fact] public void EscapePausesAndQQuitsToTheMenu() {
    Level();
    // Q during play does not leave the level. It is only handled while the game is paused or lost.
    Step("q"); Assert.True(Screen.lockCursor && Application.loadedLevelName == "save1");
    Step("escape"); Assert.True(Time.timeScale == 0 && !Screen.lockCursor && On("PauseCamera") && !On("MainCamera"));
    Step(""); Step("escape"); Assert.True(Time.timeScale == 1 && Screen.lockCursor && On("MainCamera") && !On("PauseCamera"));
    Step(""); Step("escape"); Step("q"); Assert.Equal("Menu", Application.loadedLevelName);
 }

 [Fact] public void TimerShowsTimeAndLivesAndLosesAtZero() {
    Level();
    Assert.Equal(new[] { "Time left: 60", "Lives left: 3" }, GUILayout.labels);
    Step("touch Spikes"); Assert.Equal(new[] { "Time left: 59", "Lives left: 2" }, GUILayout.labels);
    GameObject.Find("GameController").GetComponent<Timer>().Lives = false;
    Step(""); Assert.Single(GUILayout.labels);
    // One 60 s frame runs the counter out in a single step.
    Engine.Frame(60); Step(""); Assert.True(On("Lost"));
    // Start returns to the menu, so Level enters a fresh level with all three lives shown.
    Start(); Level();
    // Hiding life03 alone, without a spike hit, is enough to lose.
    GameObject.Find("life03").SetActive(false); Step(""); Assert.True(On("Lost"));
 }
}
