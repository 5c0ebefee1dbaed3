// The jobs, driven through the start's scenes with the same typed commands that a player gives it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share the engine's static state, so the tests run one after another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test goes through the same static Program and Engine as a real run, so state left by one
/// test is seen by the next unless the constructor resets it.
/// </summary>
public class Jobs {

	// Each test starts as a new run of the program does.
	public Jobs () {
		// Time.timeScale and PlayerPrefs.Stored are static, so they outlive Engine.Open.
		// Engine.Frame multiplies each frame's seconds by timeScale, so a value left over from
		// another test would change how far every wait moves the clock.
		Time.timeScale = 1;
		PlayerPrefs.Stored.Clear ();
		Program.Open ();
	}

	/// <summary>
	/// Each line runs at least one frame of 1/60 s, and a wait line runs Math.Round(seconds * 60)
	/// frames: for example, "wait 0.1" runs 6 frames.
	/// </summary>
	static void Run (params string[] lines) {
		foreach (var line in lines)
			Program.Command (line);
	}

	/// <summary>
	/// This sees hidden objects too, unlike GameObject.Find. It throws when no object of that name
	/// exists in the open scene.
	/// </summary>
	static GameObject O (string name) => Engine.Objects.First (o => o.name == name);

	/// <summary>
	/// A child of a hidden parent counts as off even when its own flag is on.
	/// </summary>
	static bool On (string name) => O (name).activeInHierarchy;

	/// <summary>
	/// This throws when the object has no Text, so use it only on objects that Hand gave a Text.
	/// </summary>
	static string TextOf (string name) => O (name).GetComponent<Text> ().text;

	// From the level selection into the game, with the first character or the second.
	static void Play (int level, bool second = false) {
		Run ("levelselection select " + level, "MoveAround CounterLeft", "MoveAround CounterLeft");
		if (second)
			Run ("MoveAround CounterRight");
		// Scene loads are only requested and happen after a frame, so a few frames must pass
		// before loadedLevel shows the game scene.
		Run ("MoveAround Select", "wait 0.1");
		Assert.Equal (2, Application.loadedLevel);
	}

	// The result scene is open with this panel shown and the other hidden.
	static void AssertResult (string panel) {
		// "complete" and "fail" both start hidden because of the regex in Program, so checking one
		// on and the other off tells which result was shown.
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (On (panel));
		Assert.False (On (panel == "complete" ? "fail" : "complete"));
	}

	[Fact]
	public void ChoosingALevelLeavesOnlyItsFlagAndOpensTheCharacterSelection () {
		// Level 2 is chosen first because the flags are static and outlive the scene, so this
		// shows that a later choice clears the earlier flag.
		Run ("levelselection select 2", "MoveAround back", "levelselection select 5");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (levelselection.lvl5);
		Assert.False (levelselection.lvl2);
	}

	[Fact]
	public void TheCharacterSelectionMovesTheCameraSwapsTheArrowsAndOpensTheGameOrGoesBack () {
		Run ("levelselection select 1", "MoveAround CounterLeft", "MoveAround CounterLeft", "MoveAround CounterRight", "wait 0.5");
		float x = O ("MoveAround").transform.position.x;
		Assert.Equal (1, MoveAround.Counter);
		Assert.InRange (x, 2f, 3f);
		Assert.True (On ("leftArrow"));
		Assert.False (On ("RightArrow"));
		Run ("MoveAround CounterLeft", "wait 0.5");
		Assert.Equal (0, MoveAround.Counter);
		Assert.True (O ("MoveAround").transform.position.x < x);
		Assert.False (On ("leftArrow"));
		Assert.True (On ("RightArrow"));
		Run ("MoveAround back");
		Assert.Equal (0, Application.loadedLevel);
		Play (1);
	}

