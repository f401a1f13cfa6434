/*
 * Holds a position, a count and a suit string, with no behavior.
 */
using UnityEngine;

public class CLS_DECK_A
{
	public Vector3 POS;
	public int COUNT;

	public string SUIT;
}
