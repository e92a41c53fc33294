// Does the engine's part for the game's scripts: builds each level's scene, linked as the game's scenes would be,
// runs a frame of 0.1 s per line of input (keys held, "touch NAME", "leave NAME") and prints what the scripts show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Example {
 /// <summary>
 /// Runs until a script calls Application.Quit or input ends. Start must come first so that a scene
 /// exists before the first frame.
 /// </summary>
 public static void Main() {
    Start(); string line;
    while (!Application.quit && (line = Console.ReadLine()) != null) Console.WriteLine(Step(line));
 }

 public static void Start() { Application.LoadLevel("Menu"); Build(); }

 /// <summary>
 /// Trigger messages go out before the frame, so a reaction to a touch already shows in the
 /// returned line. The frame then runs 0.1 s with only this line's keys held, and every other key
 /// counts as released.
 /// </summary>
 public static string Step(string line) {
    var keys = new List<KeyCode>();
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    for (int i = 0; i < words.Length; i++)
        if ((words[i] == "touch" || words[i] == "leave") && i + 1 < words.Length) Touch(words[i] == "touch" ? "OnTriggerEnter" : "OnTriggerExit", words[++i]);
        else if (Enum.TryParse(words[i], true, out KeyCode key) && Enum.IsDefined(key)) keys.Add(key);
        else Console.WriteLine("unknown key: " + words[i]);
    Engine.Frame(0.1f, keys.ToArray());
    // A LoadLevel call during the frame empties the scene, so Build makes the new level's objects
    // here, and their Start runs in the next Step.
    if (Engine.scene.Count == 0) Build();
    // Active objects that share a name show once with a count, for example "Bullet(Clone) x2".
    var active = Engine.scene.Where(g => g.active).GroupBy(g => g.name).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key);
    var motor = GameObject.Find("Player")?.GetComponent<CharacterMotor>();
    return $"{Application.loadedLevelName} | {string.Join(", ", GUILayout.labels)} | {string.Join(" ", active)} | speed {motor?.movement.maxForwardSpeed} | timeScale {Time.timeScale} | cursor {(Screen.lockCursor ? "locked" : "free")}";
 }

 static void Touch(string method, string name) {
    GameObject player = GameObject.Find("Player"), other = GameObject.Find(name);
    // Find sees only active objects, so a hidden object is reported as unknown.
    if (player == null || other == null) { Console.WriteLine("unknown object: " + name); return; }
    // Each side gets the other's collider, so the trigger handlers on both objects run.
    player.SendMessage(method, other.GetComponent<Collider>());
    other.SendMessage(method, player.GetComponent<Collider>());
 }

 /// <summary>
 /// Every level except Menu gets this same layout, whatever its name or number.
 /// </summary>
 static void Build() {
    if (Application.loadedLevelName == "Menu") { new GameObject("Menu").AddComponent<menu>(); return; }
    // Objects made with false start hidden, and their scripts get no frames until they are shown.
    GameObject Make(string name, bool active = true) => new GameObject(name) { active = active };
    GameObject Solid(string name) { var g = Make(name); g.AddComponent<Collider>(); return g; }
    var player = Solid("Player");
    player.AddComponent<CharacterMotor>(); player.AddComponent<Sprint>();
    var animations = player.AddComponent<CharacterAnimations>();
    animations.Idle = Make("Idle"); animations.Run01 = Make("Run01", false); animations.Run02 = Make("Run02", false);
    player.AddComponent<FootSteps>().GroundCollider = Make("GroundCollider");
    var spawn = Make("SpawnPoint").transform;
    GameObject life03 = Make("life03"), life02 = Make("life02", false), life01 = Make("life01", false), lost = Make("Lost", false), win = Make("Win", false);
    var controller = Make("GameController");
    var pause = controller.AddComponent<PauseGame>();
    pause.Lost = lost; pause.Win = win; pause.MainCamera = Make("MainCamera");
    pause.PauseCamera = Make("PauseCamera", false); pause.LostCamera = Make("LostCamera", false); pause.WinCamera = Make("WinCamera", false);
    var timer = controller.AddComponent<Timer>();
    timer.Lives = true; timer.Counter = 60; timer.Lost = lost; timer.life03 = life03; timer.life02 = life02; timer.life01 = life01;
    // dynamic lets BulletAi and LevelRestart2 receive the same fields without a shared type. A
    // field that is missing on one of them would throw at run time.
    void Link(dynamic hazard) { hazard.Player = player; hazard.spawn = spawn; hazard.life03 = life03; hazard.life02 = life02; hazard.life01 = life01; hazard.Lost = lost; }
    var bullet = Solid("Bullet");
    // Instantiate copies these linked fields into every clone of the prefab.
    bullet.AddComponent<Rigidbody>(); Link(bullet.AddComponent<BulletAi>());
    Engine.scene.Remove(bullet); // a prefab asset: only its clones take part in play
    var turret = Make("Turret");
    turret.AddComponent<AudioSource>();
    var turretAi = turret.AddComponent<TurretAi>();
    turretAi.Bullet = bullet; turretAi.Spawn = Make("Muzzle").transform;
    Solid("Chest").AddComponent<ChestCollider>();
    Solid("DeathZone").AddComponent<LevelRestart>().Lost = lost;
    Link(Solid("Spikes").AddComponent<LevelRestart2>());
    Solid("Goal").AddComponent<NextLevel0>().Win = win;
    Solid("Ground");
 }
}
