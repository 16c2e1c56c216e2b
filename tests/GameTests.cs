/*
 * Plays the game end to end through Host.Command and checks the screen text it returns, along with
 * the console log and the save file. Each test gets a fresh game: the constructor captures Console
 * output, points persistentDataPath at a new temporary folder, zeroes save.bestsc and calls
 * Host.Start, and Dispose deletes that folder. Begin and Die chain the common steps of starting a
 * run and losing it, and Numbers reads the values of one screen row.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game, played from the start through its scenes and the stand-in's loop.
/// </summary>
public class GameTests : IDisposable {
	/// <summary>
	/// Gets everything written to Console, including Debug.Log output and Host's unknown-command
	/// lines, so tests can check for printed words or any logged "Exception".
	/// </summary>
	readonly StringWriter log = new StringWriter();

	public GameTests() {
		Console.SetOut(log);
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		// bestsc is static, so a best from an earlier test would otherwise survive into this one.
		save.bestsc = 0;
		Host.Start();
	}

	public void Dispose() {
		Directory.Delete(Application.persistentDataPath, true);
	}

	static string Do(params string[] commands) {
		string screen = null;
		foreach (string command in commands) {
			screen = Host.Command(command);
		}
		return screen;
	}

	// From home into a run, then S seconds of it.
	static string Begin(float seconds) {
		// 0.75 s is the time from the click until scene 1 loads, as
		// StartRunResetsAndFadesThenLoadsPlay times it: 0.5 + 0.15 + 0.1.
		return Do("click start", "wait 0.75", "wait " + seconds);
	}

	// The last life lost, then frames until the result scene loads.
	static string Die() {
		// Five hits take lives from 5 to 0; each "wait 0.01" then rounds to one frame (0.6 of a
		// 1/60 s frame), so the loop stops on the first screen of scene 2.
		string screen = Do("hit", "hit", "hit", "hit", "hit");
		while (!screen.StartsWith("scene 2")) {
			screen = Do("wait 0.01");
		}
		return screen;
	}

	static float[] Numbers(string screen, string label) {
		// First throws if no row has the label.
		string line = screen.Split('\n').First(l => l.StartsWith(label + ": "));
		// Keeps only the words that parse as numbers: "character: wait 1.02 random 3" gives 1.02
		// and 3.
		return line.Substring(label.Length + 2).Split(' ').Select(w => float.TryParse(w, out float n) ? n : float.NaN).Where(n => !float.IsNaN(n)).ToArray();
	}

	static string File_ { get { return Path.Combine(Application.persistentDataPath, "playerInfo.dat"); } }

	[Fact]
	public void StartRunResetsAndFadesThenLoadsPlay() {
		timer.elapsed = 9;
		cal_scr_gg.scr = 2;
		Do("click start");
		Assert.Equal(0, timer.elapsed);
		Assert.Equal(5, cal_scr_gg.scr);
		string screen = Do("wait 0.5");
		Assert.Contains("cover: 1.00\nmusic: 0.00", screen);
		Assert.StartsWith("scene 0", Do("wait 0.15"));
		Assert.StartsWith("scene 1", Do("wait 0.1"));
	}

	[Fact]
	public void RunClockCountsFromPlayStart() {
		Do("click start", "wait 0.5");
		timer.elapsed = 100;
		// The 100 set during the fade is gone once play starts: 61.5 s of play give elapsed about
		// 61.5, minute 1 and second 1.
		Do("wait 0.25", "wait 61.5");
		Assert.InRange(timer.elapsed, 61.5f, 61.6f);
		Assert.Equal(1, timer.min);
		Assert.Equal(1, timer.sec);
	}

	[Fact]
	public void ClockShowsMinutesTensAndUnits() {
		Assert.Contains("clock: 0:00", Begin(0));
		Assert.Contains("clock: 0:12", Do("wait 12.3"));
	}

	[Fact]
	public void TouchesTiltThePaddlesAndLightTheirGlows() {
		float[] glows = Numbers(Begin(0), "glows");
		string screen = Do("touch 600", "wait 0.1");
		// x 600 tilts only the first paddle to 30 and x 100 the second to -30; 0.1 s (6 frames)
		// raise the first glow by about 0.06, and 0.1 s after release it has dropped by about
		// 0.012.
		Assert.Contains("paddles: 30.00 0.00", screen);
		Assert.Equal(glows[0] + 0.06f, Numbers(screen, "glows")[0], 0.011f);
		Assert.Contains("paddles: 30.00 -30.00", Do("touch 100", "wait 0.1"));
		screen = Do("release", "wait 0.1");
		Assert.Contains("paddles: 0.00 0.00", screen);
		Assert.Equal(glows[0] + 0.06f - 0.012f, Numbers(screen, "glows")[0], 0.011f);
	}

	[Fact]
	public void PaddleHeldPastItsLimitDropsBack() {
		Begin(0);
		string screen = Do("touch 600", "wait 5");
		Assert.InRange(Numbers(screen, "paddles")[0], 0, 5);
		Assert.InRange(Numbers(screen, "glows")[0], 1.78f, 1.82f);
	}

	[Fact]
	public void EachBallInTheBottomCostsALife() {
		Assert.Contains("lives: 5", Begin(0.1f));
		Assert.Contains("lives: 4", Do("hit", "wait 0.05"));
		Assert.Contains("ball\nok\n", log.ToString());
	}

	[Fact]
	public void LastLifeEndsTheRunAndKeepsTheBest() {
		Begin(2);
		// The cover passes 0.5 within 0.5 s, yet scene 2 loads only between 0.65 and 0.75 s after
		// the last hit.
		string screen = Do("hit", "hit", "hit", "hit", "hit", "wait 0.5");
		Assert.Contains("lives: 0", screen);
		Assert.True(Numbers(screen, "cover")[0] > 0.5f);
		Assert.StartsWith("scene 1", Do("wait 0.15"));
		Assert.StartsWith("scene 2", Do("wait 0.1"));
		Assert.Equal(cal_scr_gg.now, save.bestsc);
		Assert.InRange(save.bestsc, 2, 3);
	}

	[Fact]
	public void FourthAttackEndsTheRun() {
		Begin(1);
		Assert.Contains("lives: 5", Do("attack", "attack", "attack", "wait 1"));
		Assert.Contains("lives: 0", Do("attack", "wait 0.05"));
		Assert.StartsWith("scene 2", Do("wait 0.8"));
		Assert.True(save.bestsc > 1);
	}

	[Fact]
	public void WaitingCharacterPicksRandomIdle() {
		Begin(0);
		// Samples the character row's last number, the "random" integer, once per frame for 60
		// frames; each of 1, 2 and 3 must show up.
		int[] picks = Enumerable.Range(0, 60).Select(i => (int)Numbers(Do("wait 0.01"), "character").Last()).ToArray();
		Assert.Equal(new[] { 1, 2, 3 }, picks.Distinct().OrderBy(n => n));
	}

	[Fact]
	public void LeftButtonRestartsTheAnimation() {
		Assert.Contains("character: wait 1.", Begin(1));
		Assert.Contains("character: wait 0.00", Do("click left"));
		Assert.Contains("left\n", log.ToString());
	}

	[Fact]
	public void BestIsKeptAcrossRunsOfTheProgram() {
		Begin(3);
		Die();
		Assert.Matches("^\\{\"bestsc\":3\\.[0-9]+\\}$", File.ReadAllText(File_));
		// Zeroing bestsc and calling Start again acts as a new run of the program, so the best of
		// 0:03 after a 1 s run can only come from the file.
		save.bestsc = 0;
		Host.Start();
		Begin(1);
		Die();
		string screen = Do("wait 2");
		Assert.Contains("best: 0:03", screen);
		Assert.Contains("run: 0:01", screen);
		Assert.Matches("^\\{\"bestsc\":3\\.[0-9]+\\}$", File.ReadAllText(File_));
	}

	[Theory]
	[InlineData(null)]
	[InlineData("{not json")]
	public void MissingOrUnparseableSaveLeavesTheBest(string text) {
		save.bestsc = 50;
		if (text != null) {
			File.WriteAllText(File_, text);
		}
		Begin(1);
		Die();
		Assert.Contains("best: 0:50", Do("wait 2"));
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void ResultRevealsInTurn() {
		Begin(1);
		Die();
		string screen = Do("wait 0.5");
		Assert.InRange(Numbers(screen, "cover")[0], 0.45f, 0.55f);
		// Half a second into the result scene the cover is half faded and the panels are still at
		// zero alpha.
		Assert.Contains("b: 0.00\nsc1: 0.00\nsc: 0.00\nagain: 0.00", screen);
		screen = Do("wait 0.75");
		Assert.InRange(Numbers(screen, "sc1")[0], 0.3f, 0.6f);
		Assert.Contains("sc: 0.00", screen);
		screen = Do("wait 0.6");
		Assert.Contains("cover: 0.00\nb: 1.00\nsc1: 1.00\nsc: 1.00\nagain: 0.00", screen);
		Assert.Contains("active: bs False ss False", screen);
		Assert.Contains("active: bs True ss True", Do("wait 0.1"));
		Assert.Contains("again: 1.00", Do("wait 0.5"));
	}

	[Fact]
	public void ResultShowsThisRunAndTheBest() {
		Begin(13.3f);
		Die();
		string screen = Do("wait 2");
		Assert.Contains("best: 0:14", screen);
		Assert.Contains("run: 0:14", screen);
	}

	[Fact]
	public void RunPastAMinuteShowsItsMinutes() {
		Assert.Contains("clock: 1:05", Begin(65));
		Die();
		string screen = Do("wait 2");
		Assert.Contains("best: 1:05", screen);
		Assert.Contains("run: 1:05", screen);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void ExitGoesHome() {
		Begin(1);
		Die();
		Assert.StartsWith("scene 0", Do("wait 2", "click exit", "wait 0.01"));
	}

	[Fact]
	public void RetryStartsANewRun() {
		Begin(1);
		Die();
		// scr is zeroed so the next assertion proves that "click again" itself sets it back to 5,
		// and bumps playtime to 1 at once.
		cal_scr_gg.scr = 0;
		string screen = Do("wait 2", "click again");
		Assert.Equal(5, cal_scr_gg.scr);
		Assert.Contains("playtime: 1", screen);
		screen = Do("wait 0.75");
		Assert.StartsWith("scene 1", screen);
		Assert.Contains("clock: 0:00", screen);
		Assert.Contains("lives: 5", screen);
	}
}
