/*
 * Drives the game's panels through RUN.DO clicks and the show dump. It covers the new-game dialog
 * (restart, top 10 and new deal) and the settings switches and drop-downs with their reload after
 * a restart. It also covers rotation layout, the back key closing panels in turn, the interface
 * language and GL.S_TTR pointer steps. Tests that restart pass RUN.DIR so the PlayerPrefs of the
 * first start are read again. DEAL lists card ids in GL.DECK order, so two different lists mean a
 * different deal.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class PanelTests
{
	static int[] DEAL() { return GL.DECK.Values.Select(C => C.ID).ToArray(); }

	[Fact]
	public void NEW_GAME_DIALOG_DEALS_RESTARTS_AND_OPENS_THE_TOP_10()
	{
		RUN.DEALT();
		int[] FIRST = DEAL();
		// Each card's DN, DTYPE and DN_N are joined into one string. This lets the layout after
		// restart be compared with the deal, even though a stock tap changes it in between.
		var START = GL.DECK.Values.Select(C => C.DN + C.DTYPE + C.DN_N).ToArray();
		RUN.DO("tap " + GL.DECK.Values.Where(C => C.DTYPE == "DECK").OrderBy(C => C.Z).Last().GO.name);
		RUN.DO("click MN_BTM_BLK_UI_A.NEWG_BTN_CLK");
		Assert.Contains("NEWG_BLK_UI/RESTART_BTN/Text (0, 0) \"Restart\"", RUN.DO("show"));
		Assert.True(GL.NEWG_BLK_UI.SCORE_BTN.interactable);
		// Restart lays the same deal out again and closes the dialog.
		RUN.DO("click NEWG_BLK_UI_A.RSTR_BTN_CLK");
		Assert.Equal(START, GL.DECK.Values.Select(C => C.DN + C.DTYPE + C.DN_N));
		Assert.Null(Host.Lookup("NEWG_BLK_UI"));
		RUN.DO("click MN_BTM_BLK_UI_A.NEWG_BTN_CLK", "click NEWG_BLK_UI_A.LBRD_BTN_CLK");
		Assert.Contains("LBRD_BLK_UI/RSLT_TXT[10] (0, 0) \"10. ...\"", RUN.DO("show"));
		RUN.DO("click LBRD_BLK_UI_A.OK_BTN_CLK", "click NEWG_BLK_UI_A.NEWG_CLK", "wait 3");
		// A new deal gives a different id order, 24 cards in the stock again, and no moves.
		Assert.NotEqual(FIRST, DEAL());
		Assert.Equal(new[] { 24, 0 }, new[] { GL.DECK_1_CNT, GL.MOVES_COUNT });
		// After score entry 0 is chosen and a new game is dealt, the dialog's SCORE_BTN is no
		// longer interactable.
		RUN.DO("click MN_BTM_BLK_UI_A.SETTINGS_BTN_CLK", "select STNGS_BLK_UI/SCORE_TXT/SCORE_DD 0", "click NEWG_BLK_UI_A.NEWG_CLK", "wait 3");
		RUN.DO("click MN_BTM_BLK_UI_A.NEWG_BTN_CLK");
		Assert.False(GL.NEWG_BLK_UI.SCORE_BTN.interactable);
	}

	[Fact]
	public void SETTINGS_SHOW_SAVE_AND_COME_BACK()
	{
		RUN.DEALT();
		RUN.DO("click MN_BTM_BLK_UI_A.SETTINGS_BTN_CLK");
		// Each of the six switches is clicked once. After restart, DRAW3 and MSC read 1 and the
		// other four read 0.
		foreach (string S in new[] { "DRAW3", "TIME_AND_MOVES", "ORIENTATION", "AMOVE", "SND", "MSC" }) { RUN.DO("click STNGS_BLK_UI_A.SWITCH_BTN_CLK " + S); }
		string OUT = RUN.DO("select STNGS_BLK_UI/TRACK_TXT/TRACK_DD 1", "select STNGS_BLK_UI/SCORE_TXT/SCORE_DD 2", "show");
		Assert.Contains("sound ALL/MSC/Dreams_Production_Music_-_Royalty_Free_from_AudioB", OUT);
		Assert.Contains("STNGS_BLK_UI/DRAW3_TXT/SWITCH_IMG (0, 0) [ALL/IMG/SWITCH_ON]", OUT);
		Assert.Contains("STNGS_BLK_UI/AMOVE_TXT/SWITCH_IMG (0, 0) [ALL/IMG/SWITCH_OFF]", OUT);
		Assert.DoesNotContain("STM_BLK_UI/SCORE_TXT", OUT);
		Assert.Equal("CLASSIC", GL.STNGS_BLK_UI.SCORE_WHAT);
		RUN.DO("click STNGS_BLK_UI_A.CLOSE_BTN_CLK");
		Assert.Null(Host.Lookup("STNGS_BLK_UI"));
		// Restarting in the same folder shows that the switches, score mode, track and drop-down
		// value were all read back from PlayerPrefs.
		RUN.START(RUN.DIR);
		OUT = RUN.DO("wait 3");
		var S2 = GL.STNGS_BLK_UI;
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 1 }, new[] { S2.S_DRAW3, S2.S_TIME_AND_MOVES, S2.S_ORIENTATION, S2.S_AMOVE, S2.S_SND, S2.S_MSC });
		Assert.Equal(new[] { "VEGAS", "Dreams_Production_Music_-_Royalty_Free_from_AudioB" }, new[] { S2.SCORE_WHAT, S2.TRACK_WHAT });
		Assert.Contains("sound ALL/MSC/Dreams_Production_Music_-_Royalty_Free_from_AudioB", OUT);
		Assert.Equal(2, S2.SCORE_DD.value);
	}

	[Fact]
	public void DEVICE_TURN_LAYS_OUT_LANDSCAPE_AND_BACK_ONLY_WITH_ORIENTATION_ON()
	{
		RUN.DEALT();
		var CARD = GL.DECK.Values.First(C => C.DTYPE == "K" && C.DN == 7 && C.DN_N == 7);
		// In landscape GL.CY is 25, so the seventh card of column 7 sits six steps below 150 at x
		// -540: 150 - 150 = 0.
		RUN.DO("turn LandscapeLeft", "wait 1");
		Assert.Equal(new object[] { "L", 450f, 25 }, new object[] { GL.ORNT, GL.CMR.orthographicSize, GL.CY });
		Assert.Equal(new Vector2(-540, 150 - 6 * 25), (Vector2)CARD.GO.transform.position);
		Assert.Contains("ORNT_BLK_UI/L/MN_BTM_BLK_UI/HINT_BTN/Text", RUN.DO("show"));
		// Back in portrait GL.CY is 52, so the same card is at x -390 and y 380 - 312 = 68.
		RUN.DO("turn Portrait", "wait 1");
		Assert.Equal(new object[] { "P", 800f, 52 }, new object[] { GL.ORNT, GL.CMR.orthographicSize, GL.CY });
		Assert.Equal(new Vector2(-390, 380 - 6 * 52), (Vector2)CARD.GO.transform.position);
		// With ORIENTATION switched, turning the device leaves GL.ORNT at "P".
		RUN.DO("click STNGS_BLK_UI_A.SWITCH_BTN_CLK ORIENTATION", "turn LandscapeRight", "wait 1");
		Assert.Equal("P", GL.ORNT);
	}

	[Fact]
	public void BACK_KEY_CLOSES_PICKERS_PANELS_THE_TOP_10_THEN_QUITS()
	{
		RUN.DEALT();
		// Escape closes the faces picker (entry 4) first and leaves the themes panel open; the
		// next Escape closes that panel too.
		RUN.DO("click MN_BTM_BLK_UI_A.THEMES_UI_CLK", "click THEMS_BLK_UI_A.NW_ID_CLK 4", "key Escape", "wait 0.1");
		Assert.Null(Host.Lookup("THEMS_CARD_FACES_BLK_UI"));
		Assert.NotNull(Host.Lookup("THEMS_BLK_UI"));
		RUN.DO("key Escape", "wait 0.1", "click MN_BTM_BLK_UI_A.NEWG_BTN_CLK", "click NEWG_BLK_UI_A.LBRD_BTN_CLK");
		Assert.Null(Host.Lookup("THEMS_BLK_UI"));
		RUN.DO("key Escape", "wait 0.1");
		Assert.Null(Host.Lookup("NEWG_BLK_UI"));
		Assert.NotNull(Host.Lookup("LBRD_BLK_UI"));
		// PLAYER.CMD returns true for the Escape that closes the top 10 and false for the next
		// one, when no panel is left.
		Assert.True(PLAYER.CMD("key Escape"));
		RUN.DO("wait 0.1");
		Assert.Null(Host.Lookup("LBRD_BLK_UI"));
		Assert.False(PLAYER.CMD("key Escape"));
	}

	[Fact]
	public void LANGUAGE_FOLLOWS_THE_DEVICE_UNLESS_SET()
	{
		CultureInfo WAS = CultureInfo.CurrentUICulture;
		try
		{
			// The UI culture is set to Russian, so the score caption comes out in that language
			// until language entry 0 is chosen. The restart in the same folder keeps that choice.
			// The culture is restored in finally so later tests are not affected.
			CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
			RUN.DEALT();
			Assert.Contains("STM_BLK_UI/SCORE_TXT (0, 795) \"Счет:\"", RUN.DO("show"));
			RUN.DO("click MN_BTM_BLK_UI_A.SETTINGS_BTN_CLK", "select STNGS_BLK_UI/LNG_TXT/LNG_DD 0");
			Assert.Contains("STNGS_BLK_UI/LNG_TXT (0, 0) \"Language\"", RUN.DO("show"));
			RUN.DEALT(RUN.DIR);
			Assert.Contains("ORNT_BLK_UI/P/MN_BTM_BLK_UI/UNDO_BTN/Text (0, -720) \"Undo\"", RUN.DO("show"));
		}
		finally { CultureInfo.CurrentUICulture = WAS; }
	}

	[Fact]
	public void FIRST_GAME_POINTERS_STEP_AND_HIDE()
	{
		RUN.START();
		RUN.DO("wait 1");
		Assert.NotNull(Host.Lookup("TTR_PNTR_BLK[1]"));
		RUN.DO("click MN_BTM_BLK_UI_A.SETTINGS_BTN_CLK");
		Assert.Null(Host.Lookup("TTR_PNTR_BLK[2]"));
		RUN.DO("click STNGS_BLK_UI_A.CLOSE_BTN_CLK", "wait 5");
		// Once settings close and 5 seconds pass, GL.S_TTR is 3 and pointer 1 stands at (170, 0).
		// Opening themes and waiting moves it to 4 and removes the pointer.
		Assert.Equal(3, GL.S_TTR);
		Assert.Equal(new Vector3(170, 0), Host.Lookup("TTR_PNTR_BLK[1]").transform.position);
		RUN.DO("click MN_BTM_BLK_UI_A.THEMES_UI_CLK", "wait 10");
		Assert.Equal(4, GL.S_TTR);
		Assert.Null(Host.Lookup("TTR_PNTR_BLK[1]"));
	}
}
