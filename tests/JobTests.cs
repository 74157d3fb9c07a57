using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of the two scenes, through the example's scenes and the real scripts. The engine's state
// is static, so the tests run one at a time, each from a clean preferences file.
public class JobTests {
	StringWriter output = new StringWriter();

	public JobTests() {
		// With no file, every key reads as "" or 0, so each test starts as a first run: Sound is
		// unset and Level is 0.
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
	}

	/// <summary>
	/// Program.Open builds the scene in its first frame, and Start runs in the next. The two
	/// seconds are 128 frames of 1/64 s, which lets the opening tweens finish.
	/// </summary>
	static void Open(string scene) {
		Program.Open(scene);
		Program.Wait(2f);
	}

	// Active objects only: a hidden padlock is not found.
	static GUITexture Gui(string name) {
		return UnityEngine.Object.FindObjectsOfType<GUITexture>().FirstOrDefault(g => g.gameObject.name == name);
	}

	static Vector3 Position(string name) {
		return Gui(name).transform.position;
	}

	/// <summary>
	/// Presses down in one frame and releases in the next. Because Gui skips inactive objects,
	/// pressing a hidden texture throws a NullReferenceException.
	/// </summary>
	static void Press(string name, float wait = 0f) {
		Rect r = Gui(name).GetScreenRect();
		Program.Click(r.x + r.width / 2, r.y + r.height / 2);
		Program.Wait(wait);
	}

