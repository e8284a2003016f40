/*
 * Demo control panel that shows one character at a time and plays its animations from on-screen
 * buttons. Start sets the initial state, then OnGUI draws a left column of selection buttons that
 * toggle entries of characters, and a right column of animation buttons whose contents depend on
 * that selection. The two animals count as one selection and get their own shorter panel. Weapon
 * objects are toggled alongside animations, so each character holds its default or alternate
 * weapon; the selection buttons never touch weapons.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Change_Obj : MonoBehaviour {
	// Set in the scene: the Boy, Ninja, Cop and two animals, then the weapons.
	public GameObject[] characters;
	/// <summary>
	/// Grouped by owner as used below: 0 and 1 for the Boy, 4, 5 and 6 for the Ninja, 2 and 3 for
	/// the Cop; in each group the first entry is the default set and the rest appear only during
	/// attack02.
	/// </summary>
	public GameObject[] weapons;
	/// <summary>
	/// Starts with only the Boy visible and every default weapon shown (0, 2 and 4 on; 1, 3, 5 and
	/// 6 off), the same state most animation buttons restore per character.
	/// </summary>
	public void Start() {
		characters[0].active = true;
		characters[1].active = false;
		characters[2].active = false;
		characters[3].active = false;
		characters[4].active = false;
		// Doubles the playback speed of the first animal's run clip; this is the only clip speed
		// changed here.
		characters[3].GetComponent<Animation>()["run"].speed = 2f;
		weapons[0].active = true;
		weapons[1].active = false;
		weapons[2].active = true;
		weapons[3].active = false;
		weapons[4].active = true;
		weapons[5].active = false;
		weapons[6].active = false;
	}
	/// <summary>
	/// Immediate-mode GUI: every button is redrawn on each call and GUI.Button returns true only
	/// for the click, so each branch runs once per press. Buttons are 80 by 40 with a 50-pixel
	/// vertical step, e.g. the ninth animation button sits at y = 40 + 8 × 50 = 440.
	/// </summary>
	public void OnGUI() {
		if (GUI.Button(new Rect((float)20, (float)40, (float)80, (float)40), "Boy")) {
			characters[0].active = true;
			characters[1].active = false;
			characters[2].active = false;
			characters[3].active = false;
			characters[4].active = false;
		}
		if (GUI.Button(new Rect((float)20, (float)90, (float)80, (float)40), "Ninja")) {
			characters[0].active = false;
			characters[1].active = true;
			characters[2].active = false;
			characters[3].active = false;
			characters[4].active = false;
		}
		if (GUI.Button(new Rect((float)20, (float)140, (float)80, (float)40), "Cop")) {
			characters[0].active = false;
			characters[1].active = false;
			characters[2].active = true;
			characters[3].active = false;
			characters[4].active = false;
		}
		// Unlike the other three, this enables two characters at once, which is what the check
		// below uses to switch panels.
		if (GUI.Button(new Rect((float)20, (float)190, (float)80, (float)40), "Animals")) {
			characters[0].active = false;
			characters[1].active = false;
			characters[2].active = false;
			characters[3].active = true;
			characters[4].active = true;
		}
		// Because the selection buttons run first in the same call, a click on Animals or on a
		// human switches the panel drawn immediately.
		if (!characters[3].active && !characters[4].active) {
			// Each human animation button cross-fades the named clip on whichever of the first
			// three characters is active and resets that character's weapons to the default set.
			if (GUI.Button(new Rect((float)150, (float)40, (float)80, (float)40), "idle1")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("idle1");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("idle1");
			} else {
				// Reached when neither the Boy nor the Ninja is active; with the animals excluded
				// by the outer check, the selection buttons leave only the Cop here.
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("idle1");
			}
			if (GUI.Button(new Rect((float)150, (float)90, (float)80, (float)40), "idle2")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("idle2");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("idle2");
			} else {
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("idle2");
			}
			if (GUI.Button(new Rect((float)150, (float)140, (float)80, (float)40), "walk")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("walk");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("walk");
			} else {
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("walk");
			}
			if (GUI.Button(new Rect((float)150, (float)190, (float)80, (float)40), "run")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("run");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("run");
			} else {
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("run");
			}
			if (GUI.Button(new Rect((float)150, (float)240, (float)80, (float)40), "attack")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("attack");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("attack");
			} else {
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("attack");
			}
			if (GUI.Button(new Rect((float)150, (float)290, (float)80, (float)40), "damage")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("damage");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("damage");
			} else {
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("damage");
			}
			if (GUI.Button(new Rect((float)150, (float)340, (float)80, (float)40), "die")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("die");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("die");
			} else {
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("die");
			}
			// The only button that swaps to the alternate weapons; any later animation button on
			// the same character swaps them back.
			if (GUI.Button(new Rect((float)150, (float)390, (float)80, (float)40), "attack02")) if (characters[0].active) {
				weapons[0].active = false;
				weapons[1].active = true;
				characters[0].GetComponent<Animation>().CrossFade("attack02");
			} else if (characters[1].active) {
				weapons[4].active = false;
				weapons[5].active = true;
				weapons[6].active = true;
				characters[1].GetComponent<Animation>().CrossFade("attack02");
			} else {
				weapons[2].active = false;
				weapons[3].active = true;
				characters[2].GetComponent<Animation>().CrossFade("attack02");
			}
			if (GUI.Button(new Rect((float)150, (float)440, (float)80, (float)40), "run02")) if (characters[0].active) {
				weapons[0].active = true;
				weapons[1].active = false;
				characters[0].GetComponent<Animation>().CrossFade("run02");
			} else if (characters[1].active) {
				weapons[4].active = true;
				weapons[5].active = false;
				weapons[6].active = false;
				characters[1].GetComponent<Animation>().CrossFade("run02");
			} else {
				weapons[2].active = true;
				weapons[3].active = false;
				characters[2].GetComponent<Animation>().CrossFade("run02");
			}
		} else {
			// Animal panel: each button cross-fades the same clip on both animals so they stay in
			// step, and no weapons are involved.
			if (GUI.Button(new Rect((float)150, (float)40, (float)80, (float)40), "idle")) {
				characters[3].GetComponent<Animation>().CrossFade("idle");
				characters[4].GetComponent<Animation>().CrossFade("idle");
			}
			if (GUI.Button(new Rect((float)150, (float)90, (float)80, (float)40), "run")) {
				characters[3].GetComponent<Animation>().CrossFade("run");
				characters[4].GetComponent<Animation>().CrossFade("run");
			}
			if (GUI.Button(new Rect((float)150, (float)140, (float)80, (float)40), "attack")) {
				characters[3].GetComponent<Animation>().CrossFade("attack");
				characters[4].GetComponent<Animation>().CrossFade("attack");
			}
		}
	}
}
