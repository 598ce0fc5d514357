/*
 * Drives the PEST screens end to end: most tests build a database through Pest.Fresh or SaveMatch,
 * call a form's private load and click handlers by reflection, and check either the form's
 * controls or the rows written to the file. SaveMatch enters one match through the match-entry
 * screen, and the log, statistics, profile and summary tests all read that same pair of Stats rows
 * with its two goals and two bookings. Refusals are checked by wrapping the click in
 * Pest.Answering and comparing the message texts. Standings parses the summary page for
 * PestRuleTests as well.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PEST;
using Xunit;

namespace Tests
{
	public class PestTests
	{
		/// <summary>
		/// Settings row 1 counts three a win and row 2 two a win, so the row chosen through
		/// iCurrSetting decides the points.
		/// </summary>
		const string Euro = "INSERT INTO Competition (compName, compType) VALUES ('Euro', 0), ('Cup', 1);" +
			"INSERT INTO SETTINGS (PointsWin, PointsDraw, BansYC, BansRC, InjuryMinor, InjurySevere) VALUES (3, 1, 3, 2, 1, 4), (2, 1, 3, 2, 1, 4);";

		/// <summary>
		/// Setting SelectedIndex raises the combo's SelectedIndexChanged event, just as a user's
		/// pick would.
		/// </summary>
		static void Choose(object form, string combo, int index)
		{
			Pest.Get<ComboBox>(form, combo).SelectedIndex = index;
		}

		/// <summary>
		/// Brazil (ann) at home to England (bob) in competition 1, 1-1 after a shoot-out won by
		/// England: Ronaldinho scores, Beckham a free kick; Beckham is booked, Owen sent off.
		/// </summary>
		static string SaveMatch()
		{
			string file = Pest.Fresh(Euro);
			using (frmMatchEntry form = new frmMatchEntry("1"))
			{
				Pest.Call(form, "frmMatchEntry_Load");
				Choose(form, "cmbHome", 0);	// teams by name: Brazil, England, France
				Choose(form, "cmbAway", 1);
				Choose(form, "cmbHomeUser", 0);
				Choose(form, "cmbAwayUser", 1);
				Choose(form, "cmbStage", 2);
				Choose(form, "cmbAwayKeeper", 1);	// Beckham, James, Owen
				Choose(form, "cmbShootout", 1);
				Choose(form, "cmbScorer", 1);	// Dida, Ronaldinho, then Beckham, James, Owen
				Pest.Call(form, "btnAddGoal_Click");
				// Index 2 is Beckham, the first away player; goal type index 1 is the one later
				// shown as FK.
				Choose(form, "cmbScorer", 2);
				Choose(form, "cmbGoalType", 1);
				Pest.Call(form, "btnAddGoal_Click");
				// The booking list is ordered like the scorer list, so index 2 is Beckham.
				Choose(form, "cmbBooked", 2);
				Pest.Call(form, "btnAddCard_Click");
				// Index 4 is Owen, and card index 1 is stored as IsRedCard 1.
				Choose(form, "cmbBooked", 4);
				Choose(form, "cmbCard", 1);
				Pest.Call(form, "btnAddCard_Click");
				Pest.Call(form, "btnSave_Click");
			}
			return file;
		}

		[Fact]
		public void StartOpensThePestDatBesideTheProgram()
		{
			// GetAppPath is the folder of the PEST assembly, where the shipped PEST.dat is opened
			// from.
			Assert.Equal(Path.GetDirectoryName(typeof(Constants).Assembly.Location), Constants.GetAppPath());
			Constants.LoadTables();
			// LoadTables caches five tables, and the shipped file holds five goal types.
			Assert.Equal(5, Constants.PESTDB.Count);
			Assert.Equal(5, Constants.PESTDB.GetSQLTable("SELECT * FROM LookupGoalTypes").Rows.Count);
		}

		[Fact]
		public void CompetitionIsAddedThenEdited()
		{
			string file = Pest.Fresh();
			using (frmCompetition_old form = new frmCompetition_old())
			{
				Pest.Call(form, "frmCompetition_Load");
				Pest.Call(form, "m_btnAddComp_Click");
				Pest.Get<TextBox>(form, "m_txtCompName").Text = "World Cup";
				Pest.Get<TextBox>(form, "m_txtWins").Text = "3";
				Pest.Call(form, "m_btnAddOK_Click");
				Pest.Call(form, "m_btnAddComp_Click");
				Pest.Get<TextBox>(form, "m_txtCompName").Text = "Premier League";
				Pest.Get<TextBox>(form, "m_txtWins").Text = "2";
				Pest.Call(form, "m_btnAddOK_Click");
				// Joins each competition to its settings row by ID = compID; a new competition
				// gets type 0 and a draw worth 1 when only the wins are typed.
				const string saved = "SELECT group_concat(compName || '|' || compType || '|' || PointsWin || '|' || PointsDraw, ';') FROM Competition, SETTINGS WHERE ID = compID";
				Assert.Equal("World Cup|0|3|1;Premier League|0|2|1", Pest.Query(file, saved));

				// Selecting a competition shows its own settings, so saving it renamed keeps them.
				Choose(form, "m_cmbComp", 0);
				Assert.Equal("3", Pest.Get<TextBox>(form, "m_txtWins").Text);
				Pest.Get<TextBox>(form, "m_txtCompName").Text = "World Cup 2006";
				Pest.Call(form, "m_btnAddOK_Click");
				Assert.Equal("World Cup 2006|0|3|1;Premier League|0|2|1", Pest.Query(file, saved));

				Choose(form, "m_cmbComp", 0);
				// Changing only the wins of a chosen competition updates its settings row in place
				// rather than adding one.
				Pest.Get<TextBox>(form, "m_txtWins").Text = "4";
				Pest.Call(form, "m_btnAddOK_Click");
				Assert.Equal("World Cup 2006|0|4|1;Premier League|0|2|1", Pest.Query(file, saved));
				// The summary counts points with what was just saved.
				Assert.Equal(4, Convert.ToInt32(Constants.GetSettings()["PointsWin"]));
				// Renaming replaces the combo entry instead of adding a second one.
				Assert.Equal(new object[] { "World Cup 2006", "Premier League" }, new ArrayList(Pest.Get<ComboBox>(form, "m_cmbComp").Items).ToArray());
			}
		}

		[Fact]
		public void CompetitionChecksRefuseBlankTakenAndCheapWins()
		{
			string file = Pest.Fresh(Euro);
			using (frmCompetition_old form = new frmCompetition_old())
			{
				Pest.Call(form, "frmCompetition_Load");
				Pest.Call(form, "m_btnAddComp_Click");
				Pest.Get<TextBox>(form, "m_txtCompName").Text = "";
				// A blank name is refused without any message.
				Assert.Empty(Pest.Answering(() => Pest.Call(form, "m_btnAddOK_Click")));
				Pest.Get<TextBox>(form, "m_txtCompName").Text = "Cup";
				Assert.Equal(new[] { "Such name already exists!" }, Pest.Answering(() => Pest.Call(form, "m_btnAddOK_Click")));
				Pest.Get<TextBox>(form, "m_txtCompName").Text = "Shield";
				Pest.Get<TextBox>(form, "m_txtWins").Text = "1";
				Assert.Equal(new[] { "Wins must be worth more than a draw!" }, Pest.Answering(() => Pest.Call(form, "m_btnAddOK_Click")));
				Pest.Get<TextBox>(form, "m_txtWins").Text = "3";
				Pest.Get<TextBox>(form, "m_txtInjuryS").Text = "x";
				Assert.Equal(new[] { "Settings must be whole numbers!" }, Pest.Answering(() => Pest.Call(form, "m_btnAddOK_Click")));
				// Only the two Euro competitions remain after the four refusals.
				Assert.Equal(2L, Pest.Query(file, "SELECT COUNT(*) FROM Competition"));
			}
		}

		[Fact]
		public void MatchEntryWritesTwoStatsRowsAndItsGoalsAndCards()
		{
			string file = SaveMatch();
			// Traced: row 1 is Brazil (3) against England (1) for ann against bob, and row 2 is
			// the reverse. The shoot-out turns the 1-1 into a loss and a win, not two draws, both
			// cards count on England's row, and each keeperID is that side's own keeper: 7 for
			// Brazil and 3 for England.
			Assert.Equal("1|1|3|1|1|2|0|0|1|1|1|0|0|3|7;2|1|1|3|2|1|1|0|0|1|1|1|1|3|3",
				Pest.Query(file, "SELECT group_concat(sID || '|' || mID || '|' || tID || '|' || otID || '|' || uID || '|' || ouID || '|' || Win || '|' || Draw || '|' || Loss || '|' || GoalsF || '|' || GoalsA || '|' || yCards || '|' || rCards || '|' || gsID || '|' || keeperID, ';') FROM Stats WHERE compID = 1"));
			// Goals in entry order: Ronaldinho (6) for Brazil and ann with type 0, then Beckham
			// (1) for England and bob with type 1.
			Assert.Equal("6|3|1|0;1|1|2|1", Pest.Query(file, "SELECT group_concat(pID || '|' || tID || '|' || uID || '|' || GoalType, ';') FROM Goals WHERE mID = 1 AND compID = 1"));
			// Bookings: Beckham's yellow (IsRedCard 0), then Owen's red (1), both on England's
			// side.
			Assert.Equal("1|1|2|0;2|1|2|1", Pest.Query(file, "SELECT group_concat(pID || '|' || tID || '|' || uID || '|' || IsRedCard, ';') FROM Bookings WHERE mID = 1 AND compID = 1"));
		}

		[Fact]
		public void MatchEntryRefusesOneTeamOrAMissingManagerOrKeeper()
		{
			string file = Pest.Fresh(Euro + "INSERT INTO Teams (TeamName, INIT, IsCountry) VALUES ('Wales', 'WAL', TRUE);");
			using (frmMatchEntry form = new frmMatchEntry("1"))
			{
				Pest.Call(form, "frmMatchEntry_Load");
				// With Wales added the combos read Brazil, England, France and Wales, so 1 and 1
				// both pick England.
				Choose(form, "cmbHome", 1);
				Choose(form, "cmbAway", 1);
				Choose(form, "cmbHomeUser", 0);
				Choose(form, "cmbAwayUser", 1);
				Assert.Equal(new[] { "A match needs two different teams." }, Pest.Answering(() => Pest.Call(form, "btnSave_Click")));
				Choose(form, "cmbAway", 2);
				Pest.Get<ComboBox>(form, "cmbAwayUser").SelectedIndex = -1;
				Assert.Equal(new[] { "A match needs both managers." }, Pest.Answering(() => Pest.Call(form, "btnSave_Click")));
				Choose(form, "cmbAwayUser", 1);
				Choose(form, "cmbAway", 3);	// Wales, with no players
				Assert.Equal(new[] { "A match needs both keepers." }, Pest.Answering(() => Pest.Call(form, "btnSave_Click")));
			}
			// None of the three refusals wrote a Stats row.
			Assert.Equal(0L, Pest.Query(file, "SELECT COUNT(*) FROM Stats"));
		}

		[Fact]
		public void CompetitionScreenShowsRecentScoresAndScorers()
		{
			SaveMatch();
			using (frmCompetition_old form = new frmCompetition_old())
			{
				// Before a competition is chosen its queries run cleanly and find nothing.
				TextWriter console = Console.Out;
				// The handler's console output is captured and must be empty; the original writer
				// is restored even if the handler throws.
				StringWriter log = new StringWriter();
				Console.SetOut(log);
				try { Pest.Call(form, "frmCompetition_Load"); }
				finally { Console.SetOut(console); }
				Assert.Equal("", log.ToString());
				Choose(form, "m_cmbComp", 0);
				// Each line pads the team to 20 characters, then gives the goals and a space, with
				// (p) after the shoot-out winner; the text ends in a blank line.
				Assert.Equal("Brazil".PadRight(20) + "1 \n" + "England".PadRight(20) + "1 (p)\n\n", Pest.Text(form, "lblRecentScore"));
				string[] scorers = Pest.Text(form, "lblScorer").Split('\n');
				// Scorer order isn't asserted, so the lines are sorted ordinally, and the empty
				// string from the final newline sorts first.
				Array.Sort(scorers, StringComparer.Ordinal);
				Assert.Equal(new[] { "", "Beckham".PadRight(17) + "   1", "Ronaldinho".PadRight(17) + "   1" }, scorers);
			}
		}

		[Fact]
		public void GameLogListsTheMatch()
		{
			SaveMatch();
			using (frmLog form = new frmLog("1"))
			{
				Pest.Call(form, "frmLog_Load");
				Assert.Equal(new[] { "Brazil" }, Pest.Items(form, "lstHome"));
				Assert.Equal(new[] { "England" }, Pest.Items(form, "lstOpponent"));
				// Listed from the home side, Brazil: a 1-1 with (p) after it, and an L because
				// England won the shoot-out.
				Assert.Equal(new[] { "   1 - 1(p)" }, Pest.Items(form, "lstScore"));
				Assert.Equal(new[] { "L" }, Pest.Items(form, "lstResult"));
			}
		}

		[Fact]
		public void GameStatisticsShowTheMatch()
		{
			string file = SaveMatch();
			using (frmGameStat form = new frmGameStat("1"))
			{
				Pest.Call(form, "frmGameStat_Load");
				// Keepers are full names: Dida from the home row, and David James, chosen on
				// entry, from the away row.
				Assert.Equal(new[] { "1 - 1", "Brazil", "England", "ann", "bob", "Dida", "David James" },
					new[] { Pest.Text(form, "lblScore"), Pest.Text(form, "lblTeam1"), Pest.Text(form, "lblTeam2"), Pest.Text(form, "lblUser1"),
						Pest.Text(form, "lblUser2"), Pest.Text(form, "lblKeeper1"), Pest.Text(form, "lblKeeper2") });
				Assert.Equal(new[] { "Ronaldinho [1st]" }, Pest.Items(form, "lstG1"));
				Assert.Equal(new[] { "David Beckham (FK) [1st]" }, Pest.Items(form, "lstG2"));
				Assert.Equal(new[] { "David Beckham" }, Pest.Items(form, "lstY2"));
				Assert.Equal(new[] { "Michael Owen" }, Pest.Items(form, "lstR2"));
				Assert.Empty(Pest.Items(form, "lstY1"));
			}
			// A side whose keeper is not among the players leaves its keeper blank.
			Pest.Query(file, "UPDATE Stats SET keeperID = NULL WHERE sID = 2");
			using (frmGameStat form = new frmGameStat("1"))
			{
				Pest.Call(form, "frmGameStat_Load");
				Assert.Equal(new[] { "Brazil", "England", "Dida", "" },
					new[] { Pest.Text(form, "lblTeam1"), Pest.Text(form, "lblTeam2"), Pest.Text(form, "lblKeeper1"), Pest.Text(form, "lblKeeper2") });
			}
		}

		[Fact]
		public void ManagerStatisticsShowTheManagersTeam()
		{
			SaveMatch();
			using (frmStatsUser form = new frmStatsUser("1"))
			{
				Pest.Call(form, "frmStatsUser_Load");
				SourceGrid2.Grid grid = Pest.Get<SourceGrid2.Grid>(form, "gridRoster");
				// Row 0 is the header, so two rows mean ann managed one team, Brazil.
				Assert.Equal(2, grid.RowsCount);
				Assert.Equal(new[] { "1", "Brazil", "1", "0", "1", "0" },
					new[] { grid[1, 0].DisplayText, grid[1, 1].DisplayText, grid[1, 2].DisplayText, grid[1, 3].DisplayText, grid[1, 5].DisplayText, grid[1, 8].DisplayText });
				Assert.Equal(new[] { "Ronaldinho" }, Pest.Items(form, "lstPlayerG"));

				// A double-click on a team opens its statistics in the same competition.
				Pest.Get<ListBox>(form, "lstTeamUserG").SelectedIndex = 0;
				Pest.Call(form, "lstTeamUser_DoubleClick", Pest.Get<ListBox>(form, "lstTeamUserG"), EventArgs.Empty);
				// The team form is found by name among the open forms after the handler returns,
				// and it is closed here so it doesn't outlive the test.
				Form team = Application.OpenForms["frmStatsTeam"];
				Assert.Equal(new[] { "PEST: Brazil", "1" }, new[] { team.Text, Pest.Text(team, "lblGP") });
				team.Close();
			}
		}

		[Fact]
		public void TeamStatisticsShowRecordScorersAndLog()
		{
			SaveMatch();
			using (frmStatsTeam form = new frmStatsTeam("England", "1"))
			{
				Pest.Call(form, "frmStatsTeam_Load");
				// England's line: one game, won on the shoot-out, 1-1, three points, and the
				// yellow and red card from SaveMatch.
				Assert.Equal(new[] { "1", "1", "0", "0", "1", "1", "3", "1", "1" }, Array.ConvertAll(new[] { "lblGP", "lblW", "lblD", "lblL", "lblGF", "lblGA", "lblPTS", "lblYC", "lblRC" }, n => Pest.Text(form, n)));
				Assert.Equal(new[] { "D. Beckham" }, Pest.Items(form, "lstPlayer"));
				Assert.Equal(new[] { "Brazil" }, Pest.Items(form, "lstOpponent"));
				// The team log puts (p) before the score, unlike the game log's 1 - 1(p).
				Assert.Equal(new[] { "(p)1-1" }, Pest.Items(form, "lstScore"));
				Assert.Equal(new[] { "W" }, Pest.Items(form, "lstResult"));
			}
			// Competition 2 has no matches, so the record is zero and the log empty.
			using (frmStatsTeam form = new frmStatsTeam("England", "2"))
			{
				Pest.Call(form, "frmStatsTeam_Load");
				Assert.Equal("0", Pest.Text(form, "lblGP"));
				Assert.Empty(Pest.Items(form, "lstScore"));
			}
		}

		[Fact]
		public void PlayerProfileShowsGoalsAndCards()
		{
			SaveMatch();
			// Player 1 is Beckham in the seed, rated 85.
			using (frmPlayer form = new frmPlayer(1))
			{
				Pest.Call(form, "frmPlayer_Load");
				Assert.Equal(new[] { "David Beckham", "England", "85", "1", "1", "0" },
					Array.ConvertAll(new[] { "lblName", "lblTeam", "lblRating", "lblGoals", "lblYellow", "lblRed" }, n => Pest.Text(form, n)));
			}
		}

		[Fact]
		public void PlayerStatisticsRankScorersAndCards()
		{
			SaveMatch();
			using (frmStatsPlayer form = new frmStatsPlayer("0"))
			{
				Pest.Call(form, "frmStatsPlayer_Load");
				// Each scorer has one goal, so both share rank 1, padded to two characters.
				Assert.Equal(new[] { " 1", " 1" }, Pest.Items(form, "lstRankG"));
				Assert.Equal(new[] { "D. Beckham", "Ronaldinho" }, Pest.Items(form, "lstPlayerG"));
				Assert.Equal(new[] { "D. Beckham" }, Pest.Items(form, "lstPlayerYC"));
				Assert.Equal(new[] { "M. Owen" }, Pest.Items(form, "lstPlayerRC"));
				Assert.Equal(new[] { "England" }, Pest.Items(form, "lstTeamRC"));

				// A double-click on a scorer opens that player's profile.
				Pest.Get<ListBox>(form, "lstPlayerG").SelectedIndex = 1;
				Pest.Call(form, "lstPlayer_DoubleClick", Pest.Get<ListBox>(form, "lstPlayerG"), EventArgs.Empty);
				Form profile = Application.OpenForms["frmPlayer"];
				Assert.Equal("Ronaldinho", Pest.Text(profile, "lblName"));
				profile.Close();
			}
		}

		[Fact]
		public void SummaryPageShowsScoresStandingsAndScorers()
		{
			SaveMatch();
			string page = Path.Combine(CongruenceTests.NewDir(), "Euro-summary.htm");
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "true");
			Constants.iCurrSetting = 1;
			HTML.GenerateSummary(null, page, "1");
			string html = File.ReadAllText(page);
			// White text is England's colour, so 1(p) is England's score as the shoot-out winner.
			Assert.Contains("<td><font color=\"#FFFFFF\">  <b>1(p)</b></font></td>", html);
			// Under settings row 1 the shoot-out win is worth three points and Brazil's loss none.
			Assert.Equal(new[] { "1 England 3", "2 Brazil 0" }, Standings(html));
			Assert.Contains("<td><font color=\"#FFFFFF\">D. Beckham</font></td>", html);
		}

		/// <summary>
		/// Rank, team and points of each row of the summary's standings.
		/// </summary>
		internal static string[] Standings(string html)
		{
			// Cuts the page from the Standings heading to the Top Scorer heading, so the score
			// rows above are not matched. In each row the first cell is the rank, the second the
			// team, and, after six skipped cells, the ninth the points.
			string table = html.Substring(html.IndexOf("Standings"), html.IndexOf("Top Scorer") - html.IndexOf("Standings"));
			MatchCollection rows = Regex.Matches(table, "<tr bgcolor=\"#\\w+\">\\s*<td><font[^>]*>(\\d+)</font></td>\\s*<td><font[^>]*>([^<]*)</font></td>(?:\\s*<td><font[^>]*>[^<]*</font></td>){6}\\s*<td><font[^>]*>(\\d+)</font></td>");
			string[] result = new string[rows.Count];
			for (int i = 0; i < rows.Count; i++)
				result[i] = rows[i].Groups[1].Value + " " + rows[i].Groups[2].Value + " " + rows[i].Groups[3].Value;
			return result;
		}

		[Fact]
		public void BracketListsUsersAndTakesAUserDroppedIntoAFirstRoundSlot()
		{
			Pest.Fresh();
			using (frmRatings form = new frmRatings())
			{
				// Showing the form fills both grids before anything is read.
				form.Show();
				SourceGrid2.Grid users = Pest.Get<SourceGrid2.Grid>(form, "grid1");
				SourceGrid2.Grid bracket = Pest.Get<SourceGrid2.Grid>(form, "grid2");
				Assert.Equal(new[] { "Users", "ann", "bob" }, new[] { users[0, 0].DisplayText, users[1, 0].DisplayText, users[2, 0].DisplayText });
				// 8 players: 8 first-round slots and 4 rounds of two columns.
				Assert.Equal(new[] { 9, 8 }, new[] { bracket.RowsCount, bracket.ColumnsCount });
				Assert.Equal("Round 4", bracket[0, 6].DisplayText);

				// The third slot's middle, on the screen, as a drop reports it.
				Point slot = bracket.PointToScreen(bracket.ScrollablePanel.PointPanelToGrid(new Point(5, bracket.Rows[0].Height * 3 + bracket.Rows[3].Height / 2)));
				Pest.Call(form, "ScrollablePanel_DragDrop", bracket.ScrollablePanel, new DragEventArgs(new DataObject("bob"), 0, slot.X, slot.Y, DragDropEffects.Move, DragDropEffects.Move));
				Assert.Equal("bob", bracket[3, 0].DisplayText);
				// Only the slot under the drop changes: row 3 takes bob and row 2 stays empty.
				Assert.Equal("", bracket[2, 0].DisplayText);
				// A name dragged in over the first slot may be dropped there.
				Point first = bracket.PointToScreen(bracket.ScrollablePanel.PointPanelToGrid(new Point(5, bracket.Rows[0].Height + bracket.Rows[1].Height / 2)));
				// Created with Effect None, so the handler itself must set Move.
				DragEventArgs enter = new DragEventArgs(new DataObject("ann"), 0, first.X, first.Y, DragDropEffects.Move, DragDropEffects.None);
				Pest.Call(form, "ScrollablePanel_DragEnter", bracket.ScrollablePanel, enter);
				Assert.Equal(DragDropEffects.Move, enter.Effect);

				// Setting the text rebuilds the bracket: 5 players still need 8 slots, so the size
				// stays, while 2 players need 2 slots in 2 rounds, giving 3 rows and 4 columns.
				Pest.Get<TextBox>(form, "m_txtPlayers").Text = "5";
				Assert.Equal(new[] { 9, 8 }, new[] { bracket.RowsCount, bracket.ColumnsCount });
				Pest.Get<TextBox>(form, "m_txtPlayers").Text = "2";
				Assert.Equal(new[] { 3, 4 }, new[] { bracket.RowsCount, bracket.ColumnsCount });
				// The users are listed once however often the bracket is rebuilt.
				Assert.Equal(3, users.RowsCount);
			}
		}

		[Fact]
		public void PlayerIsEditedAndAdded()
		{
			string file = Pest.Fresh();
			using (frmEditPlayers form = new frmEditPlayers())
			{
				Pest.Call(form, "frmEditPlayers_Load");
				Pest.Get<ListBox>(form, "lstPlayers").SelectedIndex = 5;	// Barthez, Beckham, Dida, Henry, James, Owen
				Assert.Equal("Owen", Pest.Text(form, "txtLastName"));
				Pest.Get<TextBox>(form, "txtRating").Text = "88";
				// Index 2 is France, team 2, stored as Nation 2.
				Choose(form, "cmbTeam", 2);	// Brazil, England, France
				Pest.Call(form, "btnSave_Click");
				Assert.Equal("Michael|Owen|2|88", Pest.Query(file, "SELECT FirstName || '|' || LastName || '|' || Nation || '|' || CurrAbility FROM Players WHERE pID = 2"));

				Pest.Get<TextBox>(form, "txtFirstName").Text = "Wayne";
				Pest.Get<TextBox>(form, "txtLastName").Text = "Rooney";
				Choose(form, "cmbTeam", 1);
				Pest.Call(form, "btnAdd_Click");
				// The new player takes pID 8 after the seven seed players and keeps the 88 still
				// in the rating box.
				Assert.Equal("Wayne|Rooney|1|88", Pest.Query(file, "SELECT FirstName || '|' || LastName || '|' || Nation || '|' || CurrAbility FROM Players WHERE pID = 8"));
				// The list shows last name, comma, first name, and the new player is the selected
				// item.
				Assert.Equal("Rooney, Wayne", Pest.Get<ListBox>(form, "lstPlayers").SelectedItem);
				// The cached players table, which the other screens read, has the change.
				Assert.Equal(8, Constants.PESTDB.GetTable(Constants.tblPlayers).Rows.Count);

				Pest.Get<TextBox>(form, "txtLastName").Text = "";
				// A blank last name refuses the add with one message.
				Assert.Equal(new[] { "A player needs a last name, a team and a rating." }, Pest.Answering(() => Pest.Call(form, "btnAdd_Click")));
			}
		}
	}
}
