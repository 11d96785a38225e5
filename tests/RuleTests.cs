/*
 * Runs the game's resultPanel and time classes inside the test process rather than through Start,
 * building by hand the objects and children each one looks up. The first test feeds group results
 * to showScore and checks the saved points. The second runs one frame of a drawn knockout match
 * with a length of 0.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The rules under the competition's jobs, run on the game's own classes in this process.</summary>
public class RuleTests {
	public RuleTests () {
		// Each instance sends prefs to a new temporary file instead of the working folder's
		// PlayerPrefs.txt.
		PlayerPrefs.file = Path.GetTempFileName ();
	}

	[Fact]
	public void ResultAwardsGroupPointsAndSimulatesTheOtherMatch () {
		GameObject globals = new GameObject ("GLOBAL");
		// Sprites named "name 1" to "name 32" let the names the panel shows be read back as team
		// numbers.
		globals.AddComponent<GetTeam> ().names = Enumerable.Range (1, 32).Select (n => new Sprite { name = "name " + n }).ToArray ();
		GameObject panel = new GameObject ("resultPanel");
		panel.AddComponent<Animator> ();
		resultPanel result = panel.AddComponent<resultPanel> ();
		result.globals = globals;
		result.bg = new GameObject ("background");
		foreach (string child in new[] { "team", "opponent", "teamScore", "opponentScore", "advance", "separator" }) {
			new GameObject (child).transform.parent = panel.transform;
		}
		(result.team = panel.transform.FindChild ("team").gameObject).AddComponent<SpriteRenderer> ();
		(result.opponent = panel.transform.FindChild ("opponent").gameObject).AddComponent<SpriteRenderer> ();
		(result.teamScore = panel.transform.FindChild ("teamScore").gameObject).AddComponent<Text> ();
		(result.opponentScore = panel.transform.FindChild ("opponentScore").gameObject).AddComponent<Text> ();
		PlayerPrefs.SetString ("mode", "com");
		// Win, draw and loss, against team2, team3 and team4: each time the other two draw or one wins.
		foreach ((int comStat, int goals, int against, int[] points) in new[] { (2, 2, 1, new[] { 3, 0 }), (3, 1, 1, new[] { 1, 1 }), (4, 0, 3, new[] { 0, 3 }) }) {
			// Resetting every slot to team n with no points keeps the cases apart; with opponent
			// set to comStat, team numbers equal slot numbers.
			for (int n = 1; n <= 4; n++) {
				PlayerPrefs.SetInt ("team" + n, n);
				PlayerPrefs.SetInt ("team" + n + "score", 0);
			}
			PlayerPrefs.SetInt ("comStat", comStat);
			PlayerPrefs.SetInt ("opponent", comStat);
			// The score reaches showScore through GLOBAL's static fields.
			GLOBAL.teamScore = goals;
			GLOBAL.opponentScore = against;
			result.showScore ();
			Assert.Equal (points, new[] { PlayerPrefs.GetInt ("team1score"), PlayerPrefs.GetInt ("team" + comStat + "score") });
			// These are the group's two other slots, for example 2 and 3 when comStat is 4.
			int[] others = new[] { 2, 3, 4 }.Where (n => n != comStat).Select (n => PlayerPrefs.GetInt ("team" + n + "score")).ToArray ();
			Assert.Contains (others[0] + "-" + others[1], new[] { "1-1", "3-0", "0-3" });
			Assert.Equal ("name 1 name " + comStat, result.team.GetComponent<SpriteRenderer> ().sprite.name + " " + result.opponent.GetComponent<SpriteRenderer> ().sprite.name);
		}
	}

	[Fact]
	public void KnockoutDrawAtFullTimeGivesTwentySecondsMore () {
		PlayerPrefs.SetString ("mode", "com");
		PlayerPrefs.SetInt ("comStat", 5);
		PlayerPrefs.SetInt ("chosentime", 0);
		// This is a draw in the round of 16 with a match length of 0, so the first frame finds the
		// time up.
		GLOBAL.teamScore = GLOBAL.opponentScore = 1;
		GameObject clock = new GameObject ("time");
		clock.AddComponent<GUIText> ();
		clock.AddComponent<AudioSource> ();
		GameObject p20 = new GameObject ("p20");
		p20.transform.parent = clock.transform;
		p20.AddComponent<Animator> ();
		p20.AddComponent<plus20> ();
		clock.AddComponent<time> ().p20 = p20;
		Engine.Frame ();
		Assert.Equal (20, time.sec);
		Assert.Equal ("plus20-nor", p20.GetComponent<Animator> ().playing);
		Assert.False (resultPanel.show);
		Object.Destroy (clock);
		Engine.Frame ();
	}
}
