using System;
using System.IO;
using System.Linq;
using Xunit;

// One class, so the tests run one after another: the engine stand-in is static.
// Each test opens a scene with the host's set-up, runs its commands and reads the printed lines.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this buffer holds only the lines of the
	/// running test.
	/// </summary>
	readonly StringWriter output = new();

	void Play(string scene, params string[] commands)
	{
		// The output is redirected before Open, so the "[0.00] scene ..." line that Open prints is
		// captured.
		Console.SetOut(output);
		Program.Open(scene);
		Run(commands);
	}

	void Run(params string[] commands) => Array.ForEach(commands, Program.Command);

	/// <summary>
	/// Lines are matched by substring and keep their printed order, so a part like "] play hidden"
	/// uses the bracket to match only messages that begin with that name.
	/// </summary>
	string[] Lines(string part) => output.ToString().Split('\n').Where(line => line.Contains(part)).ToArray();

	[Fact]
	public void SplashOpensTheMenuAtThreeSeconds()
	{
		// 3.1 s rounds to 155 frames, which reaches 3.08, a few frames past the expected load at
		// 3.00.
		Play("Splash", "wait 3.1");
		Assert.Equal(new[] { "[0.00] scene Splash", "[3.00] scene Test_menu" }, Lines("scene"));
	}

	[Fact]
	public void IntroShowsTheMenuAndTheInterstitialAtSixSeconds()
	{
		Play("Test_menu", "wait 6.1");
		Assert.Equal(new[] { "[0.00] logo_pd shown", "[2.00] present shown", "[3.00] game_name shown" }, Lines("shown").Take(3));
		Assert.Contains("[6.00] logo_pd hidden", Lines("hidden"));
		Assert.Contains("[6.00] play shown", Lines("shown"));
		Assert.Equal(new[] { "[6.00] interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown" }, Lines("interstitial"));
	}

	[Fact]
	public void PlayShowsWaitAndLoadsS0OnceAfterThreeSeconds()
	{
		Play("Test_menu", "wait 6.1", "click play", "click play", "wait 3.1");
		Assert.Equal(new[] { "[6.10] play hidden", "[6.10] exit hidden" }, Lines("] play hidden").Concat(Lines("] exit hidden")));
		Assert.Contains("[6.10] wait shown", Lines("shown"));
		Assert.Equal(new[] { "[9.10] Loading progress: 0%", "[9.12] Loading progress: 50%", "[9.14] Loading progress: 100%", "[9.14] scene s0" },
			Lines("] Loading").Concat(Lines("scene s0")));
	}

	[Fact]
	public void LoadButtonShowsLoadingAndLoadsS0()
	{
		Play("Test_menu", "click load", "wait 3.1");
		Assert.Equal(new[] { "[0.00] loadingText text: Loading..." }, Lines("text:"));
		Assert.Equal(new[] { "[3.04] scene s0" }, Lines("scene s0"));
	}

	[Fact]
	public void ExitShowsTheInterstitialThenQuits()
	{
		// One frame runs every Start before the click and sets the time to 0.02.
		Play("Test_menu", "wait 0.02", "click exit");
		Assert.True(UnityEngine.Engine.Quit);
		Assert.Equal(new[] { "[0.02] interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", "[0.02] Quit" }, Lines("[0.02]"));
	}

	[Fact]
	public void LoadingSceneOpensTest1AfterThreeSeconds()
	{
		Play("s0", "wait 3.1");
		Assert.Equal(new[] { "[3.04] scene Test1" }, Lines("scene Test1"));
	}

	[Fact]
	public void StartButtonOpensTest1()
	{
		Play("Test_menu", "click start", "wait 0.02");
		Assert.Equal(new[] { "[0.00] scene Test1" }, Lines("scene Test1"));
	}

	[Fact]
	public void PlayerLeadsThroughTheLevelsAndACrateDoesNot()
	{
		Play("Test1", "enter Crate", "wait 1");
		Run("enter Player", "wait 0.1", "enter Player", "wait 0.1", "enter Player", "wait 0.1");
		Assert.Equal(new[] { "[0.00] scene Test1", "[1.04] scene s1", "[1.14] scene s2", "[1.24] scene Test_menu" }, Lines("scene"));
		Assert.Equal(new[] { "[1.00] wait shown", "[1.10] wait shown" }, Lines("wait shown"));
	}

	[Fact]
	public void RifleShootsATargetInRangeAtItsRateAndNothingElse()
	{
		// The rifle's ray runs along z and spheres have radius 0.5, so the Target is met at 11.5,
		// then at 4.5. A Wall moved to 3 is met at 2.5, nearer than the Target, so the raycast
		// reports the Wall.
		Play("Test1", "move Target 12", "wait 0.1", "move Target 5", "wait 0.02");
		Assert.True(TriggerBot.isFiring);
		Run("wait 0.28", "move Wall 3", "wait 1");
		Assert.False(TriggerBot.isFiring);
		Assert.Equal(new[]
		{
			"[0.10] shot(Clone) at (0, 0, 0)", "[0.10] muzzFlash(Clone) at (0, 0, 0)",
			"[0.36] shot(Clone) at (0, 0, 0)", "[0.36] muzzFlash(Clone) at (0, 0, 0)",
		}, Lines("(Clone)"));
	}

	[Fact]
	public void BannerIsShownAtTheTopOnce()
	{
		Play("Test1", "wait 0.1");
		// BannerView.Show prints only on its first call while the banner is loaded.
		Assert.Equal(new[] { "[0.00] banner YOUR_BANNER_AD_UNIT_ID shown at Top" }, Lines("banner"));
	}
}
