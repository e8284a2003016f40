/*
 * Tests the showcase scripts against the UnityEngine classes defined alongside them. Each test
 * builds its objects the way the scene does, sets the public fields, then calls Start or Awake by
 * hand. It then drives frames by setting the clicked label or the mouse state before calling OnGUI
 * or Update. The checks cover which objects are active, which clip each Animation plays, where the
 * camera sits and faces, and what is destroyed once time passes.
 */
using System;
using UnityEngine;
using Xunit;

// The stand-in's input and clock are static, as in the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShowcaseTests {
	// Builds the showcase as the scene does: five characters with an Animation each, seven weapons,
	// fields set before Start.
	static Change_Obj Showcase() {
		var showcase = new GameObject("Showcase").AddComponent<Change_Obj>();
		showcase.characters = new GameObject[5];
		// The parenthesised assignment yields the new object so its Animation can be added in the
		// same step; indices 0, 1 and 2 are the Boy, Ninja and Cop, and 3 and 4 are the two
		// animals, as the tests below read them.
		for (int i = 0; i < 5; i++) (showcase.characters[i] = new GameObject("character" + i)).AddComponent<Animation>();
		showcase.weapons = Array.ConvertAll(new int[7], i => new GameObject("weapon"));
		showcase.Start();
		return showcase;
	}

	/// <summary>
	/// The label is cleared afterwards because GUI.clicked is static, so a later OnGUI call would
	/// otherwise see the same click again.
	/// </summary>
	static void Click(Change_Obj showcase, string label) {
		GUI.clicked = label;
		showcase.OnGUI();
		GUI.clicked = null;
	}

	static bool[] Shown(GameObject[] objects) => Array.ConvertAll(objects, o => o.active);

	static Animation Animation(Change_Obj showcase, int character) => showcase.characters[character].GetComponent<Animation>();

	[Fact]
	public void StartShowsTheBoyAndEachDefaultWeapon() {
		var showcase = Showcase();
		Assert.Equal(new[] { true, false, false, false, false }, Shown(showcase.characters));
		Assert.Equal(new[] { true, false, true, false, true, false, false }, Shown(showcase.weapons));
		Assert.Equal(2f, Animation(showcase, 3)["run"].speed);
		Assert.Equal(1f, Animation(showcase, 4)["run"].speed);
	}

	[Fact]
	public void PickingACharacterShowsOnlyItsModels() {
		var showcase = Showcase();
		Click(showcase, "Ninja");
		Assert.Equal(new[] { false, true, false, false, false }, Shown(showcase.characters));
		Click(showcase, "Animals");
		Assert.Equal(new[] { false, false, false, true, true }, Shown(showcase.characters));
	}

	[Fact]
	public void HumanActionCrossFadesAndShowsItsWeaponSet() {
		var showcase = Showcase();
		Click(showcase, "Ninja");
		Click(showcase, "attack02");
		Assert.Equal("attack02", Animation(showcase, 1).playing);
		// The range [4..] picks weapons 4, 5 and 6.
		Assert.Equal(new[] { false, true, true }, Shown(showcase.weapons)[4..]);
		Click(showcase, "walk");
		Assert.Equal("walk", Animation(showcase, 1).playing);
		Assert.Equal(new[] { true, false, false }, Shown(showcase.weapons)[4..]);
		// The Cop is the chain's last branch.
		Click(showcase, "Cop");
		Click(showcase, "attack02");
		Assert.Equal("attack02", Animation(showcase, 2).playing);
		Assert.Equal(new[] { false, true }, Shown(showcase.weapons)[2..4]);
	}

	[Fact]
	public void AnimalActionPlaysOnBothAndHidesTheHumanButtons() {
		var showcase = Showcase();
		Click(showcase, "Animals");
		Click(showcase, "attack");
		Assert.Equal("attack", Animation(showcase, 3).playing);
		Assert.Equal("attack", Animation(showcase, 4).playing);
		Click(showcase, "idle1");
		Assert.Equal("attack", Animation(showcase, 3).playing);
		Assert.Equal(new[] { true, false, true, false, true, false, false }, Shown(showcase.weapons));
		// The Boy's Animation was never cross-faded, so playing keeps its null default.
		Assert.Null(Animation(showcase, 0).playing);
	}

	[Fact]
	public void CameraOrbitsTheTargetOnlyWhileTheLeftButtonIsHeld() {
		var camera = new GameObject("Camera").AddComponent<LookAt_character>();
		camera.target = new GameObject("Target").transform;
		camera.transform.position = new Vector3((float)0, (float)0, (float)-10);
		// Turned away, so only LookAt can bring its facing back to the target.
		camera.transform.forward = new Vector3((float)1, (float)0, (float)0);
		Input.mouseX = 9f;
		Input.leftButtonHeld = false;
		camera.Update();
		Assert.Equal(-10f, camera.transform.position.z);
		Input.leftButtonHeld = true;
		camera.Update();
		Input.leftButtonHeld = false;
		var position = camera.transform.position;
		// The asserted values match a 45-degree turn about the target at the origin, giving 10·sin
		// 45° ≈ 7.07 on both x and z; rounding to two places absorbs float error in the
		// trigonometry.
		Assert.Equal((-7.07f, 0f, -7.07f), (MathF.Round(position.x, 2), position.y, MathF.Round(position.z, 2)));
		var forward = camera.transform.forward;
		Assert.Equal((0.71f, 0f, 0.71f), (MathF.Round(forward.x, 2), forward.y, MathF.Round(forward.z, 2)));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TimedObjectIsDestroyedAfterTimeOutWithItsChildUnlessDetached(bool detachChildren) {
		var parent = new GameObject("ShortLived");
		var child = new GameObject("Child");
		child.transform.parent = parent.transform;
		var destructor = parent.AddComponent<TimedObjectDestructor>();
		destructor.detachChildren = detachChildren;
		destructor.Awake();
		// Schedule records the due time as now plus the delay, so only the time passed since Awake
		// matters; 0.9 and then 1.1 seconds bracket the timeout.
		Time.Pass(0.9f);
		Assert.False(parent.destroyed);
		Time.Pass(0.2f);
		Assert.True(parent.destroyed);
		// DestroyObject follows the transform's children, so the child is destroyed too unless it
		// was detached from them first.
		Assert.Equal(!detachChildren, child.destroyed);
	}
}
