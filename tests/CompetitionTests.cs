/*
 * Runs the built game through Start on command scripts and checks the competition from what it
 * prints and what it saves in PlayerPrefs.txt. A new game tables the chosen team's group at zero
 * points, and a group match awards points for its own result and for the other match, which is
 * simulated. Loading resumes the stage saved in comStat, a knockout opponent comes from outside
 * the group, and the champions screen leads back to the menu.
 */
using System.Linq;

public class CompetitionTests {
	/// <summary>
	/// Choosing the 1 min length first keeps a full group match to about 60 s of waiting; looks[0]
	/// follows competitionBtn and looks[1] the pick of Team 6 in group B.
	/// </summary>
	const string NewGame = Start.Menu + "click settingsBtn\nclick 1 min\nclick competitionBtn\nlook\nclick newGameBtn\nclick group B\nclick group B/Team 6/flag\nlook\n";
	const string Load = Start.Menu + "click competitionBtn\nclick loadgameBtn\nlook\n";

	// The table's rows as team number and points, top to bottom.
	static int[][] Table (string look) {
		string[] lines = look.Split ('\n');
		// The range stops one short of the last line so that lines[i + 1] exists; a row line
		// holding "name 6" followed by a line ending "points: 0" gives {6, 0}.
		return Enumerable.Range (0, lines.Length - 1).Where (i => lines[i].StartsWith ("sprite row ")).Select (i => new[] {
			int.Parse (lines[i].Split ("name ")[1]), int.Parse (lines[i + 1].Split ("points: ")[1]) }).ToArray ();
	}

	[Fact]
	public void NewCompetitionTablesTheChosenTeamsGroupAtNoPoints () {
		string folder = Start.Saved ();
		string[] looks = Start.Looks (NewGame, folder);
		Assert.Contains ("panel overlay\n", looks[0]);
		Assert.Contains ("panel comPanel\n", looks[0]);
		Assert.Contains ("panel comTable\n", looks[1]);
		Assert.Equal (new[] { new[] { 6, 0 }, new[] { 5, 0 }, new[] { 7, 0 }, new[] { 8, 0 } }, Table (looks[1]));
		Assert.Equal ("2", Start.Pref (folder, "comStat"));
		Assert.Equal ("5 7 8", Start.Pref (folder, "team2") + " " + Start.Pref (folder, "team3") + " " + Start.Pref (folder, "team4"));
	}

	[Fact]
	public void GroupMatchAwardsPointsAndMovesOn () {
		string folder = Start.Saved ();
		// Load.Substring drops the splash wait because the run is already back at the menu;
		// looks[2] is the match, looks[3] the result and looks[4] the reloaded table.
		string[] looks = Start.Looks (NewGame + "click continueBtn\nwait 1.1\nlook\nclick startCountDown\nwait 61\nlook\nclick mainMenuBtn\n" + Load.Substring (Start.Menu.Length), folder);
		Assert.Contains ("sprite head: face 6\n", looks[2]);
		Assert.Contains ("sprite enemyHead: face 5\n", looks[2]);
		Assert.Equal ("com", Start.Pref (folder, "mode"));
		int goals = int.Parse (Start.Pref (folder, "playerScore")), against = int.Parse (Start.Pref (folder, "enemyScore"));
		Assert.Contains ("sprite team: name 6\nsprite opponent: name 5\ntext teamScore: " + goals + "\ntext opponentScore: " + against + "\n", looks[3]);
		int[] points = Enumerable.Range (1, 4).Select (n => int.Parse (Start.Pref (folder, "team" + n + "score"))).ToArray ();
		Assert.Equal (goals > against ? 3 : goals == against ? 1 : 0, points[0]);
		Assert.Equal (goals < against ? 3 : goals == against ? 1 : 0, points[1]);
		// The match between team3 and team4 is never shown, so its points can only be a draw or a
		// win for either side.
		Assert.Contains (points[2] + "-" + points[3], new[] { "1-1", "3-0", "0-3" });
		Assert.Equal ("3", Start.Pref (folder, "comStat"));
		// The reloaded table sorts by points: a 2-1 win gives 3, 0, 1, 1, so the rows are 6:3,
		// 7:1, 8:1, 5:0.
		Assert.Equal (new[] { 6, 5, 7, 8 }.Zip (points, (team, p) => new[] { team, p }).OrderByDescending (row => row[1]), Table (looks[4]));
	}

	[Fact]
	public void LoadGameResumesTheSavedStage () {
		// Each Run without a folder gets a fresh, empty one, so with no saved competition neither
		// a table nor a round panel appears.
		Assert.DoesNotContain ("comTable", Start.Run (Load));
		Assert.DoesNotContain ("panel Round", Start.Run (Load));
		string folder = Start.Saved ();
		Start.Run (NewGame, folder);
		Assert.Equal (new[] { new[] { 6, 0 }, new[] { 5, 0 }, new[] { 7, 0 }, new[] { 8, 0 } }, Table (Start.Run (Load, folder)));
		// Most points first; equal points keep team1-team4's order.
		folder = Start.Saved ("comStat 3", "team1 6", "team2 5", "team3 7", "team4 8", "team1score 1", "team2score 4", "team3score 0", "team4score 4");
		Assert.Equal (new[] { new[] { 5, 4 }, new[] { 8, 4 }, new[] { 6, 1 }, new[] { 7, 0 } }, Table (Start.Run (Load, folder)));
		string round = Start.Run (Load, Start.Saved ("comStat 6", "team1 6"));
		Assert.Contains ("panel Round\nsprite title: quarter-final\nsprite continueBtn: continueBtn\n", round);
		Assert.DoesNotContain ("trophy", round);
	}

	[Fact]
	public void KnockoutMatchIsAgainstATeamFromAnotherGroup () {
		// comStat 5 is the round of 16; team 6's group B holds teams 5 to 8, and the opponent may
		// be none of them.
		string[] looks = Start.Looks (Load + "click continueBtn\nwait 1.1\nlook\n", Start.Saved ("comStat 5", "team1 6", "team2 5", "team3 7", "team4 8"));
		Assert.Contains ("sprite title: round of 16\n", looks[0]);
		Assert.Contains ("sprite head: face 6\n", looks[1]);
		int opponent = int.Parse (looks[1].Split ("sprite enemyHead: face ")[1].Split ('\n')[0]);
		Assert.DoesNotContain (opponent, new[] { 5, 6, 7, 8 });
	}

	[Fact]
	public void TrophyEndsTheCompetitionAndLeadsBackToTheMenu () {
		// comStat 9 is the champions stage; continuing from it starts no match, so looks[1] shows
		// no bodies.
		string[] looks = Start.Looks (Load + "click continueBtn\nwait 1.1\nlook\nclick mainMenuTrophy\nlook\n", Start.Saved ("comStat 9", "team1 6"));
		Assert.Contains ("panel Round\nsprite title: champions\nsprite continueBtn: continueBtn\nsprite trophy: trophy\nsprite mainMenuTrophy: mainMenuTrophy\n", looks[0]);
		Assert.DoesNotContain ("body", looks[1]);
		Assert.Contains ("panel iconsMenu\n", looks[2]);
		Assert.DoesNotContain ("Round", looks[2]);
		Assert.DoesNotContain ("trophy", looks[2]);
	}
}
