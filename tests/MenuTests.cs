/*
 * Checks the menu side of the game through Start: the splash before the menu, the update panel,
 * and the like, rate and report panels with the pages they open. It also checks the sound and
 * match-length settings with what they save, and an older team picker reached without waiting for
 * the menu.
 */
using System.Linq;

public class MenuTests {
	[Fact]
	public void SplashShowsFiveSecondsThenMenuAndUpdatePanel () {
		// The splash still shows at 4.9 s and the menu at 5.1 s, which is why Start.Menu waits 5.1
		// s.
		string[] looks = Start.Looks ("wait 4.9\nlook\nwait 0.2\nlook\n");
		Assert.Contains ("sprite loading: splash\n", looks[0]);
		Assert.DoesNotContain ("panel iconsMenu", looks[0]);
		Assert.DoesNotContain ("splash", looks[1]);
		Assert.Contains ("panel iconsMenu\n", looks[1]);
		Assert.Contains ("panel playBtn\npanel competitionBtn\n", looks[1]);
		Assert.Contains ("sprite update: update\n", looks[1]);
	}

	[Fact]
	public void UpdateOpensStoreAndRemindMeHidesPanel () {
		string[] looks = Start.Looks (Start.Menu + "click update\nclick remindme\nlook\n");
		Assert.Contains ("url: market://details?id=com.example.footballgame\n", looks[0]);
		Assert.DoesNotContain ("sprite update:", looks[0]);
	}

	[Fact]
	public void LikeRateAndReportOpenTheirPanelsAndPages () {
		string[] looks = Start.Looks (Start.Menu + "click likeBtn\nlook\nclick like\nclick rate\nclick showReport\nlook\nclick reportBtn\n");
		Assert.Contains ("panel likePanel\nsprite like: like\n", looks[0]);
		Assert.Contains ("url: http://studio.example/ucl2017/like.html\nurl: market://details?id=com.dallano.HFBUCL2016\n", looks[1]);
		Assert.Contains ("panel reportPanel\nsprite reportBtn: reportBtn\n", looks[1]);
		// Equal rather than Contains: after the last look the report button prints only its page.
		Assert.Equal ("url: http://dallano.com/report.php\n", looks[2]);
	}

	[Fact]
	public void SettingsSwitchSoundAndChooseMatchLength () {
		string folder = Start.Saved ();
		string[] looks = Start.Looks (Start.Menu + "click settingsBtn\nclick switcher\nclick 3 min\nlook\n", folder);
		Assert.Contains ("panel settingsPanel\nsprite switcher: sound off\nsprite 1 min: 1 min (dark)\nsprite 2 min: 2 min (dark)\nsprite 3 min: 3 min\n", looks[0]);
		Assert.Equal ("off", Start.Pref (folder, "switch"));
		Assert.Equal ("3", Start.Pref (folder, "chosentime"));
		// The opponent scores within 8 s: silently while the sound is off, aloud once it is on.
		looks = Start.Looks (Start.Exhibition + "look\nclick startCountDown\nwait 8\nlook\nclick switcher\nwait 8\nlook\n", folder);
		Assert.Contains ("text time: 3:00\n", looks[0]);
		Assert.DoesNotContain ("sound:", looks[1]);
		Assert.Contains ("sound: goal", looks[2]);
		Assert.Equal ("on", Start.Pref (folder, "switch"));
	}

	[Fact]
	public void OlderPickerDimsSavesTeamAndAsksForLevel () {
		string folder = Start.Saved ();
		string[] looks = Start.Looks ("click team 7\nlook\n", folder);
		// With no wait the first click reaches this picker, which saves the team and asks for the
		// chooseEnemy level.
		Assert.StartsWith ("log: Chosen player :team 7\nlevel: chooseEnemy\n", looks[0]);
		Assert.Contains ("picture team 7 (dimmed)\npicture team 8", looks[0]);
		Assert.Equal ("team 7", Start.Pref (folder, "chosenTeam"));
	}
}
