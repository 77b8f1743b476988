using System;
using System.IO;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void MainMenuStartsTheAdsAndKeepsTheConsentHiddenOnceGiven () {
		Open ("MainMenu");
		Do ("frames 2");
		// Within two frames the menu prints the stored consent, starts ads, fetches a rewarded ad,
		// shows the banner and caches an interstitial, in that order. A stored OffPanel of 1 keeps
		// ConsentPanel hidden on the next load.
		Assert.Contains ("ads consent: False\nads started: YOUR_HEYZAP_PUBLISHER_ID, options 0\nrewarded ad fetched\nbanner shown at top\n0\ninterstitial cached at Default\n", Said);
		Assert.True (HZBannerAd.showing);
		Assert.True (Active ("ConsentPanel"));
		PlayerPrefs.SetInt ("OffPanel", 1);
		Scenes.Load ("MainMenu");
		Do ("frames 1");
		Assert.False (Active ("ConsentPanel"));
	}

	[Fact]
	public void ConsentYesIsStoredAndPassedOnAtTheNextMenuNoStoresNothing () {
		Open ("MainMenu");
		HeyzapAds.consent = true;
		// no clears consent that was already set, hides the panel and leaves OffPanel at 0.
		Do ("frames 1", "send ConsentPanel no");
		Assert.False (HeyzapAds.consent);
		Assert.False (Active ("ConsentPanel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("OffPanel"));

		Open ("MainMenu");
		// yes stores OffPanel as 1, and the menu reached after play, pause and back loads with
		// consent True and the panel hidden. LastIndexOf keeps only the output of that last menu
		// load.
		Console.SetIn (new StringReader ("frames 1\nsend ConsentPanel yes\nshow ConsentPanel\nsend PlayButton OnMouseDown\nframes 210\n"
			+ "send PauseButton OnMouseDown\nshow PauseMenu\nsend BackButton yes\nframes 2\nshow ConsentPanel\n"));
		Program.Main ();
		Assert.Equal (1, PlayerPrefs.GetInt ("OffPanel"));
		Assert.Contains ("scene Level1", Said);
		Assert.Contains ("PauseMenu active=True", Said);
		string lastMenu = Said.Substring (Said.LastIndexOf ("scene MainMenu"));
		Assert.StartsWith ("scene MainMenu\nads consent: True\n", lastMenu);
		Assert.Contains ("ConsentPanel active=False", lastMenu);
	}

	[Fact]
	public void PlayShowsTheLoadingScreenForFourSecondsThenLevel1 () {
		Open ("MainMenu");
		// OnMouseDown2 shows an interstitial and reloads MainMenu, which gives the second "scene
		// MainMenu" after the one from Open.
		Do ("frames 1", "send PlayButton OnMouseDown2", "frames 1");
		Assert.Equal (1, Count ("interstitial ad shown"));
		Assert.Equal (2, Count ("scene MainMenu"));
		// OnMouseDown moves to LoadingLevel and hides the banner, and Level1 loads between 192 and
		// 212 frames later.
		Do ("send PlayButton OnMouseDown", "frames 2");
		Assert.Equal ("LoadingLevel", Engine.scene);
		Assert.False (HZBannerAd.showing);
		Do ("frames 190");
		Assert.Equal ("LoadingLevel", Engine.scene);
		Do ("frames 20");
		Assert.Equal ("Level1", Engine.scene);
	}

	[Fact]
	public void PauseRestartBackAndTaskCloseInTheLevel () {
		Open ("Level1");
		// Pause stops time and audio, so rage stays the same over 10 frames.
		Do ("frames 1", "send PauseButton OnMouseDown");
		float rage = Get<Slider> ("RageSlider").value;
		Do ("frames 10");
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.True (Active ("PauseMenu"));
		Assert.Equal (rage, Get<Slider> ("RageSlider").value);

		// Restart resumes time and shows one rewarded ad. With ResetButton and RestartGame, Level1
		// has loaded four times, counting Open.
		Do ("send RestartButton OnMouseDown", "frames 1");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Count ("rewarded ad shown"));
		Assert.False (Active ("PauseMenu"));
		Do ("send ResetButton Restart", "frames 1", "send GameManager RestartGame", "frames 1");
		Assert.Equal (4, Count ("scene Level1"));

		// back opens ExitGUI and no closes it without showing an ad. TaskClose hides MissionImage
		// and shows an interstitial, and yes shows a rewarded ad and returns to MainMenu.
		Do ("send BackButton back");
		Assert.True (Active ("ExitGUI"));
		Do ("send BackButton no");
		Assert.False (Active ("ExitGUI"));
		Assert.Equal (1, Count ("interstitial ad shown"));
		Do ("send MissionPoint OnTriggerEnter Giant", "send TaskClose close");
		Assert.False (Active ("MissionImage"));
		Assert.Equal (2, Count ("interstitial ad shown"));
		Do ("send BackButton yes", "frames 1");
		Assert.Equal (2, Count ("rewarded ad shown"));
		Assert.Equal ("MainMenu", Engine.scene);
	}

	[Fact]
	public void EscapeOpensTheExitDialogAndQuitEndsTheProgram () {
		Open ("MainMenu");
		AudioListener.pause = true;
		// Escape opens ExitDialog and clears the audio pause set just before. Unknown commands and
		// names are reported and skipped. exitgame shows a rewarded ad, quit follows only once the
		// ad is closed, and the script's last line prints nothing.
		Console.SetIn (new StringReader ("frames 1\nkey Escape down\nframes 1\nkey Escape up\nshow ExitDialog\nsend ExitDialog OnMouseDown\n"
			+ "send Feedback OnMouseDown\nsend MoreApps OnMouseDown\nno such command\nsend Nobody OnMouseDown\n"
			+ "send QuitButton exitgame\nshow QuitButton\nclose ad\nshow QuitButton\n"));
		Program.Main ();
		Assert.False (AudioListener.pause);
		Assert.Contains ("ExitDialog active=True", Said);
		Assert.False (Active ("ExitDialog"));
		Assert.Equal (2, Count ("interstitial ad shown"));
		// Feedback and MoreApps each open a store page.
		Assert.Contains ("open URL https://play.google.com/store/apps/details?id=com.example.herogame\n", Said);
		Assert.Contains ("open URL https://play.google.com/store/apps/developer?id=Example+Studio\n", Said);
		Assert.Contains ("unknown command: no such command\nno object named Nobody\nrewarded ad shown\nQuitButton active=True", Said);
		Assert.EndsWith ("rewarded ad closed\nquit\n", Said);
	}
}