	[Fact]
	public void ALevelOpensWithItsPartsAndRestartsAfresh () {
		Play (1, second: true);
		Assert.True (On ("lion2"));
		Assert.False (On ("lion1"));
		Assert.True (On ("level1"));
		Assert.False (On ("level2"));
		// Level 1 gets 2 civilians from the totals table in Program, so the count starts at "0/2".
		Assert.Equal ("0/2", TextOf ("Count"));
		Assert.Equal ("01:09", TextOf ("TimeDisplay"));
		// The 120 frames of "wait 2" take two seconds off the clock.
		Run ("wait 2");
		Assert.True (O ("forwod").transform.position.z > 0);
		Assert.Equal ("01:07", TextOf ("TimeDisplay"));
		// Restart reopens scene 2, and Engine.Open builds new objects, so forwod starts again at z
		// 0.
		Run ("Ui_gameplay Restart");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal ("01:09", TextOf ("TimeDisplay"));
		Assert.Equal (0, O ("forwod").transform.position.z);
	}

	[Fact]
	public void CatchingEveryCivilianCompletesTheLevel () {
		Play (1);
		var dino = O ("lion1").GetComponent<Animator> ().Bools;
		// Touch sends OnTriggerEnter to both objects, each with the other's Collider.
		Run ("touch lion1 civilian1_1");
		Assert.True (O ("civilian1_1").GetComponent<Animator> ().Bools["death"]);
		Assert.True (dino["Attack"]);
		Assert.True (On ("civilian1_1blood"));
		Assert.Equal ("1/2", TextOf ("Count"));
		// Touching the dead civilian again counts nothing more.
		Run ("touch lion1 civilian1_1");
		Assert.Equal ("1/2", TextOf ("Count"));
		Run ("wait 1");
		Assert.False (dino["Attack"]);
		Run ("wait 3");
		Assert.False (O ("civilian1_1blood").activeSelf);
		Assert.False (O ("civilian1_1").activeSelf);
		// "wait 2.9" is 174 frames and the game is still open. The 12 frames of "wait 0.2" that
		// follow bring it to 186 frames, about 3.1 s, when the result scene must be open.
		Run ("touch lion1 civilian1_2", "wait 2.9");
		Assert.Equal (2, Application.loadedLevel);
		Run ("wait 0.2");
		AssertResult ("complete");
		Assert.Equal (1, PlayerPrefs.Stored["l1"]);
	}

	[Fact]
	public void TheClockCountsDownAndRunningOutFails () {
		Play (3);
		Assert.Equal ("01:59", TextOf ("TimeDisplay"));
		Run ("gamplay home");
		Play (1);
		Assert.Equal ("01:09", TextOf ("TimeDisplay"));
		// The 570 frames of "wait 9.5" take the clock from "01:09" to "01:00". One more second
		// crosses into "00:59".
		Run ("wait 9.5");
		Assert.Equal ("01:00", TextOf ("TimeDisplay"));
		Run ("wait 1");
		Assert.Equal ("00:59", TextOf ("TimeDisplay"));
		Run ("wait 60");
		AssertResult ("fail");
	}

	[Fact]
	public void PauseHoldsTheClockAndCameraSwapsTheView () {
		Play (1);
		Run ("gamplay pause", "wait 5");
		Assert.True (On ("pausepanel"));
		Assert.False (On ("pausebtn"));
		Assert.Equal ("01:09", TextOf ("TimeDisplay"));
		Run ("gamplay resume", "wait 1");
		Assert.False (On ("pausepanel"));
		Assert.Equal ("01:08", TextOf ("TimeDisplay"));
		Run ("gamplay camera");
		Assert.True (On ("cam1child"));
		Assert.False (On ("camera1"));
		Run ("gamplay camera");
		Assert.False (On ("cam1child"));
		Assert.True (On ("camera1"));
	}

