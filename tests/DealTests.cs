/*
 * Checks a fresh deal from RUN.DEALT. Columns 1 to 7 must hold 1 to 7 cards, with CBG_STS 1 only
 * on each column's last card. The remaining 24 cards must have DTYPE "DECK" and DN 1, the deal
 * must be written to PlayerPrefs, and the score, time and moves captions must be shown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DealTests
{
	[Fact]
	public void START_DEALS_SEVEN_COLUMNS_AND_SAVES()
	{
		RUN.DEALT();
		for (int K = 1; K <= 7; K++)
		{
			var COL = GL.DECK.Values.Where(C => C.DTYPE == "K" && C.DN == K).OrderBy(C => C.DN_N).ToList();
			Assert.Equal(K, COL.Count);
			Assert.Equal(K, GL.DECK_K[K].COUNT);
			Assert.All(COL, C => Assert.Equal(C == COL.Last() ? 1 : 0, C.CBG_STS));
		}
		Assert.Equal(24, GL.DECK.Values.Count(C => C.DTYPE == "DECK" && C.DN == 1));
		Assert.Equal(24, GL.DECK_1_CNT);
		Assert.Single(GL.DECKS_H);
		Assert.NotEqual(0, PlayerPrefs.GetInt("DECK[1].DN"));
		string SHOW = RUN.DO("show");
		Assert.Contains("STM_BLK_UI/SCORE_TXT (0, 795) \"Score:\"", SHOW);
		Assert.Contains("STM_BLK_UI/TIME_TXT (0, 795) \"Time:\"", SHOW);
		Assert.Contains("STM_BLK_UI/MOVES_TXT (0, 795) \"Moves:\"", SHOW);
	}
}
