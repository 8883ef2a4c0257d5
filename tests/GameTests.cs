/*
 * Drives the whole game through Player.Command, the same entry the console player uses, and checks
 * its state through the stub engine, the captured console output and GameManager's fields. The
 * constructor resets the engine and both singletons by reflection and points Console at a fresh
 * writer before Begin, so each count of printed lines covers only this test's run. Engine state,
 * both singletons and Console output are all static, which is why parallel test runs are turned
 * off. Helpers chain into longer routes: Choose, Cook and CookAndServe each walk one scene,
 * MakePasta joins them, and ToFinalScreen makes two pastas to reach level 5. Every wait turns into
 * frames at 60 a second, so the waits fix the timing each assertion sees.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game as player/ joins it: the levels it sets up, then taps, Escape and waits. Each test
/// starts a fresh run.
/// </summary>
public class GameTests {

	StringWriter output = new StringWriter ();

	public GameTests () {
		Engine.Reset ();
		// Nulls GameManager's private static instance so that fields set by an earlier test are
		// not read through it.
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		// AdsHandler.Instance builds a new handler when this is null, so no interstitial counts as
		// loaded at the start.
		typeof (AdsHandler).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		// Set before Begin, so the level line printed by the first load is captured too.
		Console.SetOut (output);
		Player.Begin ();
	}

	void Play (params string[] commands) {
		foreach (string command in commands) {
			Player.Command (command);
		}
	}

	int Count (string line) {
		// Counts matches anywhere in the output, not whole lines; Regex.Escape makes brackets,
		// dots, plus signs and question marks literal.
		return Regex.Matches (output.ToString (), Regex.Escape (line)).Count;
	}

	static string SpriteName (string name) {
		// Through the stub's Find and GetComponent, a wrong name makes a new object with an unset
		// sprite, so the name reads as null instead of throwing.
		return GameObject.Find (name).GetComponent<tk2dSprite> ().CurrentSpriteName;
	}

	static float Alpha (string name) {
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	static Vector3 Position (string name) {
		return GameObject.Find (name).transform.localPosition;
	}

	// From Scene1 to Scene3 with a flavour and a shape.
	void Choose (int flavour, int shape) {
		// Both taps use Flvr_ names, since Scene2 gives its shape buttons those names too; each
		// 2-second wait outlasts the 1.5 seconds the tests below find enough for a load.
		Play ("tap Flvr_" + flavour, "wait 2", "tap Flvr_" + shape, "wait 2");
	}

	// Scene3's steps up to the ready pasta.
	void Cook () {
		// Waits of 2, 5, 6, 5 and 7 seconds come to 25 seconds, or 1500 frames, plus one frame for
		// each tap.
		Play ("tap Stove_Btn", "wait 2", "tap Bottle", "wait 5", "tap Black_Paper", "wait 6", "tap Red_Chilli", "wait 5", "tap Flvr", "wait 7");
	}

	// Cooks, turns the stove off and goes on to Scene4.
	void CookAndServe () {
		Cook ();
		// The second Stove_Btn tap of the visit gives the stove-off sprite, as the cooking test
		// checks.
		Play ("tap Stove_Btn", "tap Next_Btn", "wait 3");
	}

	// From Scene1 to a topped pasta in Scene4.
	void MakePasta (int flavour, int shape, int icon) {
		Choose (flavour, shape);
		CookAndServe ();
		Play ("tap Icon_" + icon, "wait 4");
	}

	void ToFinalScreen () {
		Play ("tap Play_Btn", "wait 3");
		// The first pasta takes flavour 2, shape 3 and icon 1, the second flavour 4, shape 6 and
		// icon 2; the final-screen tests expect these choices.
		MakePasta (2, 3, 1);
		Play ("tap Make2Pasta_Btn", "wait 3");
		MakePasta (4, 6, 2);
		Play ("tap Next_Btn", "wait 3");
	}

	[Fact]
	public void MenuStartsSoundAndAdAndPlayLoadsScene1AfterTwoAndAHalfSeconds () {
		// Begin has already run two frames, so the menu's scripts have started before any command.
		Assert.True (GameObject.Find ("Bg_Sound").audio.isPlaying);
		Assert.Equal (1, Count ("[ads] interstitial requested"));
		// After the tap's frame and 120 waited frames the menu is still level 0; within 60 more
		// frames, level 1 has loaded.
		Play ("tap Play_Btn", "wait 2");
		Assert.Equal (0, Application.loadedLevel);
		Play ("wait 1");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MenuMoreOpensStoreSearch () {
		Play ("tap More_Btn", "wait 2");
		Assert.Equal (1, Count ("[url] https://play.google.com/store/search?q=sample+studio"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void MenuEscapeShowsExitDialogAndStopsButtons () {
		// The taps and the wait all come after Escape, so the assertions check that no tap got
		// through.
		Play ("esc", "tap Play_Btn", "tap More_Btn", "wait 3");
		Assert.False (GameObject.Find ("Play_Btn").GetComponent<tk2dButton> ().enabled);
		Assert.Equal (0, Count ("Button Pressed"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void BgSoundOutlivesLoadsAndAsksForAnAdEachMinuteNoneIsPending () {
		// 61 seconds is one minute with a margin: the second request comes, the next minute adds
		// none while that ad is still unshown, and once the flavour tap shows it, the next minute
		// brings a third.
		Play ("wait 61");
		Assert.Equal (2, Count ("[ads] interstitial requested"));
		Play ("wait 61");
		Assert.Equal (2, Count ("[ads] interstitial requested"));
		Play ("tap Play_Btn", "wait 3", "tap Flvr_1", "wait 61");
		Assert.True (GameObject.Find ("Bg_Sound").audio.isPlaying);
		Assert.Equal (1, Count ("[ads] interstitial shown"));
		Assert.Equal (3, Count ("[ads] interstitial requested"));
	}

	[Fact]
	public void BackToTheMenuKeepsOneBgSoundAndItsMinute () {
		// Escape from Scene1 reloads the menu, whose setup makes another Bg_Sound object; even so,
		// only one BgSoundScript should be left.
		Play ("tap Play_Btn", "wait 3", "esc", "wait 40");
		Assert.Single (UnityEngine.Object.FindObjectsOfType<BgSoundScript> ());
		Assert.True (GameObject.Find ("Bg_Sound").audio.isPlaying);
		Assert.Equal (2, Count ("[ads] interstitial requested"));
	}

	[Fact]
	public void FlavourIsStoredShowsAdAndLoadsScene2 () {
		Play ("tap Play_Btn", "wait 3");
		Assert.Equal ("text1", SpriteName ("Text"));
		Play ("tap Flvr_2");
		Assert.Equal (2, GameManager.Instance.i_isFlavor_1_Select);
		Assert.Equal (1, Count ("[ads] interstitial shown"));
		Play ("wait 1.5");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void ShapeIsStoredAndLoadsScene3 () {
		Play ("tap Play_Btn", "wait 3", "tap Flvr_2", "wait 2");
		Assert.Equal ("text-shape1", SpriteName ("Text"));
		// wait 1.5 is 90 frames, enough for the load to level 3 that the shape tap starts.
		Play ("tap Flvr_5", "wait 1.5");
		Assert.Equal (5, GameManager.Instance.i_isShape_1_Select);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void CookingRunsFromStoveToReadyPastaAndNextLoadsScene4 () {
		Play ("tap Play_Btn", "wait 3");
		Choose (2, 3);
		Assert.Equal ("flavour-2", SpriteName ("Flvr"));
		Assert.Equal ("shape-3", SpriteName ("Pasta"));
		Cook ();
		Assert.Equal (1, Count ("Pasta is ready :-) "));
		Assert.True (Alpha ("Ready_Pasta_Layer") >= 1);
		Play ("tap Stove_Btn");
		Assert.Equal ("stove-off", SpriteName ("Stove_Btn"));
		Play ("tap Next_Btn", "wait 2");
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void DisabledStoveAndBottleIgnoreTaps () {
		Play ("tap Play_Btn", "wait 3");
		Choose (1, 1);
		Play ("tap Stove_Btn", "tap Stove_Btn");
		Assert.Equal ("stove-on", SpriteName ("Stove_Btn"));
		Play ("wait 2", "tap Bottle", "wait 3", "tap Bottle", "wait 0.5");
		Assert.Equal (0f, GameObject.Find ("Bottle").transform.localEulerAngles.z);
		// Left lit on the way back, the stove starts off again on the next visit.
		Play ("esc", "tap Flvr_1", "wait 2", "tap Stove_Btn");
		Assert.Equal ("stove-on", SpriteName ("Stove_Btn"));
	}

	[Fact]
	public void ToppingSlidesMake2PastaInWhichStartsTheSecondPasta () {
		Play ("tap Play_Btn", "wait 3");
		Choose (2, 3);
		CookAndServe ();
		Play ("wait 4");
		Assert.Equal ("pasta-shape-3", SpriteName ("Pasta"));
		Assert.Equal (new Vector3 (0, 0, 0), Position ("Make2Pasta_Btn"));
		Play ("tap Icon_1", "wait 4");
		Assert.Equal ("meat", SpriteName ("Item_1_3"));
		// Positions are compared as exact floats, so any change to the frame rate, the easing or
		// the tween timing changes these numbers.
		Assert.Equal (new Vector3 (0, -4.191184f, 0), Position ("Make2Pasta_Btn"));
		// Once arrived, only the pulse goes on: the slide is not asked for again.
		Assert.Single (GameObject.Find ("Make2Pasta_Btn").GetComponents<iTween> ());
		Assert.Equal (new Vector3 (0, 0, 0), Position ("Next_Btn"));
		Play ("tap Make2Pasta_Btn", "wait 2");
		Assert.Equal (1, PlayerPrefs.GetInt ("Flaver_1"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SecondPastaGoesToTheSecondSlotsAndTopsPasta2OnceToppedThisVisit () {
		Play ("tap Play_Btn", "wait 3");
		MakePasta (2, 3, 1);
		Play ("tap Make2Pasta_Btn", "wait 3");
		Assert.Equal ("text2", SpriteName ("Text"));
		Play ("tap Flvr_4", "wait 2");
		Assert.Equal (2, GameManager.Instance.i_isFlavor_1_Select);
		Assert.Equal (4, GameManager.Instance.i_isFlavor_2_Select);
		Assert.Equal ("text-shape2", SpriteName ("Text"));
		Play ("tap Flvr_6", "wait 2");
		Assert.Equal (3, GameManager.Instance.i_isShape_1_Select);
		Assert.Equal (6, GameManager.Instance.i_isShape_2_Select);
		Assert.Equal ("pot-1", SpriteName ("Pot"));
		Assert.Equal ("flavour-4", SpriteName ("Flvr"));
		CookAndServe ();
		Play ("wait 4");
		Assert.Equal ("pasta-shape-6", SpriteName ("Pasta2"));
		Assert.Equal (new Vector3 (0, 0, 0), Position ("Next_Btn"));
		Play ("tap Icon_1", "wait 4");
		Assert.Equal ("meat", SpriteName ("Item_2_1_3"));
		Assert.Equal (1, GameManager.Instance.i_is_Icon_1);
		Assert.Equal (1, GameManager.Instance.i_is_Icon_1_2);
		Assert.Equal (new Vector3 (2, -4.275154f, 0), Position ("Next_Btn"));
		Assert.Equal (new Vector3 (0, 0, 0), Position ("Make2Pasta_Btn"));
		Play ("tap Next_Btn", "wait 2");
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void FinalScreenShowsBothPastasAndHomeClearsTheChoices () {
		ToFinalScreen ();
		Assert.Equal ("pasta-shape-3", SpriteName ("Pasta"));
		Assert.Equal ("pasta-shape-6", SpriteName ("Pasta2"));
		Assert.Equal ("meat", SpriteName ("Item_1"));
		Assert.Equal ("ketchup", SpriteName ("Item_2_2"));
		Assert.True (GameObject.Find ("Particle_1").particleSystem.isPlaying);
		Assert.True (GameObject.Find ("Particle_2").particleSystem.isPlaying);
		Assert.True (GameObject.Find ("Smoke_Particle").particleSystem.isPlaying);
		// Home reloads the menu within 90 frames, shows a Chartboost ad and clears both the
		// PlayerPrefs key and GameManager's choice fields.
		Play ("tap Home_Btn", "wait 1.5");
		Assert.Equal (1, Count ("[ads] Chartboost interstitial shown"));
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (0, PlayerPrefs.GetInt ("Flaver_1"));
		Assert.Equal (0, GameManager.Instance.i_isFlavor_2_Select);
		Assert.Equal (0, GameManager.Instance.i_isShape_1_Select);
		Assert.Equal (0, GameManager.Instance.i_is_Icon_2_2);
	}

	[Fact]
	public void FinalScreenReplayStartsANewRoundInScene1 () {
		ToFinalScreen ();
		Play ("tap RePlay_Btn", "wait 1.5");
		Assert.Equal (1, Application.loadedLevel);
		// The load runs at the end of a frame and Scene1's scripts start only on the next one, so
		// a few frames must pass before Text's sprite is set.
		Play ("wait 0.1");
		Assert.Equal ("text1", SpriteName ("Text"));
	}

	[Fact]
	public void FinalScreenRateOpensStorePageAndStays () {
		ToFinalScreen ();
		Play ("tap RateUs_Btn", "wait 2");
		Assert.Equal (1, Count ("[url] https://play.google.com/store/apps/details?id=com.prinevio.pasta.maker.kids.cook"));
		Assert.Equal (5, Application.loadedLevel);
		Assert.Equal (0, GameManager.Instance.i_isFlavor_1_Select);
	}

	[Fact]
	public void TapsOnTheBackgroundEatTheDishInFourBites () {
		ToFinalScreen ();
		// Each tap is one OnMouseDown that takes 0.25 off every Pasta and Item_ sprite: three taps
		// leave Pasta at 0.25, the fourth at 0, and the fifth changes nothing because EatScript
		// stops at four bites.
		Play ("tap Bg", "tap Bg", "tap Bg");
		Assert.Equal (0.25f, Alpha ("Pasta"));
		Play ("tap Bg", "tap Bg");
		foreach (string piece in new string[] { "Pasta", "Pasta2", "Item_1_2", "Item_2_2" }) {
			Assert.Equal (0f, Alpha (piece));
		}
	}

	[Fact]
	public void EscapeLoadsTheLevelBeforeFromEachScene () {
		ToFinalScreen ();
		for (int level = 4; level >= 0; level--) {
			// One frame per Escape is enough, since a pending load runs at the end of the frame in
			// which the key is held.
			Play ("esc");
			Assert.Equal (level, Application.loadedLevel);
		}
	}
}
