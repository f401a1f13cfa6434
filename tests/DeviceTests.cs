/*
 * Tests what the game does with the device and outside services: a game restored after quitting,
 * the pending reminder, ad timing, sharing and rating, the loading spinner and FPS counter, and
 * click sounds. Each test drives the player through RUN.DO commands and reads the printed output
 * or GL state. The first test builds a position with RUN.SAVED and plays two moves. It records
 * every card's fields and the counters, then restarts in the same folder so the PlayerPrefs
 * written before quitting are read again.
 */
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using Xunit;

public class DeviceTests
{
	[Fact]
	public void A_GAME_QUIT_COMES_BACK_AS_IT_WAS()
	{
		// Column 1 has 3B face down above 7C 6K 5B, and the foundation "K 2" holds the ace and 2
		// of suit K. The saved score is 40 and the saved move count is 3.
		RUN.DEALT(null, () => RUN.SAVED(new[] { "3B | 7C 6K 5B", "KV DC", "VB 10K", "9C" }, new[] { "K 2" }, "", 40, 3));
		// Tapping 9C and then the stock card with the highest Z makes two moves, so the count goes
		// from 3 to 5 while the score stays at 40.
		RUN.DO("tap " + RUN.NAME("9C"), "tap " + GL.DECK.Values.Where(C => C.DTYPE == "DECK").OrderBy(C => C.Z).Last().GO.name);
		Assert.Equal(new[] { 40, 5 }, new[] { GL.SCORE_COUNT, GL.MOVES_COUNT });
		// Each card's world position is cast to Vector2 so the comparison after restart ignores
		// depth.
		var WAS = GL.DECK.Values.Select(C => new { C.ID, C.DTYPE, C.DN, C.DN_N, C.D2_N, C.CBG_STS, C.Z, P = (Vector2)C.GO.transform.position }).ToList();
		int[] COUNTERS = { GL.DECK_1_CNT, GL.DECK_2_CNT, GL.D2_N_LAST, GL.ID_D2_LAST, GL.DECK_MIX_CNT, GL.DECK_K[3].COUNT, GL.DECK_K[3].ID_CARD_LAST, GL.DECK_A[1].COUNT };
		RUN.DO("quit");
		// RUN.DIR reuses the folder of the first start, so this start reads the save written at
		// quit rather than dealing anew.
		RUN.START(RUN.DIR);
		RUN.DO("wait 1");
		Assert.Equal(WAS, GL.DECK.Values.Select(C => new { C.ID, C.DTYPE, C.DN, C.DN_N, C.D2_N, C.CBG_STS, C.Z, P = (Vector2)C.GO.transform.position }));
		Assert.Equal(COUNTERS, new[] { GL.DECK_1_CNT, GL.DECK_2_CNT, GL.D2_N_LAST, GL.ID_D2_LAST, GL.DECK_MIX_CNT, GL.DECK_K[3].COUNT, GL.DECK_K[3].ID_CARD_LAST, GL.DECK_A[1].COUNT });
		Assert.Equal(new[] { 40, 5 }, new[] { GL.SCORE_COUNT, GL.MOVES_COUNT });
	}

	[Fact]
	public void ONE_REMINDER_PENDING_RENEWED_EVERY_10_MINUTES()
	{
		RUN.DEALT();
		Assert.Single(NotificationManager.PENDING);
		var FIRST = NotificationManager.PENDING[0];
		Assert.Equal(new object[] { 48.0, "Notification", "Come on and play!" }, new object[] { FIRST.Delay.TotalHours, FIRST.Title, FIRST.Message });
		// After 590 seconds, still under 600, the same reminder object is pending. Fifteen more
		// seconds reach 605, and a new reminder replaces it while exactly one stays pending.
		RUN.DO("wait 590");
		Assert.Same(FIRST, NotificationManager.PENDING.Single());
		RUN.DO("wait 15");
		Assert.NotSame(FIRST, NotificationManager.PENDING.Single());
	}

	[Fact]
	public void BANNER_AFTER_5_SECONDS_AND_A_FULL_SCREEN_AD_ON_A_NEW_GAME()
	{
		RUN.START();
		// At 4.5 seconds there is no banner yet; the next second crosses the 5-second mark and the
		// banner shows.
		Assert.DoesNotContain("ad banner", RUN.DO("wait 4.5"));
		Assert.Contains("ad banner", RUN.DO("wait 1"));
		string OUT = RUN.DO("click MN_BTM_BLK_UI_A.NEWG_BTN_CLK", "click NEWG_BLK_UI_A.NEWG_CLK", "wait 2");
		Assert.Contains("ad full-screen", OUT);
	}

	[Fact]
	public void SHARE_REACHES_THE_SHARE_SHEET_AND_RATE_OPENS_THE_STORE()
	{
		RUN.DEALT();
		string OUT = RUN.DO("click ShareAndRate.OnAndroidTextSharingClick", "wait 0.1");
		Assert.Contains("Android android.content.Intent.setAction(ACTION_SEND)", OUT);
		Assert.Contains("Android android.content.Intent.setType(text/plain)", OUT);
		Assert.Contains("Android android.content.Intent.putExtra(EXTRA_SUBJECT, Good Game!)", OUT);
		Assert.Contains("Android android.content.Intent.putExtra(EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.solitaire)", OUT);
		Assert.Contains("Android currentActivity.startActivity(android.content.Intent.createChooser(android.content.Intent, Share Via))", OUT);
		Assert.Contains("OpenURL market://details?id=com.example.solitaire", RUN.DO("click ShareAndRate.RateUs"));
	}

	[Fact]
	public void SPINNER_TURNS_WHILE_LOADING_AND_THE_FRAME_COUNTER_SHOWS_FPS()
	{
		RUN.START();
		Assert.Contains("GUI LOADING at (415, 1315, 250, 250) turned 6.7", RUN.DO("show"));
		RUN.DO("wait 3");
		Assert.InRange(int.Parse(Host.Lookup("FPS").GetComponent<UnityEngine.UI.Text>().text), 28, 29);
	}

	[Fact]
	public void CLICKS_PLAY_THE_CARD_SOUND()
	{
		RUN.DEALT();
		Assert.Contains("sound ALL/SND/CARD", RUN.DO("click BTN_A.CLK"));
		Assert.Contains("sound ALL/SND/CARD", RUN.DO("click GAME_A.BTN_CLK"));
		// With SND switched off, GAME_A.BTN_CLK plays nothing, yet BTN_A.CLK still plays the card
		// sound.
		RUN.DO("click STNGS_BLK_UI_A.SWITCH_BTN_CLK SND");
		Assert.DoesNotContain("sound", RUN.DO("click GAME_A.BTN_CLK"));
		Assert.Contains("sound ALL/SND/CARD", RUN.DO("click BTN_A.CLK"));
	}
}
