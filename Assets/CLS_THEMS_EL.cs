/*
 * Holds the scene objects of one theme list item: root, BRD, BLR, BMG and its caption.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLS_THEMS_EL
{
	public GameObject GO;
	public GameObject BRD;
	public GameObject BLR;
	public Image BMG;
	public Text BMG_TXT;
}
