// Plays the engine's part: a hunter, its dog and a pillar, frame by frame.
using UnityEngine;

var hunter = new GameObject ();
hunter.AddComponent<Animator> ();
hunter.AddComponent<CharacterController> ();
var script = hunter.AddComponent<charterscript> ();
script.run = new () { name = "run" };
script.shoot = new () { name = "shoot" };
script.Dog = new GameObject { transform = { position = new (9, 0, 9) } }.AddComponent<Animation> ().transform;
script.Bullets = new ();
script.parentss = new ();
// A collider at z = 3 for Physics.Raycast to find.
new GameObject { transform = { position = new (0, 0, 3) } }.AddComponent<Collider> ();
// Start is sent once before the loop, as the engine would.
hunter.SendMessage ("Start");
for (var frame = 0; frame < 150; frame++) {
	var my = hunter.transform;
	// Printed before Update, so each line shows the state left by the previous frame.
	System.Console.WriteLine ($"{frame} {my.eulerAngles.y} {my.position.x:0.0} {my.position.z:0.0} {script.parentss.transform.childCount} {script.Dog.animation.playing}");
	// False for frames 0 to 8, true from 9 on.
	charterscript.dogsee = frame >= 9;
	hunter.SendMessage ("Update");
}
