// Plays the engine's part for the showcase: builds the scene, fills the scripts' fields, calls
// Awake and Start, then runs one frame for each command and prints what the scene shows.
using System;
using System.Linq;
using UnityEngine;

var characters = new[] { "Boy", "Ninja", "Cop", "Animal1", "Animal2" }.Select(name => new GameObject(name)).ToArray();
foreach (var character in characters) character.AddComponent<Animation>();
var weapons = Enumerable.Range(0, 7).Select(i => new GameObject("weapon" + i)).ToArray();
var showcase = new GameObject("Showcase").AddComponent<Change_Obj>();
showcase.characters = characters;
showcase.weapons = weapons;
var camera = new GameObject("Camera").AddComponent<LookAt_character>();
camera.target = new GameObject("Target").transform;
camera.transform.position = new Vector3((float)0, (float)0, (float)-10);
var shortLived = new GameObject("ShortLived");
var child = new GameObject("Child");
child.transform.parent = shortLived.transform;
var destructor = shortLived.AddComponent<TimedObjectDestructor>();
destructor.detachChildren = true;

destructor.Awake();
showcase.Start();
Print("start");
foreach (var command in args) {
	// Every frame runs Update and OnGUI; a command only sets the input, the click or the time.
	Input.leftButtonHeld = command.StartsWith("drag:");
	Input.mouseX = Input.leftButtonHeld ? float.Parse(command[5..]) : 0f;
	GUI.clicked = command;
	camera.Update();
	showcase.OnGUI();
	GUI.clicked = null;
	if (command.StartsWith("wait:")) Time.Pass(float.Parse(command[5..]));
	Print(command);
}

string Exists(GameObject gameObject) => gameObject.destroyed ? "gone" : "there";
void Print(string step) => Console.WriteLine($"{step}: shown "
	+ string.Join(" ", characters.Where(c => c.active).Select(c => $"{c.name}({c.GetComponent<Animation>().playing})"))
	+ "; weapons " + string.Join(" ", Enumerable.Range(0, 7).Where(i => weapons[i].active))
	+ $"; camera at {camera.transform.position} facing {camera.transform.forward}"
	+ $"; short-lived {Exists(shortLived)}, child {Exists(child)}");
