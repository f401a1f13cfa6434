/*
 * Holds data for one entry with no behavior: a scene object, integer and string fields, two depth
 * values and a target position.
 */
using UnityEngine;

public class CLS_DECK
{
	public int U;

	public GameObject GO;
	public int I;
	public int ID;
	public string WHAT;
	public int N;
	public string SUIT;
	public string COLOR;
	public string DTYPE;
		
	public int DN;
	public int DN_N;

	public int D2_N;
	public int D2_N_WRK;
	
	public int CBG_STS;
	
	public int Z;
	public int ZD;

	public Vector3 POS_NEW;

}
