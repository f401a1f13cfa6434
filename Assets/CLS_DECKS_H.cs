/*
 * Groups three integer-keyed dictionaries with several counters and indexes. The constructor
 * creates the dictionaries empty, so entries can be added at once. Counters left unset start at
 * zero by C# default.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CLS_DECKS_H
{
	public Dictionary<int, CLS_DECK> DECK;
	public Dictionary<int, CLS_DECK_K> DECK_K;
	public Dictionary<int, CLS_DECK_A> DECK_A;
	
	public int DECK_1_CNT;
	public int DECK_2_CNT;
	public int D2_N_LAST;
	public int ID_D2_LAST;
	public int MIX_CNT;
	public int SCORE_COUNT;
	
	public CLS_DECKS_H()
	{
		DECK = new Dictionary<int, CLS_DECK>();
		DECK_K = new Dictionary<int, CLS_DECK_K>();
		DECK_A = new Dictionary<int, CLS_DECK_A>();
		
		DECK_1_CNT = 0;
		DECK_2_CNT = 0;
		
		D2_N_LAST = 0;
	}
}
