using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine is one global scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Starts the player in a folder of its own, as a new process would: every static of the game and of
/// the stand-ins is set back to what a fresh start has.
public static class RUN
{
	public static string DIR;
	static StringWriter OUT;

	static Dictionary<FieldInfo, object> FIRST;

	public static void START(string DIR_KEPT = null, Action SAVE = null)
	{
		if (FIRST == null)
		{
			FIRST = typeof(GL).Assembly.GetTypes().Where(T => !T.IsGenericTypeDefinition && !T.Name.Contains("<"))
				.SelectMany(T => T.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(F => !F.IsLiteral && !F.IsInitOnly).ToDictionary(F => F, F => F.GetValue(null));
		}
		foreach (var E in FIRST)
		{
			bool SAME = E.Value == null || E.Value is string || E.Key.FieldType.IsValueType;
			E.Key.SetValue(null, SAME ? E.Value : Activator.CreateInstance(E.Value.GetType()));
		}
		DIR = DIR_KEPT ?? Directory.CreateTempSubdirectory().FullName;
		Directory.SetCurrentDirectory(DIR);
		if (SAVE != null) { SAVE(); PlayerPrefs.Save(); }
		OUT = new StringWriter();
		Console.SetOut(OUT);
		PLAYER.START();
	}

	/// Runs the commands; returns what was printed meanwhile.
	public static string DO(params string[] CMDS)
	{
		int AT = OUT.GetStringBuilder().Length;
		foreach (string C in CMDS) { PLAYER.CMD(C); }
		string S = OUT.ToString().Substring(AT);
		Assert.DoesNotContain("Exception", S);
		return S;
	}

	/// A start dealt and ready for play.
	public static void DEALT(string DIR_KEPT = null, Action SAVE = null) { START(DIR_KEPT, SAVE); DO("wait 3"); }

	/// The card's id as DECK_DB_I numbers it: rank 2..10, V, D, K, A and suit B, C (red), V, K (black).
	public static int ID(string CARD)
	{
		string R = CARD.Substring(0, CARD.Length - 1);
		int N = R == "V" ? 11 : R == "D" ? 12 : R == "K" ? 13 : R == "A" ? 14 : int.Parse(R);
		return (N - 2) * 4 + "BCVK".IndexOf(CARD[CARD.Length - 1]) + 1;
	}

	/// The card's object name in the running game.
	public static string NAME(string CARD) { return GL.DECK.Values.First(C => C.ID == ID(CARD)).GO.name; }

	public static CLS_DECK CARD(string CARD) { return GL.DECK.Values.First(C => C.ID == ID(CARD)); }

	/// Writes a saved game as SV.SAVE does: each column's cards top to bottom, those before "|" face
	/// down; foundations as "SUIT COUNT"; the waste, last on top; every other card in the stock.
	public static void SAVED(string[] COLS, string[] FOUND = null, string WASTE = "", int SCORE = 0, int MOVES = 0)
	{
		FOUND = FOUND ?? new string[0];
		var COL_IDS = COLS.Select(C => C.Replace("|", "").Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(ID).ToList()).ToList();
		var FOUND_IDS = FOUND.Select(F => new[] { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "V", "D", "K" }
			.Take(int.Parse(F.Substring(2))).Select(R => ID(R + F[0])).ToList()).ToList();
		var WASTE_IDS = WASTE.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(ID).ToList();
		var STOCK = Enumerable.Range(1, 52).Except(COL_IDS.SelectMany(C => C)).Except(FOUND_IDS.SelectMany(C => C)).Except(WASTE_IDS).ToList();
		int SLOT = 0;
		int PUT(int CARD_ID, string DTYPE, int DN, int DN_N, int UP, int D2_N)
		{
			SLOT++;
			string K = "DECK[" + SLOT + "].";
			PlayerPrefs.SetInt(K + "ID", CARD_ID); PlayerPrefs.SetString(K + "DTYPE", DTYPE); PlayerPrefs.SetInt(K + "DN", DN);
			PlayerPrefs.SetInt(K + "DN_N", DN_N); PlayerPrefs.SetInt(K + "D2_N", D2_N); PlayerPrefs.SetInt(K + "CBG_STS", UP); PlayerPrefs.SetInt(K + "Z", SLOT);
			return SLOT;
		}
		for (int i = 0; i < STOCK.Count; i++) { PUT(STOCK[i], "DECK", 1, i + 1, 0, 0); }
		int LAST_WASTE = 0;
		for (int i = 0; i < WASTE_IDS.Count; i++) { LAST_WASTE = PUT(WASTE_IDS[i], "DECK", 2, i + 1, 1, i == WASTE_IDS.Count - 1 ? 1 : 0); }
		for (int K = 1; K <= 7; K++)
		{
			var IDS = K <= COL_IDS.Count ? COL_IDS[K - 1] : new List<int>();
			int DOWN = K <= COLS.Length && COLS[K - 1].Contains("|") ? COLS[K - 1].Split('|')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries).Length : 0;
			int LAST = 0;
			for (int i = 0; i < IDS.Count; i++) { LAST = PUT(IDS[i], "K", K, i + 1, i < DOWN ? 0 : 1, 0); }
			string P = "DECK_K[" + K + "].";
			PlayerPrefs.SetInt(P + "COUNT", IDS.Count);
			PlayerPrefs.SetInt(P + "CARD_LAST_N", IDS.Count == 0 ? 0 : (IDS.Last() - 1) / 4 + 2);
			PlayerPrefs.SetString(P + "CARD_LAST_COLOR", IDS.Count == 0 ? "" : (IDS.Last() - 1) % 4 < 2 ? "R" : "B");
			PlayerPrefs.SetInt(P + "ID_CARD_LAST", LAST);
		}
		for (int A = 1; A <= 4; A++)
		{
			var IDS = A <= FOUND_IDS.Count ? FOUND_IDS[A - 1] : new List<int>();
			for (int i = 0; i < IDS.Count; i++) { PUT(IDS[i], "A", A, i + 1, 1, 0); }
			PlayerPrefs.SetInt("DECK_A[" + A + "].COUNT", IDS.Count);
			PlayerPrefs.SetString("DECK_A[" + A + "].SUIT", IDS.Count == 0 ? "" : FOUND[A - 1].Substring(0, 1));
		}
		PlayerPrefs.SetInt("DECK_1_CNT", STOCK.Count); PlayerPrefs.SetInt("DECK_2_CNT", WASTE_IDS.Count);
		PlayerPrefs.SetInt("D2_N_LAST", WASTE_IDS.Count > 0 ? 1 : 0); PlayerPrefs.SetInt("ID_D2_LAST", LAST_WASTE);
		PlayerPrefs.SetInt("SCORE_COUNT", SCORE); PlayerPrefs.SetInt("MOVES_COUNT", MOVES); PlayerPrefs.SetInt("DECK_MIX_CNT", 0);
	}
}
