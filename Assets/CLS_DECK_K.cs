/*
 * Holds a position, a count and CARD_LAST_* values, with no behavior.
 */
using UnityEngine;

public class CLS_DECK_K
{
	public Vector3 POS;
	public int COUNT;
	
	public int CARD_LAST_N;
	public string CARD_LAST_COLOR;
	public int ID_CARD_LAST;
}