	[Fact]
	public void TheDinosaurWalksTurnsRunsAndRoars () {
		Play (1);
		var lion = O ("lion1").transform;
		var anim = O ("lion1").GetComponent<Animator> ().Bools;
		Run ("lion1 Up", "wait 1");
		Assert.True (anim["walk"]);
		Assert.InRange (lion.position.z, 5f, 5.2f);
		Run ("lion1 Upstop", "wait 1");
		Assert.InRange (lion.position.z, 5f, 5.2f);
		Run ("lion1 right", "wait 0.5", "lion1 rightstop", "wait 0.5");
		Assert.Equal (32, lion.eulerAngles.y);
		Run ("lion1 Up", "lion1 Upstop");
		Assert.True (lion.position.x > 0);
		Run ("lion1 frun");
		Assert.True (anim["Run"]);
		Run ("lion1 frun");
		Assert.False (anim["Run"]);
		Run ("lion1 roar");
		Assert.True (anim["Roar"]);
	}

	[Fact]
	public void TheResultSceneOpensTheGameAgainOrGoesHome () {
		Play (1);
		foreach (var button in new[] { "next", "restart", "home" }) {
			// For next and restart the game scene opens fresh at "0/2", so the same two touches
			// work again. Home must come last, because after it the game scene is no longer open.
			Run ("touch lion1 civilian1_1", "touch lion1 civilian1_2", "wait 3.1");
			AssertResult ("complete");
			Run ("failcomplete " + button, "wait 0.1");
			if (button == "home")
				Assert.Equal (0, Application.loadedLevel);
			else
				Assert.Equal ("0/2", TextOf ("Count"));
		}
	}

	[Fact]
	public void ReachingTheGoalCompletesTheLevel () {
		foreach (var level in new[] { 1, 16 }) {
			Play (level);
			Run ("touch lion1 completepoint");
			Assert.True (On ("magiceffcts"));
			Run ("wait 3.1");
			AssertResult ("complete");
			Assert.Equal (1, PlayerPrefs.Stored["l" + level]);
			// Going home returns to the level selection that Play expects to start from.
			Run ("failcomplete home");
		}
	}

	[Fact]
	public void FallingIntoTheWaterFailsAndOnlyTheFirstResultCounts () {
		Play (16);
		Run ("touch lion1 failwater");
		Assert.True (On ("watereffects"));
		Run ("wait 2.1");
		AssertResult ("fail");
		// Here the goal is reached before the water, one second apart, and the result is still
		// complete.
		Run ("failcomplete restart", "wait 0.1", "touch lion1 completepoint", "wait 1", "touch lion1 failwater", "wait 2.5");
		AssertResult ("complete");
	}

	[Fact]
	public void GameplayButtonsSkipTheIntroHoldTheResultAndShowTheSettings () {
		Play (1);
		Run ("lion1 skip");
		Assert.False (On ("cam1"));
		Assert.False (On ("panl"));
		Assert.False (On ("skipbtn"));
		Assert.True (On ("rcccam"));
		Run ("lion1 setting");
		Assert.True (On ("stng"));
		Run ("lion1 end");
		Assert.False (On ("stng"));
		// Ten paused seconds must not open the result scene.
		Run ("touch lion1 completepoint", "lion1 pause", "wait 10");
		Assert.Equal (2, Application.loadedLevel);
		Assert.True (On ("pausepanel"));
		Run ("lion1 resume", "wait 3.1");
		AssertResult ("complete");
	}

	[Fact]
	public void AWrongCommandObjectOrMethodSaysSoAndTheRunGoesOn () {
		var said = new StringWriter ();
		var before = Console.Out;
		Console.SetOut (said);
		// The finally block puts the console back even when a command throws, so output from later
		// tests is not caught here.
		try {
			Run ("fly", "nobody select 1", "levelselection fly", "levelselection select 1");
		} finally {
			Console.SetOut (before);
		}
		// TrimEnd removes a carriage return where lines end in "\r\n". Take(3) drops the "scene
		// characterselection" line that the last command prints.
		Assert.Equal (new[] { "no such command: fly", "no active object nobody", "levelselection has no method fly" }, said.ToString ().Split ('\n').Take (3).Select (l => l.TrimEnd ()));
		Assert.Equal (1, Application.loadedLevel);
	}
}
