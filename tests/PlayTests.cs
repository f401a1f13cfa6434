/*
 * Plays through the rules: drawing one or three, recycling the waste with its classic cost and
 * Vegas limit, and single-card moves with their points. It also covers auto-move, undo,
 * auto-collect and a win. Positions are written with RUN.SAVED before the player starts, so each
 * test begins from a known layout, score and move count. COUNT counts the cards with a given DTYPE
 * and DN. TOP_STOCK names the DN 1 stock card with the highest Z, which is the card the tests tap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	static int COUNT(string DTYPE, int DN) { return GL.DECK.Values.Count(C => C.DTYPE == DTYPE && C.DN == DN); }

	static string TOP_STOCK() { return GL.DECK.Values.Where(C => C.DTYPE == "DECK" && C.DN == 1).OrderBy(C => C.Z).Last().GO.name; }

	[Fact]
	public void DRAW_ONE_TURNS_THE_TOP_STOCK_CARD_TO_THE_WASTE()
	{
		RUN.DEALT();
		string TOP = TOP_STOCK();
		RUN.DO("tap " + TOP);
		var C = GL.DECK.Values.First(D => D.GO.name == TOP);
		// The drawn card gets DN 2, face up, and D2_N 1 as the last waste card. The stock goes
		// from 24 to 23, and the move count is saved to PlayerPrefs at once.
		Assert.Equal(new[] { 2, 1, 1 }, new[] { C.DN, C.CBG_STS, C.D2_N });
		Assert.Equal(GL.DECK_POSES["DECK_2"].transform.position.x, C.GO.transform.position.x);
		Assert.Equal(new[] { 23, 1, 1 }, new[] { GL.DECK_1_CNT, GL.MOVES_COUNT, PlayerPrefs.GetInt("MOVES_COUNT") });
	}

	[Fact]
	public void DRAW_THREE_FANS_OUT_AND_TAKES_WHAT_IS_LEFT()
	{
		// Foundations hold 13 + 13 + 13 + 6 = 45 cards and the column holds 3, so the stock starts
		// with 52 - 48 = 4 cards.
		RUN.DEALT(null, () => RUN.SAVED(new[] { "VK DK KK" }, new[] { "B 13", "C 13", "V 13", "K 6" }));
		RUN.DO("click STNGS_BLK_UI_A.SWITCH_BTN_CLK DRAW3", "tap " + TOP_STOCK());
		float X = GL.DECK_POSES["DECK_2"].transform.position.x;
		var WASTE = GL.DECK.Values.Where(C => C.DN == 2 && C.DTYPE == "DECK").OrderBy(C => C.D2_N).ToList();
		Assert.Equal(new[] { 1, 2, 3 }, WASTE.Select(C => C.D2_N));
		// The three drawn cards fan left from the waste spot in steps of 50; D2_N 1 marks the
		// newest, which stays on the spot.
		Assert.Equal(new[] { X, X - 50, X - 100 }, WASTE.Select(C => C.GO.transform.position.x));
		// The second tap finds only one card left and takes it. The waste then holds 4 cards with
		// D2_N 0 to 3, and each tap counts as one move.
		RUN.DO("tap " + TOP_STOCK());
		Assert.Equal(0, COUNT("DECK", 1));
		Assert.Equal(new[] { 0, 1, 2, 3 }, GL.DECK.Values.Where(C => C.DN == 2 && C.DTYPE == "DECK").OrderBy(C => C.DN_N).Select(C => C.D2_N));
		Assert.Equal(2, GL.MOVES_COUNT);
	}

	[Fact]
	public void RECYCLE_IN_CLASSIC_COSTS_20_DOWN_TO_0()
	{
		// The stock has 52 - 1 - 3 = 48 cards. The recycle returns all 51 face down and costs 20,
		// so 30 becomes 10. A second recycle would reach -10, but the score stops at 0.
		RUN.DEALT(null, () => RUN.SAVED(new[] { "KB" }, null, "2B 3B 4B", 30, 4));
		RUN.DO("click GAME_A.MIX_BTN_CLK");
		Assert.Equal(new[] { 0, 51, 10 }, new[] { COUNT("DECK", 2), COUNT("DECK", 1), GL.SCORE_COUNT });
		Assert.All(GL.DECK.Values.Where(C => C.DTYPE == "DECK"), C => Assert.Equal(0, C.CBG_STS));
		RUN.DO("click GAME_A.MIX_BTN_CLK");
		Assert.Equal(0, GL.SCORE_COUNT);
	}

	/// <summary>
	/// Chooses score entry 2 in the settings, then restarts in the same folder with SAVE writing
	/// the position, so the game starts in Vegas mode from that layout.
	/// </summary>
	static void VEGAS(System.Action SAVE)
	{
		RUN.DEALT();
		RUN.DO("click MN_BTM_BLK_UI_A.SETTINGS_BTN_CLK", "select STNGS_BLK_UI/SCORE_TXT/SCORE_DD 2", "click STNGS_BLK_UI_A.CLOSE_BTN_CLK");
		RUN.DEALT(RUN.DIR, SAVE);
		Assert.Equal("VEGAS", GL.STNGS_BLK_UI.SCORE_WHAT);
	}

	[Fact]
	public void VEGAS_RECYCLES_THREE_TIMES_AND_SCORES_5_A_FOUNDATION_CARD()
	{
		// After 2K, AK and 3B are placed, 49 cards remain in the stock. Each pass draws one card
		// and recycles it, so the waste is empty after each of three recycles.
		VEGAS(() => RUN.SAVED(new[] { "2K" }, new[] { "K 1" }, "3B", -40, 3));
		for (int i = 1; i <= 3; i++)
		{
			RUN.DO("tap " + TOP_STOCK(), "click GAME_A.MIX_BTN_CLK");
			Assert.Equal(0, COUNT("DECK", 2));
		}
		// A fourth recycle is refused: the drawn card stays on the waste and GL.DECK_MIX_CNT stays
		// at 3.
		RUN.DO("tap " + TOP_STOCK(), "click GAME_A.MIX_BTN_CLK");
		Assert.Equal(1, COUNT("DECK", 2));
		Assert.Equal(3, GL.DECK_MIX_CNT);
		// 2K goes onto the foundation holding AK, scoring 5: -40 + 5 = -35.
		RUN.DO("tap " + RUN.NAME("2K"));
		Assert.Equal(new[] { 2, -35 }, new[] { GL.DECK_A[1].COUNT, GL.SCORE_COUNT });
	}

	[Fact]
	public void ONE_CARD_MOVES_FROM_WASTE_COLUMN_AND_FOUNDATION()
	{
		// Columns are 9B face down above 5V, then 6C, 7V and 3K. The foundations hold AK and 2K,
		// plus AB, and the waste holds 4B.
		RUN.DEALT(null, () => RUN.SAVED(new[] { "9B | 5V", "6C", "7V", "3K" }, new[] { "K 2", "B 1" }, "4B"));
		RUN.DO("click STNGS_BLK_UI_A.SWITCH_BTN_CLK AMOVE");
		string FIVE = RUN.NAME("5V");
		// 7V refuses 5V, so it goes back one GL.CY below column 1's position, with no move or
		// score counted.
		RUN.DO("down " + FIVE, "move K_3", "up K_3");
		Assert.Equal(new[] { 1, 0, 0 }, new[] { RUN.CARD("5V").DN, GL.MOVES_COUNT, GL.SCORE_COUNT });
		Assert.Equal(GL.DECK_K[1].POS.y - GL.CY, GL.DECK[GL.DECK.Values.First(C => C.GO.name == FIVE).I].GO.transform.position.y);
		RUN.DO("down " + FIVE, "move K_2", "up K_2");
		// 5V onto 6C scores 5, and 9B, now uncovered, turns face up.
		Assert.Equal(new[] { 2, 1, 1, 5 }, new[] { RUN.CARD("5V").DN, RUN.CARD("9B").CBG_STS, GL.MOVES_COUNT, GL.SCORE_COUNT });
		RUN.DO("down " + RUN.NAME("4B"), "move K_2", "up K_2");
		// 4B from the waste onto 5V scores 5 more (10), becomes card 3 of column 2 and empties the
		// waste.
		Assert.Equal(new[] { 2, 3, 0, 10 }, new[] { RUN.CARD("4B").DN, RUN.CARD("4B").DN_N, COUNT("DECK", 2), GL.SCORE_COUNT });
		string THREE = RUN.NAME("3K");
		RUN.DO("down " + THREE, "move A_1", "up A_1");
		// 3K onto foundation 1 (AK 2K) adds 10 for a total of 20 and empties column 4.
		Assert.Equal(new[] { 3, 0, 20 }, new[] { GL.DECK_A[1].COUNT, GL.DECK_K[4].COUNT, GL.SCORE_COUNT });
		RUN.DO("down " + THREE, "move K_2", "up K_2");
		// Taking 3K back from the foundation onto 4B costs 15, bringing 20 down to 5.
		Assert.Equal(new[] { 2, 4, 5, 4 }, new[] { GL.DECK_A[1].COUNT, GL.DECK_K[2].COUNT, GL.SCORE_COUNT, GL.MOVES_COUNT });
		RUN.DO("down " + RUN.NAME("AB"), "move A_3", "up A_3");
		// AB moves from foundation 2 to the empty foundation 3 and counts a move, but the score
		// stays at 5.
		Assert.Equal(new[] { 0, 1, 5, 5 }, new[] { GL.DECK_A[2].COUNT, GL.DECK_A[3].COUNT, GL.SCORE_COUNT, GL.MOVES_COUNT });
	}

	[Fact]
	public void AUTO_MOVE_PREFERS_THE_FOUNDATION_AND_IS_OFF_WHEN_SWITCHED_OFF()
	{
		RUN.DEALT(null, () => RUN.SAVED(new[] { "2K", "3B", "VC" }, new[] { "K 1" }));
		// 2K goes to the foundation over AK even though 3B in column 2 would also take it.
		RUN.DO("tap " + RUN.NAME("2K"));
		Assert.Equal(new[] { "A", "1" }, new[] { RUN.CARD("2K").DTYPE, RUN.CARD("2K").DN + "" });
		// With AMOVE switched, tapping 3B leaves it in column 2, so only the first tap counts as a
		// move.
		RUN.DO("click STNGS_BLK_UI_A.SWITCH_BTN_CLK AMOVE", "tap " + RUN.NAME("3B"));
		Assert.Equal(new[] { "K", "2" }, new[] { RUN.CARD("3B").DTYPE, RUN.CARD("3B").DN + "" });
		Assert.Equal(1, GL.MOVES_COUNT);
	}

	[Fact]
	public void UNDO_TAKES_BACK_A_MOVE_AND_NOTHING_AT_THE_START()
	{
		RUN.DEALT();
		RUN.DO("click MN_BTM_BLK_UI_A.UNDO_BTN_CLK");
		Assert.Equal(0, GL.MOVES_COUNT);
		string TOP = TOP_STOCK();
		RUN.DO("tap " + TOP, "click MN_BTM_BLK_UI_A.UNDO_BTN_CLK");
		var C = GL.DECK.Values.First(D => D.GO.name == TOP);
		// Undoing the draw puts the card face down back at the stock spot with 24 cards there. The
		// move count still rises to 2, because the draw and the undo each count.
		Assert.Equal(new[] { 1, 0, 24, 2 }, new[] { C.DN, C.CBG_STS, GL.DECK_1_CNT, GL.MOVES_COUNT });
		Assert.Equal(GL.DECK_POSES["DECK_1"].transform.position.x, C.GO.transform.position.x);
	}

	[Fact]
	public void AUTO_COLLECT_SHOWS_ONCE_ALL_ARE_UP_AND_FLIES_ALL_HOME()
	{
		// Only 5C is face down in the columns. Tapping 4K moves it off and uncovers 5C, and the
		// collect button appears once that happens.
		RUN.DEALT(null, () => RUN.SAVED(new[] { "5C | 4K", "5B" }));
		Assert.Null(Host.Lookup("ACOL_BTN"));
		RUN.DO("tap " + RUN.NAME("4K"));
		Assert.Contains("ACOL_BTN/Text (0, 40) \"Collect pack\"", RUN.DO("show"));
		RUN.DO("click GAME_A.ACOL_BTN_CLK");
		Assert.Equal(new[] { 1, 0 }, new[] { GL.S_ACOL, GL.GAME_STS });
		Assert.All(GL.DECK.Values, C => Assert.Equal(1, C.CBG_STS));
		RUN.DO("wait 12");
		Assert.NotNull(Host.Lookup("WIN_BLK_UI"));
	}

	[Fact]
	public void WIN_ENTERS_THE_TOP_10_CLEARS_THE_SAVE_AND_DEALS_ANEW()
	{
		RUN.DEALT(null, () =>
		{
			// All cards except KK are on the foundations, with suit K up to 12. Tapping KK wins:
			// 60 + 10 = 70 enters the top 10 between the saved 100 and 50, the move count reaches
			// 6, and the save is cleared.
			RUN.SAVED(new[] { "KK" }, new[] { "B 13", "C 13", "V 13", "K 12" }, "", 60, 5);
			PlayerPrefs.SetInt("RSLTS.CLASSIC[1]", 100);
			PlayerPrefs.SetInt("RSLTS.CLASSIC[2]", 50);
		});
		RUN.DO("tap " + RUN.NAME("KK"), "wait 1");
		Assert.Equal(new[] { 100, 70, 50, 0 }, Enumerable.Range(1, 4).Select(i => PlayerPrefs.GetInt("RSLTS.CLASSIC[" + i + "]")));
		Assert.Equal(0, PlayerPrefs.GetInt("DECK[1].DN"));
		RUN.DO("wait 5");
		// Five seconds after the win, every card is more than 700 units from the position of its
		// foundation.
		Assert.All(GL.DECK.Values, C => Assert.True(Vector2.Distance(C.GO.transform.position, GL.DECK_A[C.DN].POS) > 700));
		string SHOW = RUN.DO("show");
		Assert.Contains("WIN_BLK_UI/SCORE_TXT/SCORE_CXT (0, 0) \"70\"", SHOW);
		Assert.Contains("WIN_BLK_UI/MOVES_TXT/MOVES_CXT (0, 0) \"6\"", SHOW);
		Assert.Matches("WIN_BLK_UI/TIME_TXT/TIME_CXT \\(0, 0\\) \"[5-9]\"", SHOW);
		string OUT = RUN.DO("click WIN_BLK_UI_A.CLOSE_BTN_CLK", "wait 4");
		Assert.Equal(new[] { 24, 0 }, new[] { GL.DECK_1_CNT, GL.MOVES_COUNT });
		Assert.Null(Host.Lookup("WIN_BLK_UI"));
		Assert.DoesNotContain("ad full-screen", OUT);
	}
}
