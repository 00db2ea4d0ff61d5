using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/jobs.md: each builds the objects that the scene holds, sends the
/// message that the engine sends, and checks what the job changed.
/// </summary>
public class JobTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test. Loading a scene
	/// empties GameObject.scene, so Find cannot see an earlier test's objects. Clearing keyDown
	/// keeps an earlier Escape from reaching ExitLevel.
	/// </summary>
	public JobTests() {
		Application.LoadLevel("test");
		Input.keyDown = KeyCode.None;
	}

	/// <summary>
	/// Debug.Log writes to Console, so swapping Console.Out turns the action's log into the
	/// returned string.
	/// </summary>
	static string Run(Action action) {
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try {
			action();
		}
		finally {
			// The finally block puts the console back even when the action throws; otherwise later
			// tests would keep logging into this writer.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static string[] Lines(string log) {
		// Without RemoveEmptyEntries the trailing newline would give one more empty entry, and an
		// empty log would count as one line.
		return log.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	static void Drain(IEnumerator routine) {
		// Runs a coroutine to its end on the spot; unlike SendMessage, it logs no waits.
		while (routine.MoveNext()) {
		}
	}

	static T Make<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	static string Send(Component script, string message) {
		// SendMessage calls the method on every script of the object, not only on this one.
		return Run(() => script.gameObject.SendMessage(message));
	}

	/// <summary>An object with component T and script TScript, started; returns the component.</summary>
	static T Started<T, TScript>(string name) where T : Component, new() where TScript : Component, new() {
		T component = Make<T>(name);
		component.gameObject.AddComponent<TScript>();
		// Start is sent only after both parts are added, so the script's Start can find the
		// component.
		component.gameObject.SendMessage("Start");
		return component;
	}

	[Fact]
	public void AdLoaderStartsTheServicesAndKeepsAnInterstitialReady() {
		// Clearing the flag first means the check below proves that Start set it.
		AdLoader.IsInterstisialsAdReady = false;
		string log = Send(Make<AdLoader>("AdLoader"), "Start");
		Assert.Contains("Nextpeer: init YOUR_NEXTPEER_GAME_KEY NPRankingDisplayStyleGameSpecific"
			+ " NPNotificationPositionBottom NPRankingDisplayAlignmentRight", log);
		Assert.Contains("GoogleAnalytics: tracking", log);
		Assert.Contains("GoogleMobileAd: test device YOUR_TEST_DEVICE_ID", log);
		Assert.True(AdLoader.IsInterstisialsAdReady);

		bool? readyWhenOpened = null;
		// AdLoader's listener was added first, so it runs first. The loaded event it raises waits
		// in dispatch's queue until every opened listener returns. So this listener sees false,
		// and the flag is true again only once dispatch finishes.
		Action opened = () => readyWhenOpened = AdLoader.IsInterstisialsAdReady;
		GoogleMobileAd.addEventListener("on_interstitial_ad_opened", opened);
		Assert.Contains("interstitial requested", Run(GoogleMobileAd.ShowInterstitialAd));
		Assert.False(readyWhenOpened);
		Assert.True(AdLoader.IsInterstisialsAdReady);
		GoogleMobileAd.removeEventListener("on_interstitial_ad_opened", opened);

		Nextpeer.LaunchDashboard();
		// The loader's tournament handlers load the multiplayer scene on start and the menu on
		// end.
		Assert.Equal("multiplay_score_time", Application.loadedLevelName);
		Nextpeer.EndTournament();
		Assert.Equal("menu", Application.loadedLevelName);

		// The menu's loader starts again: each event still reaches its handler once.
		Send(Make<AdLoader>("AdLoader"), "Start");
		// Assert.Single with a value demands exactly one matching line; a second set of listeners
		// from the restart would log two.
		Assert.Single(Lines(Run(GoogleMobileAd.ShowInterstitialAd)), "GoogleMobileAd: interstitial requested");
		Assert.Single(Lines(Run(Nextpeer.LaunchDashboard)), "Application: loads scene multiplay_score_time");
	}

	[Fact]
	public void AdLoaderRecordsAnAdsInAppRequest() {
		Send(Make<AdLoader>("AdLoader"), "Start");
		// The data reaches the listeners as CEvent.data.
		string log = Run(() => GoogleMobileAd.dispatch("on_in_app_request", "coins_100"));
		Assert.Contains("In App Request for product Id: coins_100 received", log);
		Assert.Equal(GADInAppResolution.RESOLUTION_SUCCESS, GoogleMobileAd.inAppResolution);
	}

	[Fact]
	public void AdsShowsAReadyInterstitialElseRequestsOne() {
		AdLoader.IsInterstisialsAdReady = true;
		Assert.Contains("interstitial shown", Send(Make<Ads>("Ads"), "Start"));
		AdLoader.IsInterstisialsAdReady = false;
		string log = Run(Ads.showInterstitialAd);
		Assert.DoesNotContain("shown", log);
		Assert.Contains("interstitial requested", log);
	}

	/// <summary>One mark a frame: x where an interstitial shows.</summary>
	static string ShownPerFrame(Action frame) {
		string shown = "";
		for (int i = 0; i < 4; i++) {
			// With deltaTime at 0.5, the ad must show on the third frame only, and not again on
			// the fourth.
			shown += Run(frame).Contains("interstitial shown") ? "x" : ".";
		}
		return shown;
	}

	[Fact]
	public void TestTimeShowsOneInterstitialOnceItsTimeHasRun() {
		AdLoader.IsInterstisialsAdReady = true;
		Time.deltaTime = 0.5f;
		testTime.enableAdTime();
		Assert.Equal("..x.", ShownPerFrame(testTime.showAdTime));
		Drain(testTime.enableAdTimeCoroutine());
		Assert.Equal("..x.", ShownPerFrame(() => Drain(testTime.showAdTimeCoroutine())));
		Assert.Contains("interstitial shown", Run(() => Drain(testTime.showDirectAd())));
	}

	[Fact]
	public void EscapeLeavesTheLevelAndForfeitsARunningTournament() {
		Nextpeer.LaunchDashboard();
		Application.LoadLevel("level3");
		ExitLevel exit = Make<ExitLevel>("Exit");
		// When no key is down, Update logs nothing and the tournament keeps running.
		Assert.Empty(Send(exit, "Update"));
		Assert.True(Nextpeer.IsCurrentlyInTournament());

		Input.keyDown = KeyCode.Escape;
		Send(exit, "Update");
		Assert.False(Nextpeer.IsCurrentlyInTournament());
		Assert.Equal("selectLevel", Application.loadedLevelName);
		// keyDown stays Escape, but the forfeit is gone: this time Update only loads the scene.
		Assert.Equal(new[] { "Application: loads scene selectLevel" }, Lines(Send(exit, "Update")));
	}

	static string Click(string button) {
		// Next and Retry work from the current scene's name: level7 gives level8 and level7.
		Application.LoadLevel("level7");
		return Send(Make<GameFinishActions>(button), "OnMouseUpAsButton");
	}

	[Fact]
	public void GameFinishButtonsActByTheirName() {
		Click("NextButton");
		Assert.Equal("level8", Application.loadedLevelName);
		Assert.Contains("opens market://details?id=com.examplestudio.epicbakerychronicle", Click("RateButton"));
		Click("MenuButton");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Contains("loads scene level7", Click("RetryButton"));
	}

	[Fact]
	public void LevelLabelsShowTheLevelNumber() {
		LevelCompleteText.number = 4;
		LevelFailText.number = 4;
		Assert.Equal("Level 4 complete", Started<UILabel, LevelCompleteText>("Complete").text);
		Assert.Equal("Level 4 fail", Started<UILabel, LevelFailText>("Fail").text);
	}

	static string Press(string button, string method) {
		Application.LoadLevel("buttons");
		return Send(Make<LoadLevelButton>(button), method);
	}

	[Fact]
	public void LevelButtonsLoadTheirScenes() {
		for (int i = 1; i <= 10; i++) {
			Press("Button", "loadLevel_" + i);
			Assert.Equal("level" + i, Application.loadedLevelName);
		}
		// Next and Retry on these buttons take the level from LevelCompleteText.number: 4 gives
		// level5 and level4.
		LevelCompleteText.number = 4;
		foreach (var (button, method, scene) in new[] { ("3", "loadLevelByControlName", "level3"),
				("Select", "selectScreen", "selectLevel"), ("Home", "homeScreen", "menu"),
				("Next", "loadNextLevel", "level5"), ("Retry", "retrySameLevel", "level4") }) {
			Press(button, method);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Assert.Contains("opens market://details?id=com.examplestudio.natureelementmatch", Press("Rate", "rateApps"));
		Assert.Equal(new[] { "more" }, Lines(Press("More", "moreApps")));

		// The loader's Start adds the tournament-start handler that loads the multiplayer scene.
		Send(Make<AdLoader>("AdLoader"), "Start");
		Assert.Contains("Nextpeer: dashboard", Press("Multiplay", "multiplayGame"));
		Assert.Equal("multiplay_score_time", Application.loadedLevelName);
	}

	[Fact]
	public void LoadThisLevelForfeitsTheTournamentThenLoadsItsScene() {
		Nextpeer.LaunchDashboard();
		Application.LoadLevel("level3");
		LoadThisLevel button = Make<LoadThisLevel>("Load");
		button.sceneNumber = 4;
		// The forfeit must come before the scene load, which here goes by index.
		Assert.Equal(new[] { "Nextpeer: forfeit", "Application: loads scene #4" }, Lines(Send(button, "OnMouseUpAsButton")));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void BeginTextShowsTheGoalOfTheFirstMatchingPair() {
		// Only the first matching pair sets the text: score with moves wins over the timer. Score
		// with treasure matches no pair, so the text stays null.
		JMFUtils.wc = new WinningConditions { isScoreGame = true, isMaxMovesGame = true, isTimerGame = true };
		Assert.Equal("Slide objects \n to reach to the \n target score", Started<TextMesh, beginText>("Goal").text);
		JMFUtils.wc = new WinningConditions { isTreasureGame = true, isTimerGame = true };
		Assert.Equal("Get trophies to the \n bottom before time \n runs out", Started<TextMesh, beginText>("Goal").text);
		JMFUtils.wc = new WinningConditions { isScoreGame = true, isTreasureGame = true };
		Assert.Null(Started<TextMesh, beginText>("Goal").text);
	}

	/// <summary>The names of the level buttons that stay visible after blockAllLevels starts.</summary>
	static string VisibleAfterBlockAll() {
		Application.LoadLevel("selectLevel");
		// The buttons must exist before the blocker's Start, since Find only sees objects already
		// in the scene.
		GameObject[] buttons = new[] { "2", "3", "4", "25", "Locked - 2", "Locked - 3", "Locked - 4" }
			.Select(name => new GameObject(name)).ToArray();
		Make<blockAllLevels>("Blocker").gameObject.SendMessage("Start");
		return string.Join(", ", buttons.Where(b => b.activeSelf).Select(b => b.name));
	}

	[Fact]
	public void BlockAllLevelsHidesTheLevelsAboveTheSavedOne() {
		PlayerPrefs.SetInt("last_level_completed", 3);
		// With level 3 saved, buttons 2 and 3 stay and 25 and 4 hide, and of the locked marks only
		// "Locked - 4" stays. With no save GetInt returns 0, so every numbered button hides.
		Assert.Equal("2, 3, Locked - 4", VisibleAfterBlockAll());
		PlayerPrefs.DeleteAll();
		Assert.Equal("Locked - 2, Locked - 3, Locked - 4", VisibleAfterBlockAll());
	}

	[Fact]
	public void BlockLevelsLocksItsButton() {
		UISprite sprite = Started<UISprite, blockLevels>("LevelLock_5");
		Assert.Equal("button_circle_locked", sprite.spriteName);
		Assert.False(sprite.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(false, true, false, false, "Moveslbl Movestxt Scorelbl Scoretxt TextImage2")]
	[InlineData(true, false, true, false, "TextImage1 TextImage2")]
	[InlineData(true, false, false, true, "TextImage1 TextImage2")]
	public void HideImagesHidesWhatTheGoalDoesNotUse(bool score, bool treasure, bool getTypes, bool clearShaded, string hidden) {
		// Each row sets one goal and lists the objects whose renderers must end up disabled, in
		// the order they were made.
		JMFUtils.wc = new WinningConditions { isScoreGame = score, isTreasureGame = treasure,
			isGetTypesGame = getTypes, isClearShadedGame = clearShaded };
		Renderer[] renderers = new[] { "Moveslbl", "Movestxt", "Scorelbl", "Scoretxt", "TextImage1", "TextImage2" }
			.Select(name => Make<Renderer>(name)).ToArray();
		Make<hideImages>("Hider").gameObject.SendMessage("Start");
		Assert.Equal(hidden, string.Join(" ", renderers.Where(r => !r.enabled).Select(r => r.gameObject.name)));
	}

	[Fact]
	public void LevelStartRunsTimeAndHidesThePanel() {
		// timeScale starts at 0, as in a paused scene, so the check shows that the button sets it
		// back to 1.
		Time.timeScale = 0;
		GameObject panel = new GameObject("TextPanel");
		Send(Make<levelStart>("OkButton"), "OnMouseUpAsButton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(panel.activeSelf);
	}

	[Fact]
	public void PlaySoundPlaysItsClipThenTheOther() {
		AudioSource source = Make<AudioSource>("Music");
		// The clip's length of 2 is what the coroutine waits before it plays the other clip.
		source.clip = new AudioClip { name = "intro", length = 2 };
		source.gameObject.AddComponent<playSound>().otherClip = new AudioClip { name = "loop" };
		Assert.Equal(new[] { "AudioSource: plays intro", "Engine: waits 2 s", "AudioSource: plays loop" },
			Lines(Send(source, "Start")));
	}

	[Fact]
	public void TitleShowsTheLevelNumberOfTheScene() {
		// The scene name "Level03" must give "LEVEL 3", without the leading zero.
		Application.LoadLevel("Level03");
		Assert.Equal("LEVEL 3", Started<TextMesh, titleLevelName>("Title").text);
	}
}