	[Fact]
	public void OpeningTheMenuAsksForAdsTurnsSoundOnOnTheFirstRunAndSlidesTheMenuIn() {
		Open("Menu");
		Assert.Contains("Ads: popup ad for MENU", output.ToString());
		Assert.Contains("Ads: ad for MENU", output.ToString());
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("SoundP"));
		Assert.Equal(1f, AudioListener.volume);
		// Sizes are scaled from the 1366-wide layout: 278/1366 of 1920 is about 390.7, which is
		// compared to three decimal places.
		Assert.Equal(1920 * (278 / 1366f), Gui("playGui").pixelInset.width, 3);
		// Exact equality holds because a tween's last frame sets the target value itself, not an
		// eased one.
		Assert.Equal(0.19f, Position("playGui").x);
		Assert.Equal(0.05f, Position("storeGui").y);
		Assert.Equal(0.25f, Gui("bgGui").color.a);
	}

	[Fact]
	public void PlayLoadsTheLevelSelection() {
		Open("Menu");
		Press("playGui");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsSlidesTheMenuOutAndThePageIn() {
		Open("Menu");
		// One second in, the board has not yet left -5. Two more seconds bring every element to
		// its place.
		Press("settGui", 1f);
		Assert.Equal(-5f, Position("levelBoardGui").x);
		Program.Wait(2f);
		Assert.Equal(-0.3f, Position("playGui").x);
		Assert.Equal(0.16f, Position("levelBoardGui").x);
		Assert.Equal(0.296f, Position("settCTGui").x);
		Assert.Equal(0.797f, Position("closeGui").x);
		Assert.Equal(0.12f, Position("soundP").y);
		Assert.Equal(0.12f, Position("moreGUi").y);
	}

	[Fact]
	public void TheSoundToggleFlipsTheSavedChoiceTheVolumeAndItsTextureAndTheNextMenuAppliesIt() {
		Open("Menu");
		Press("settGui", 3f);
		Press("soundP");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0f, AudioListener.volume);
		// Build gives each field its own placeholder texture, so sharing one reference shows which
		// field's texture was copied.
		Assert.Same(Gui("soundOffGui").texture, Gui("soundP").texture);
		Press("soundP");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Same(Gui("onGUi").texture, Gui("soundP").texture);
		// This third press leaves Sound Off. Reopening rebuilds the Menu, which must read the
		// saved choice.
		Press("soundP");
		Open("Menu");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(Gui("soundOffGui").texture, Gui("soundP").texture);
	}

	[Fact]
	public void CloseTakesTheSettingsPageOutAndTheMenuBackIn() {
		Open("Menu");
		Press("settGui", 3f);
		Press("closeGui", 3f);
		Assert.Equal(-5f, Position("levelBoardGui").x);
		Assert.Equal(-1f, Position("soundP").y);
		Assert.Equal(0.19f, Position("playGui").x);
	}

	[Fact]
	public void TheStoreShowsABuyButtonOnlyForWhatIsNotBoughtAndHomeGoesBack() {
		Open("Menu");
		Press("storeGui", 3f);
		Assert.Equal(-0.3f, Position("playGui").x);
		Assert.Equal(0.16f, Position("storeBoard").x);
		Assert.Equal(0.32f, Position("buy1Gui").x);
		Assert.Equal(0.6f, Position("buy2Gui").x);
		Press("homeStore", 3f);
		Assert.Equal(-5f, Position("storeBoard").x);
		Assert.Equal(-2f, Position("buy1Gui").x);
		Assert.Equal(0.19f, Position("playGui").x);

		// Marks the ads and the level unlock as bought, so the store should hide both buy buttons.
		PlayerPrefs.SetInt("AdsBuy", 1);
		PlayerPrefs.SetString("LockLevel20", "true");
		Open("Menu");
		Press("storeGui", 3f);
		Assert.Equal(1, PlayerPrefs.GetInt("unlockLeveled"));
		Assert.Equal(0.16f, Position("storeBoard").x);
		Assert.Equal(-2f, Position("buy1Gui").x);
		Assert.Equal(2f, Position("buy2Gui").x);
	}

	[Fact]
	public void MoreGamesOnTheMenuAndTheSettingsPageAsksTheAdsManager() {
		Open("Menu");
		Press("mgGui");
		// Counting the lines proves that one click asked the ads manager exactly once.
		Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("Ads: more games"));
		Press("settGui", 3f);
		Press("moreGUi");
		Assert.Equal(2, output.ToString().Split('\n').Count(l => l.StartsWith("Ads: more games")));
	}

	[Fact]
	public void AButtonDarkensWhilePressedPlaysTheClickAndGetsItsTintBackOnRelease() {
		Open("Menu");
		Rect r = Gui("acheGui").GetScreenRect();
		// Presses by hand so the colour can be read between the down frame and the up frame. One
		// pixel in from the corner is inside, since Rect.Contains includes its left and bottom
		// edges.
		Input.mousePosition = new Vector3(r.x + 1, r.y + 1);
		Input.buttonDown = true;
		Application.RunFrame();
		Input.buttonDown = false;
		Assert.Equal(new Color(0.15f, 0.15f, 0.15f, 0.416f), Gui("acheGui").color);
		Assert.Contains("Sound BUTTONSEL at volume 1", output.ToString());
		Assert.Contains("LeadBoard", output.ToString());
		Input.buttonUp = true;
		Application.RunFrame();
		Input.buttonUp = false;
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), Gui("acheGui").color);
	}

	[Fact]
	public void TheLevelSelectionOpensOnLevelsOneAndTwoWithOnlyLevelTwoLocked() {
		Open("LevelSelection");
		Assert.Equal(0.294f, Position("titleSLevel").x);
		Assert.Equal(0.16f, Position("boardGui").x);
		Assert.Equal(0.12f, Position("leftarrow").x);
		Assert.Equal(0.815f, Position("rightarrow").x);
		Assert.Equal(0.12f, Position("homeGui").y);
		Assert.Equal(0.12f, Position("moregameGUi").y);
		Assert.Equal(1920 * (328 / 1366f), Gui("l1gui").pixelInset.width, 3);
		Assert.Equal(0.5f, Gui("l1gui").color.a);
		Assert.Equal(0.5f, Gui("l2gui").color.a);
		// Program.Open builds this scene with l3gui to l20gui at alpha 0, so only levels 1 and 2
		// show.
		Assert.Equal(0f, Gui("l3gui").color.a);
		// The padlock over level 1 is inactive, so Gui finds nothing.
		Assert.Null(Gui("lockGui1"));
		Assert.NotNull(Gui("lockGui2"));

		PlayerPrefs.SetString("LockLevel2", "true");
		Open("LevelSelection");
		Assert.Null(Gui("lockGui2"));
	}

	[Fact]
	public void TheRightArrowShowsTheNextPairWithItsPadlocksAndStopsAtPageTen() {
		// Unlocks level 4 only. On page two, the padlock over level 3 shows and the one over level
		// 4 does not.
		PlayerPrefs.SetString("LockLevel4", "true");
		Open("LevelSelection");
		Press("rightarrow", 1f);
		Assert.Equal(0f, Gui("l1gui").color.a);
		Assert.Equal(0.5f, Gui("l3gui").color.a);
		Assert.Equal(0.5f, Gui("l4gui").color.a);
		Assert.NotNull(Gui("lockGui1"));
		Assert.Null(Gui("lockGui2"));

		// Ten more presses go past page ten. One left press then shows levels 17 and 18, which
		// proves the page stopped at ten.
		for(int i = 0; i < 10; i++) {
			Press("rightarrow");
		}
		Press("leftarrow", 1f);
		Assert.Equal(0.5f, Gui("l17gui").color.a);
		Assert.Equal(0f, Gui("l19gui").color.a);
	}

	[Fact]
	public void TheLeftArrowShowsThePreviousPairAndStopsAtPageOne() {
		Open("LevelSelection");
		Press("rightarrow", 1f);
		Press("leftarrow", 1f);
		Assert.Equal(0.5f, Gui("l1gui").color.a);
		Assert.Equal(0f, Gui("l3gui").color.a);
		Assert.Null(Gui("lockGui1"));

		// A left press on page one stays there, so one right press shows page two.
		Press("leftarrow");
		Press("rightarrow", 1f);
		Assert.Equal(0.5f, Gui("l3gui").color.a);
	}

	[Fact]
	public void TheLeftLevelStartsWhenItIsLevelOneOrUnlocked() {
		Open("LevelSelection");
		Press("rightarrow", 1f);
		// Level 3 is still locked, so nothing is saved and no scene is asked for.
		Press("selectionBtn1");
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
		Assert.DoesNotContain("InGame", output.ToString());

		PlayerPrefs.SetString("LockLevel3", "true");
		// The load of InGame is refused because that scene is not registered, so the selection
		// stays loaded.
		Press("selectionBtn1");
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Contains("Scene 'InGame' is not in this build (saved Level 3)", output.ToString());
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		// Back on page one, the left button is level 1, which starts without being unlocked.
		Press("leftarrow", 1f);
		Press("selectionBtn1");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void TheRightLevelStartsOnlyWhenUnlocked() {
		Open("LevelSelection");
		Press("selectionBtn2");
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));

		// Unlocking level 2 while the scene is open takes effect at once, because every
		// PlayerPrefs call rereads the file.
		PlayerPrefs.SetString("LockLevel2", "true");
		Press("selectionBtn2");
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Contains("Scene 'InGame'", output.ToString());
	}

	[Fact]
	public void HomeLoadsTheMenu() {
		Open("LevelSelection");
		Press("homeGui");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesOnTheLevelSelectionAsksTheAdsManager() {
		Open("LevelSelection");
		Press("moregameGUi");
		Assert.Contains("Ads: more games", output.ToString());
	}
}
