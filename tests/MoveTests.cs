/*
 * Covers dragging and hints. A drag carries the grabbed card together with those below it, and a
 * drop on a spot that does not accept the card sends it back without counting a move. The hint
 * button steps through a candidate move or does nothing when there is none. AMOVE_OFF flips the
 * auto-move switch, so a down, move, up sequence acts as a plain drag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MoveTests
{
	static void AMOVE_OFF() { RUN.DO("click STNGS_BLK_UI_A.SWITCH_BTN_CLK AMOVE"); }

	[Fact]
	public void A_RUN_FOLLOWS_THE_FINGER_AND_MOVES_AS_ONE()
	{
		// Column 1 is 5B face down under 9C 8K, so grabbing 9C also carries 8K. The two cards show
		// as DADS[0] at the pointer and DADS[1] one GL.CY lower.
		RUN.DEALT(null, () => RUN.SAVED(new[] { "5B | 9C 8K", "10V", "7V" }));
		AMOVE_OFF();
		string NINE = RUN.NAME("9C");
		RUN.DO("down " + NINE, "move K_3");
		Vector3 AT = Host.Lookup("K_3").transform.position;
		Assert.Equal(new Vector3(AT.x, AT.y), Host.Lookup("DADS[0]").transform.position);
		Assert.Equal(new Vector3(AT.x, AT.y - GL.CY), Host.Lookup("DADS[1]").transform.position);
		// Column 3 ends in 7V, which refuses the 9C run, so it stays in column 1 and the move
		// count stays 0.
		RUN.DO("up K_3");
		Assert.Equal(1, RUN.CARD("9C").DN);
		Assert.Equal(0, GL.MOVES_COUNT);
		// Column 2 ends in 10V, which takes the run. 5B, now last in column 1, turns face up, and
		// one move is counted.
		RUN.DO("down " + NINE, "move K_2", "up K_2");
		Assert.Equal(new[] { "10V", "9C", "8K" }.Select(RUN.ID), GL.DECK.Values.Where(C => C.DTYPE == "K" && C.DN == 2).OrderBy(C => C.DN_N).Select(C => C.ID));
		Assert.Equal(1, RUN.CARD("5B").CBG_STS);
		Assert.Equal(1, GL.MOVES_COUNT);
	}

	[Fact]
	public void HINT_TRIES_THE_CARDS_THAT_NOW_END_THE_COLUMNS()
	{
		// 4K goes onto 5C, leaving AB last in column 1, so the hint points at foundation 1.
		RUN.DEALT(null, () => RUN.SAVED(new[] { "AB | 4K", "5C" }));
		RUN.DO("tap " + RUN.NAME("4K"));
		Assert.Equal(2, RUN.CARD("4K").DN);
		RUN.DO("click MN_BTM_BLK_UI_A.HINT_BTN_CLK");
		Assert.Equal(1, GL.S_HINT);
		Assert.Equal(GL.DECK_A[1].POS, GL.DAD_HINT_POS_END);
		// Forty samples at 0.1 seconds span 4 seconds. GL.S_HINT must reach 2 at some point and be
		// back at 0 by the end, with the drag image hidden.
		var STEPS = Enumerable.Range(0, 40).Select(i => { RUN.DO("wait 0.1"); return GL.S_HINT; }).ToList();
		Assert.Contains(2, STEPS);
		Assert.Equal(0, STEPS.Last());
		Assert.Equal("K", RUN.CARD("AB").DTYPE);
		Assert.False(GL.DAD.GetComponent<UnityEngine.UI.Image>().enabled);
	}

	[Fact]
	public void HINT_DOES_NOTHING_WITHOUT_A_MOVE()
	{
		RUN.DEALT(null, () => RUN.SAVED(new[] { "5C", "8K 7C", "9C" }, null, "2B"));
		RUN.DO("click MN_BTM_BLK_UI_A.HINT_BTN_CLK", "wait 1");
		Assert.Equal(0, GL.S_HINT);
		Assert.False(GL.DAD.GetComponent<UnityEngine.UI.Image>().enabled);
		Assert.Equal(0, GL.MOVES_COUNT);
		//- after a recycle the last waste card is in the stock: the hint draws nothing
		RUN.DO("click GAME_A.MIX_BTN_CLK", "click MN_BTM_BLK_UI_A.HINT_BTN_CLK", "wait 1");
		// The recycle returns the 1 waste card to the 47 left in the stock, making 48. It costs no
		// move, and the hint draws nothing.
		Assert.Equal(new[] { 48, 0 }, new[] { GL.DECK_1_CNT, GL.MOVES_COUNT });
		//- a hint check on a card under others starts no drag and no auto-move
		DAD_V.DOWN_STC(RUN.NAME("8K"), "HINT");
		RUN.DO("wait 0.5");
		Assert.Equal(new[] { 2, 0, 0, 0 }, new[] { RUN.CARD("8K").DN, GL.DADS_STS, GL.S_HINT, GL.MOVES_COUNT });
	}
}
