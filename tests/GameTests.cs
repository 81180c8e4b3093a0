/*
 * Plays the game through Host with typed commands and checks what the captured console shows. Play
 * runs each command list in a new Host, and the helpers cut the output into one chunk per show,
 * then read texts, active names and positions from it. xUnit makes a new instance per test, so the
 * prefs file is emptied once per test and kept between that test's Play calls: later runs see
 * money and unlocks saved earlier. Console and statics are shared, so tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the host, as a player would, from an empty prefs file.</summary>
public class GameTests {
	/// <summary>
	/// Taps play, lets two frames pass through loading to stage select, then takes the highway into
	/// scene 3 the same way.
	/// </summary>
	static readonly string[] ToRide = { "click oyna", "frames 2", "click otoban", "frames 2" };

	public GameTests()
	{
		File.Delete(PlayerPrefs.file);
		// A new program starts with the scripts' statics at their initial values, all zero.
		foreach (var f in typeof(menu).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Advertisement.outcome = ShowResult.Finished;
		Engine.frameRate = 50;
	}

	/// <summary>Runs the commands in a new host and returns everything it printed.</summary>
	static string Play(params IEnumerable<string>[] commands)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		// Command groups are joined one per line; Console.Error, where script exceptions are
		// logged, is not captured.
		new Host().Run(new StringReader(string.Join("\n", commands.SelectMany(c => c))));
		return output.ToString();
	}

	static string[] Lines(params string[] lines) => lines;
	static IEnumerable<string> Times(int n, string command) => Enumerable.Repeat(command, n);
	/// <summary>
	/// Output before the first show is dropped, so index 0 is the first show.
	/// </summary>
	static string[] Screens(string output) => output.Split("screen ").Skip(1).ToArray();
	static string Last(string output) => Screens(output).Last();
	static string[] On(string screen) => Regex.Match(screen, "on: (.*)").Groups[1].Value.Split(", ");
	static string Prefs() => File.ReadAllText(PlayerPrefs.file);

	static Vector3 Pos(string screen, string name)
	{
		// Anchored at the line start and followed by " at ", so araba1 doesn't match araba12 and
		// Terrain doesn't match Terrain(Clone).
		var m = Regex.Match(screen, "^" + Regex.Escape(name) + @" at \((\S+), (\S+), (\S+)\)", RegexOptions.Multiline);
		float F(int i) => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture);
		return new Vector3(F(1), F(2), F(3));
	}

	static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.001f, expected + 0.001f);

	[Fact]
	public void BikeSelectShowsOneBikeWithItsBarsAndHoldsAtBothEnds()
	{
		// Sol on the first bike holds it. From a2, nine steps right pass a9, so two of them must
		// hold, and one step back gives the eighth bike's bars.
		var s = Screens(Play(Lines("click sol", "show", "click sag", "show"), Times(9, "click sag"), Lines("show", "click sol", "show")));
		Assert.Contains("guc fill 0.2\nmanevra fill 0.15\nfren fill 0.25\n", s[0]);
		Assert.Contains("a1", On(s[0]));
		Assert.Contains("guc fill 0.2\nmanevra fill 0.3\nfren fill 0.4\n", s[1]);
		Assert.Equal(new[] { "a2" }, On(s[1]).Where(n => Regex.IsMatch(n, "^a[1-9]$")));
		Assert.Contains("guc fill 0.9\nmanevra fill 0.8\nfren fill 0.8\n", s[2]);
		Assert.Equal(new[] { "a9" }, On(s[2]).Where(n => Regex.IsMatch(n, "^a[1-9]$")));
		Assert.Contains("guc fill 0.8\nmanevra fill 0.8\nfren fill 0.6\n", s[3]);
	}

	[Fact]
	public void UnlockShopShowsPricesAndLocksAndBuysWithEarnedMoney()
	{
		// Eight steps right show bikes two to nine, each locked with its price, since nothing is
		// bought yet.
		var s = Screens(Play(Enumerable.Range(0, 8).SelectMany(i => Lines("click sag", "show"))));
		Assert.Equal(new[] { "1,000", "2,000", "3,000", "5,000", "7,000", "10,000", "15,000", "20,000" },
			s.Select(x => Regex.Match(x, "parayaz: (.*)").Groups[1].Value));
		Assert.All(s, x => { Assert.Contains("klt", On(x)); Assert.DoesNotContain("oyna", On(x)); });

		// With no money the purchase fails: oyna stays hidden and nothing is saved under a1.
		var output = Play(Lines("click sag", "click satinal", "click oyna", "show"));
		Assert.Contains("no button oyna to tap", output);
		Assert.Contains("para: 0\n", Last(output));
		Assert.DoesNotContain("a1=", Prefs());

		// Five finished videos pay 5 × 200 = 1,000, exactly the price, which leaves 0; the ride
		// then shows the bought a2 instead of a1.
		output = Play(Times(5, "click video"), Lines("click sag", "click satinal", "show", "click oyna", "frames 2", "click col", "frames 2", "show"));
		Assert.Contains("para: 0\n", Screens(output)[0]);
		Assert.Contains("oyna", On(Screens(output)[0]));
		Assert.Contains("a1=1", Prefs());
		Assert.Contains("para=0", Prefs());
		Assert.Contains("a2", On(Last(output)));
		Assert.DoesNotContain("a1", On(Last(output)));
	}

	[Fact]
	public void BackInTheMenuTheFirstStepShowsBikeTwoWithSlotOnesPriceAndLock()
	{
		var output = Play(Times(5, "click video"), Lines("click sag", "click satinal", "click oyna", "frames 2", "click geri", "frames 2", "click sag", "show"));
		var s = Last(output);
		// The text after the first stage-select load must contain the menu's load, so geri went
		// back.
		Assert.Contains("scene 0 anamenu", output.Split("scene 1 mapsecim")[1]);
		Assert.Contains("guc fill 0.2\nmanevra fill 0.3\nfren fill 0.4\n", s);
		Assert.Contains("a2", On(s));
		Assert.Contains("parayaz: 1,000", s);
		Assert.Contains("oyna", On(s));
		Assert.DoesNotContain("klt", On(s));
	}

	[Fact]
	public void RewardedVideoPaysOnlyWhenFinished()
	{
		// A finished video pays 200 and saves it. Later runs start from that 200, so a skipped or
		// failed video must leave it unchanged.
		Assert.Contains("para: 200\n", Last(Play(Lines("click video", "show"))));
		Assert.Contains("para=200", Prefs());
		foreach (var outcome in new[] { ShowResult.Skipped, ShowResult.Failed }) {
			Advertisement.outcome = outcome;
			Assert.Contains("para: 200\n", Last(Play(Lines("click video", "show"))));
		}
	}

	[Theory]
	[InlineData("col", "scene 2 DemoScene")]
	[InlineData("otoban", "scene 3 otoban")]
	[InlineData("sehir", "scene 4 Scene 2")]
	[InlineData("geri", "scene 0 anamenu")]
	public void StageButtonsLoadTheirSceneThroughLoading(string button, string scene)
	{
		var output = Play(Lines("click oyna", "frames 2", "click " + button, "frames 2"));
		Assert.Contains("scene 5 loadingg\nscene 1 mapsecim\nscene 5 loadingg\n" + scene + "\n", output);
	}

	[Fact]
	public void StageScreenLanguageFollowsHediyeAndItsButtons()
	{
		// durum 1 starts in Turkish and ing switches live; durum 2 starts in English and tr
		// switches back.
		var s = Screens(Play(Lines("hediye durum 1", "click oyna", "frames 2", "show", "click ing", "show")));
		Assert.Contains("mekan: MEKAN\ncoll: COL\notobann: OTOBAN\nsehirr: SEHIR\n", s[0]);
		Assert.Contains("mekan: STAGE\ncoll: DESERT\notobann: HIGHWAY\nsehirr: CITY\n", s[1]);
		s = Screens(Play(Lines("hediye durum 2", "click oyna", "frames 2", "show", "click tr", "show")));
		Assert.Contains("mekan: STAGE\n", s[0]);
		Assert.Contains("mekan: MEKAN\n", s[1]);
	}

	[Fact]
	public void ThrottleMovesAndCountsTimeReleaseStopsBrakeReverses()
	{
		// The bike doesn't move in the touch's own frame, so 61 frames give 60 steps of 1. After
		// release it moves one step more, and 11 frames of braking take it back 10.
		var s = Screens(Play(ToRide, Lines("touch gaz began", "frames 61", "show", "touch gaz ended", "frames 60", "show", "touch fren began", "frames 11", "show")));
		Near(60, Pos(s[0], "motor").z);
		Assert.Contains("zaman: 1\n", s[0]);
		Near(61, Pos(s[1], "motor").z);
		Assert.Contains("zaman: 1\n", s[1]);
		Near(51, Pos(s[2], "motor").z);
		Assert.Contains("sagok", On(s[2]));

		// At 60 frames a second every sixth frame runs no physics step; the touch lands on one.
		Engine.frameRate = 60;
		// Frames 13 to 73 hold floor(50·73/60) − floor(50·12/60) = 60 − 10 = 50 steps. Frame 13,
		// the touch's frame, has none, so all 50 move the bike.
		Near(50, Pos(Last(Play(ToRide, Lines("frames 5", "touch gaz began", "frames 61", "show"))), "motor").z);
	}

	[Fact]
	public void TiltSteersOnlyInTiltModeByTheHighestThresholdPassed()
	{
		float Steer(params string[] setup)
		{
			// Setup comes before ToRide, since hediye and tilt outlast scene loads; the result is
			// the mean sideways move per frame over ten frames.
			var s = Screens(Play(setup, ToRide, Lines("frames 1", "show", "frames 10", "show")));
			return (Pos(s[1], "motor").x - Pos(s[0], "motor").x) / 10;
		}
		// A tilt of 0.1 gives 0.15 a step and −0.2 gives −0.3; 0.02 passes no threshold, and
		// button mode ignores tilt.
		Near(0.15f, Steer("hediye kontrol 1", "tilt 0.1"));
		Near(-0.3f, Steer("hediye kontrol 1", "tilt -0.2"));
		Near(0, Steer("hediye kontrol 1", "tilt 0.02"));
		Near(0, Steer("hediye kontrol 0", "tilt 0.2"));
		Assert.DoesNotContain("sagok", On(Last(Play(Lines("hediye kontrol 1"), ToRide, Lines("show")))));
	}

	[Fact]
	public void NosSwitchesTheAttackFlag()
	{
		var s = Screens(Play(ToRide, Lines("click nos", "show", "click nos", "show", "click nos", "show")));
		// The first tap leaves the flag False; each later tap flips it.
		Assert.Contains("anim attack False", s[0]);
		Assert.Contains("anim attack True", s[1]);
		Assert.Contains("anim attack False", s[2]);
	}

	[Fact]
	public void TrafficMovesByItsBandStep()
	{
		// Each car moves 0.05 a frame (the truck -0.05) except in its fast band, given as band:step.
		var fast = "araba1 3:.3,araba2 2:.25,araba3 1:.2,araba4 3:.3,araba6 2:.25,araba7 0:.15,araba8 0:.15,araba9 0:.15,araba10 0:.15,"
			+ "araba12 2:.25,araba13 3:.3,araba14 3:.3,araba15 3:.3,araba16 1:.2,araba17 1:.2,araba18 1:.2,araba19 0:.15,araba20 1:.2,"
			+ "araba21 1:.2,araba22Pikap 2:.25,araba23Kamyon 2:-.25,araba24Otobus 3:.3";
		// yolclon.say wraps to 0 on the 17th road segment, when every car is on; then 4, 9 and 13 start the bands.
		var s = Screens(Play(ToRide, new[] { 17, 4, 5, 4 }.SelectMany(n => Times(n, "enter yolekle").Concat(Lines("show", "frames 10", "show")))));
		for (int band = 0; band < 4; band++) {
			foreach (var car in fast.Split(',').Select(c => c.Split(' ', ':'))) {
				float step = car[1] == band.ToString() ? float.Parse(car[2], CultureInfo.InvariantCulture) : car[0] == "araba23Kamyon" ? -0.05f : 0.05f;
				// Shows 2·band and 2·band+1 are ten frames apart, so in band 3 araba1 moves 3 and
				// araba7 moves 0.5.
				Near(step * 10, Pos(s[2 * band + 1], car[0]).z - Pos(s[2 * band], car[0]).z);
			}
		}
	}

	[Fact]
	public void RoadGrowsAndTurnsOnTrafficAndSwapsTheHighwaySigns()
	{
		var s = Screens(Play(ToRide, Lines("enter yolekle", "show", "enter yolekle", "show"), Times(2, "enter yolekle"),
			Lines("show", "enter yolekle", "frames 1", "show", "enter yolekle", "show", "enter yoldegil", "show"), Times(7, "enter yolekle"), Lines("show")));
		// Each new road piece lands 200 further on. The first clone sits at z 200; once it is
		// gone, the sixth clone, copied from clone after clone, sits at 1200.
		Near(200, Pos(s[0], "Terrain(Clone)").z);
		// Sign a2 replaces a1 after the second enter and a1 returns after the fifth; araba20
		// replaces araba18 by the fourth, and araba21 is on after thirteen.
		Assert.Contains("mapotoban a2", On(s[1]));
		Assert.DoesNotContain("mapotoban a1", On(s[1]));
		Assert.Contains("araba20", On(s[2]));
		Assert.DoesNotContain("araba18", On(s[2]));
		Assert.Contains("mapotoban a1", On(s[3]));
		Assert.DoesNotContain("Terrain(Clone)", On(s[4]));
		Near(1200, Pos(s[4], "Terrain" + string.Concat(Times(6, "(Clone)"))).z);
		Assert.Equal(On(s[4]).Count(n => n.StartsWith("Terrain")), On(s[5]).Count(n => n.StartsWith("Terrain")));
		Assert.Contains("araba21", On(s[6]));
	}

	[Fact]
	public void ClosePassesPayCrashesEndTheRunAndTextsFollowTheBike()
	{
		// The two passes pay 10 together. Hitting the tree keeps the ride going, while hitting
		// araba3 ends it on the score screen.
		var output = Play(ToRide, Lines("touch gaz began", "frames 251", "pass araba", "pass araba7", "hit agac", "show", "hit araba3", "frames 2", "show"));
		var s = Screens(output);
		Assert.Contains("para: 10\n", s[0]);
		Assert.Contains("puan", On(s[0]));
		Assert.Contains("yol: 2\n", s[0]);
		Assert.Contains("zaman: 4\n", s[0]);
		Assert.Matches(@"teker on at .* turned [1-9]", s[0]);
		Assert.StartsWith("otoban", s[0]);
		Assert.StartsWith("score", s[1]);
	}

	[Fact]
	public void PauseStopsTheRideAndItsButtonsResumeRestartOrLeave()
	{
		var s = Screens(Play(ToRide, Lines("touch gaz began", "frames 2", "click durdur", "show", "frames 100", "show", "click devam", "frames 10", "show")));
		Assert.Contains("dvm", On(s[0]));
		Assert.Contains("banner shown", s[0]);
		Assert.Contains("volume 0", s[0]);
		// While paused, 100 frames move neither the cars nor the clock.
		Assert.Equal(Pos(s[0], "araba1"), Pos(s[1], "araba1"));
		Assert.Equal(Regex.Match(s[0], "zaman: .*").Value, Regex.Match(s[1], "zaman: .*").Value);
		Assert.DoesNotContain("dvm", On(s[2]));
		Assert.Contains("banner hidden", s[2]);
		Assert.Contains("volume 1", s[2]);
		Assert.True(Pos(s[2], "araba1").z > Pos(s[1], "araba1").z);

		// restart goes through loading, so it needs one more frame; anamenu's load happens at the
		// end of its own tap's frame.
		Assert.EndsWith("scene 5 loadingg\nscene 3 otoban\n", Play(ToRide, Lines("click durdur", "click restart", "frames 1")));
		Assert.EndsWith("scene 6 score\n", Play(ToRide, Lines("click durdur", "click anamenu")));
		Assert.Contains("no button restart to tap", Play(ToRide, Lines("click restart")));
	}

	[Fact]
	public void ScoreAddsTheRunToSavedMoneyAndLeadsOn()
	{
		var output = Play(Lines("click video"), ToRide, Lines("touch gaz began", "frames 121", "pass araba", "hit araba3", "frames 1", "show", "click menuu", "frames 1", "show"));
		var s = Screens(output);
		// The total 24 is 12 + 10 + 2, and saved money becomes 200 + 24 = 224.
		Assert.Contains("yol: 12\nmakas: 10\nzaman: 2\ntoplam: 24\n", s[0]);
		Assert.Contains("interstitial shown", s[0]);
		Assert.Contains("para=224", Prefs());
		Assert.Contains("para: 224\n", s[1]);
		Assert.EndsWith("scene 5 loadingg\nscene 3 otoban\n", Play(ToRide, Lines("hit araba1", "frames 1", "click restart", "frames 1")));
	}

	[Fact]
	public void BannerShowsInMenusAndHidesInRides()
	{
		var s = Screens(Play(Lines("show", "click oyna", "frames 2", "show", "click sehir", "frames 2", "show", "hit araba2", "frames 1", "show")));
		// The banner is on in the menu and stage select, hidden while riding the city, and back on
		// the score screen.
		Assert.Equal(new[] { true, true, false, true }, s.Select(x => x.Contains("banner shown")));
	}

	[Fact]
	public void CameraKeyCyclesAndReloadKeyReloads()
	{
		var s = Screens(Play(ToRide, Lines("show", "key C", "frames 1", "show", "key C", "frames 1", "show")));
		// C cycles through the two cameras and back; R reloads the current scene, which prints its
		// scene line again.
		Assert.Equal(new[] { "Camera 1", "Camera 2", "Camera 1" }, s.Select(x => Regex.Match(x, "camera (.*)").Groups[1].Value));
		Assert.EndsWith("scene 3 otoban\nscene 3 otoban\n", Play(ToRide, Lines("key R", "frames 1")));
	}

	[Fact]
	public void KapatEndsTheProgram()
	{
		// The quit stops the input, so show is never read.
		Assert.DoesNotContain("screen", Play(Lines("click kapat", "show")));
	}
}
