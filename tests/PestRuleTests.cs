/*
 * Checks the rules behind the statistics screens on a small seeded season: how the HTML summary
 * ranks, scores and colours teams, how manager statistics average goals, how the game log filters
 * by competition, where settings come from, and how numbers, ordinals and colours are formatted.
 * Each test rebuilds the database with Pest.Fresh, and several then set Constants.iCurrSetting,
 * which picks the settings row that points are counted with.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using PEST;
using Xunit;

namespace Tests
{
	public class PestRuleTests
	{
		// Competition 1: England 2-0 France, Brazil 1-0 France after extra time; competition 2:
		// England 1-1 Brazil. Competition 2 counts two points a win.
		const string Season = "INSERT INTO Competition (compName, compType) VALUES ('Euro', 0), ('Cup', 1);" +
			"INSERT INTO SETTINGS (PointsWin, PointsDraw, BansYC, BansRC, InjuryMinor, InjurySevere) VALUES (3, 1, 3, 2, 1, 4), (2, 1, 3, 2, 1, 4);" +
			"INSERT INTO Stats (mID, compID, tID, otID, uID, ouID, Win, Draw, Loss, GoalsF, GoalsA, yCards, rCards, gsID, keeperID, GameDateTime) VALUES " +
			"(1, 1, 1, 2, 1, 2, 1, 0, 0, 2, 0, 0, 0, 1, 3, '2004-06-13 20:00:00'), (1, 1, 2, 1, 2, 1, 0, 0, 1, 0, 2, 0, 0, 1, 5, '2004-06-13 20:00:00')," +
			"(2, 1, 3, 2, 1, 2, 1, 0, 0, 1, 0, 0, 0, 2, 7, '2004-06-17 20:00:00'), (2, 1, 2, 3, 2, 1, 0, 0, 1, 0, 1, 0, 0, 2, 5, '2004-06-17 20:00:00')," +
			"(3, 2, 1, 3, 1, 2, 0, 1, 0, 1, 1, 0, 0, 1, 3, '2004-06-20 20:00:00'), (3, 2, 3, 1, 2, 1, 0, 1, 0, 1, 1, 0, 0, 1, 7, '2004-06-20 20:00:00');";

		/// <summary>
		/// Writes the summary for one competition into a new folder and returns the page's text for
		/// Standings to parse.
		/// </summary>
		static string Summary(string comp)
		{
			string page = Path.Combine(CongruenceTests.NewDir(), "summary.htm");
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "true");
			HTML.GenerateSummary(null, page, comp);
			return File.ReadAllText(page);
		}

		[Fact]
		public void SummarySharesRanksOnEqualPointsAndFiltersByCompetition()
		{
			Pest.Fresh(Season);
			Constants.iCurrSetting = 1;
			// England and Brazil each have one win at three points, so both rank 1, and France,
			// with none, ranks 3 rather than 2.
			Assert.Equal(new[] { "1 England 3", "1 Brazil 3", "3 France 0" }, PestTests.Standings(Summary("1")));
			Assert.Equal(new[] { "1 England 1", "1 Brazil 1" }, PestTests.Standings(Summary("2")));
			// Text that is no number counts as every competition.
			Assert.Equal(new[] { "1 England 4", "1 Brazil 4", "3 France 0" }, PestTests.Standings(Summary("all")));
			// Settings row 2 counts two a win, so the same competition-1 wins give 2 each.
			Constants.iCurrSetting = 2;
			Assert.Equal(new[] { "1 England 2", "1 Brazil 2", "3 France 0" }, PestTests.Standings(Summary("1")));

			// Points, not wins, come first: with two a win, Brazil's four draws come before
			// England's win and draw.
			Pest.Fresh(Season + "INSERT INTO Stats (mID, compID, tID, otID, uID, ouID, Win, Draw, Loss, GoalsF, GoalsA, gsID) VALUES " +
				"(4, 2, 2, 3, 2, 1, 0, 1, 0, 0, 0, 1), (4, 2, 3, 2, 1, 2, 0, 1, 0, 0, 0, 1), (5, 2, 2, 3, 2, 1, 0, 1, 0, 0, 0, 1), (5, 2, 3, 2, 1, 2, 0, 1, 0, 0, 0, 1)," +
				"(6, 2, 2, 3, 2, 1, 0, 1, 0, 0, 0, 1), (6, 2, 3, 2, 1, 2, 0, 1, 0, 0, 0, 1), (7, 2, 1, 2, 1, 2, 1, 0, 0, 1, 0, 1), (7, 2, 2, 1, 2, 1, 0, 0, 1, 0, 1, 1);");
			Constants.iCurrSetting = 2;
			// Traced: match 3 gives England and Brazil 1 each, matches 4 to 6 give Brazil and
			// France three draws, and match 7 gives England 2 and France nothing, so Brazil 4,
			// England 3 and France 3, the last two sharing rank 2.
			Assert.Equal(new[] { "1 Brazil 4", "2 England 3", "2 France 3" }, PestTests.Standings(Summary("2")));
		}

		[Fact]
		public void ManagerStatisticsCountEachScorersGamesOnceInTheCompetition()
		{
			// ann's England draws bob's France and loses to cat's France in competition 1, and draws
			// bob's Brazil in competition 2. Beckham scores once, Henry against ann twice.
			Pest.Fresh("INSERT INTO Users (Login) VALUES ('cat');" +
				"INSERT INTO Stats (mID, compID, tID, otID, uID, ouID, Win, Draw, Loss, GoalsF, GoalsA, yCards, rCards, gsID, keeperID) VALUES " +
				"(1, 1, 1, 2, 1, 2, 0, 1, 0, 1, 1, 0, 0, 1, 3), (1, 1, 2, 1, 2, 1, 0, 1, 0, 1, 1, 0, 0, 1, 5), (2, 1, 1, 2, 1, 3, 0, 0, 1, 0, 1, 0, 0, 1, 3)," +
				"(2, 1, 2, 1, 3, 1, 1, 0, 0, 1, 0, 0, 0, 1, 5), (3, 2, 1, 3, 1, 2, 0, 1, 0, 0, 0, 0, 0, 1, 3), (3, 2, 3, 1, 2, 1, 0, 1, 0, 0, 0, 0, 0, 1, 7);" +
				"INSERT INTO Goals (mID, compID, pID, tID, uID) VALUES (1, 1, 1, 1, 1), (1, 1, 4, 2, 2), (2, 1, 4, 2, 3);");
			using (frmStatsUser form = new frmStatsUser("1"))
			{
				Pest.Call(form, "frmStatsUser_Load");
				// Goals a game over ann's two England games in competition 1.
				Assert.Equal(new[] { "D. Beckham" }, Pest.Items(form, "lstPlayerG"));
				// One goal over two games gives 1 / 2 = 0.500; the draw in competition 2 is left
				// out.
				Assert.Equal(new[] { " 0.500" }, Pest.Items(form, "lstGPct"));
				Pest.Get<System.Windows.Forms.ComboBox>(form, "cmbStandings").SelectedIndex = 1;	// opponent teams
				Assert.Equal(new[] { "T. Henry" }, Pest.Items(form, "lstPlayerG"));
				// Henry's two goals came in two different games against ann, one under bob and one
				// under cat, so 2 / 2 = 1.000.
				Assert.Equal(new[] { " 1.000" }, Pest.Items(form, "lstGPct"));
				Pest.Get<System.Windows.Forms.ComboBox>(form, "cmbStandings").SelectedIndex = 3;	// opponent teams with their managers
				// France appears once for each manager it played under; order isn't asserted, so
				// the padding is trimmed and the names sorted.
				Assert.Equal(new[] { "France (bob)", "France (cat)" }, Array.ConvertAll(Pest.Items(form, "lstTeamUserG"), t => t.Trim()).OrderedCopy());
			}
		}

		[Fact]
		public void SummaryGivesATeamWithoutColoursBlackOnWhite()
		{
			Pest.Fresh(Season);
			string html = Summary("1");
			// Brazil has no colours in the seed, so its score row, with the extra-time goal shown
			// as 1(e), and its standings row are both black on white; the Replace makes the
			// expected text use the platform's newline.
			Assert.Contains("<tr bgcolor=\"#FFFFFF\">\r\n<td><font color=\"#000000\">  <b>1(e)</b></font></td>\r\n<td><font color=\"#000000\"><b>Brazil</b></font></td>".Replace("\r\n", Environment.NewLine), html);
			Assert.Contains("<tr bgcolor=\"#FFFFFF\">" + Environment.NewLine + "<td><font color=\"#000000\">1</font></td>" + Environment.NewLine + "<td><font color=\"#000000\">Brazil</font></td>", html);
			// England's seed colours 255000000 and 255255255 split into the groups of red and
			// white, giving #FF0000 behind #FFFFFF text.
			Assert.Contains("<tr bgcolor=\"#FF0000\">" + Environment.NewLine + "<td><font color=\"#FFFFFF\">1</font></td>" + Environment.NewLine + "<td><font color=\"#FFFFFF\">England</font></td>", html);
		}

		[Fact]
		public void GameLogFiltersByCompetition()
		{
			Pest.Fresh(Season);
			// Latest first, each match by its home row; text that is no number selects nothing.
			Assert.Equal(new[] { "England", "Brazil", "England" }, LogHomes("0"));
			Assert.Equal(new[] { "England" }, LogHomes("2"));
			// The summary, by contrast, takes such text as every competition.
			Assert.Empty(LogHomes("all"));
		}

		static string[] LogHomes(string comp)
		{
			using (frmLog form = new frmLog(comp))
			{
				Pest.Call(form, "frmLog_Load");
				return Pest.Items(form, "lstHome");
			}
		}

		[Fact]
		public void SettingsComeFromTheCompetitionsRowOrTheDefaults()
		{
			Pest.Fresh(Season);
			Constants.iCurrSetting = 2;
			Hashtable stored = Constants.GetSettings();
			Assert.Equal(new object[] { "2", "1", "3", "2", "1", "4" }, new[] { stored["PointsWin"], stored["PointsDraw"], stored["BansYC"], stored["BansRC"], stored["InjuryMinor"], stored["InjurySevere"] });
			// There is no settings row 9, so the defaults come back, as ints where a stored row
			// gives strings; callers convert either kind.
			Constants.iCurrSetting = 9;
			Hashtable defaults = Constants.GetSettings();
			Assert.Equal(new object[] { 3, 1, 3, 2, 1, 4 }, new[] { defaults["PointsWin"], defaults["PointsDraw"], defaults["BansYC"], defaults["BansRC"], defaults["InjuryMinor"], defaults["InjurySevere"] });
		}

		[Fact]
		public void PercentsOrdinalsAndColoursAreFormatted()
		{
			Assert.Equal(new[] { "0.000", "1.000", "0.500", "0.625", "2.000", "1.500" },
				Array.ConvertAll(new[] { 0, 1, 0.5, 0.625, 2, 1.5 }, Constants.PercenttoString));
			Assert.Equal(new[] { "1st", "2nd", "3rd", "4th", "11th", "12th", "13th", "21st", "22nd", "23rd", "30th" },
				Array.ConvertAll(new[] { 1, 2, 3, 4, 11, 12, 13, 21, 22, 23, 30 }, Constants.OrdinalString));
			int r = 0, g = 0, b = 0;
			// The decimal is split into three-digit groups: 255128007 gives 255, 128 and 7.
			Constants.ParseColors(255128007, ref r, ref g, ref b);
			Assert.Equal(new[] { 255, 128, 7 }, new[] { r, g, b });
			// The string form turns the same groups into hex, 255, 128 and 7 becoming FF8007.
			Assert.Equal("FF8007", Constants.ParseColors(255128007));
			Assert.Equal("000000", Constants.ParseColors(0));
			// 10255 has no leading group, so red is 0 and the groups are 0, 10 and 255.
			Assert.Equal(Color.FromArgb(0, 10, 255).ToArgb(), Constants.GetColor(10255).ToArgb());
		}
	}
}
