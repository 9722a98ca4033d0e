/*
 * Shows the name of the player's rune chosen through global data.
 */
using UnityEngine;

public class sceneCtl_runeInfo : MonoBehaviour {

	public UILabel runeNameLabel;
	private void Start ()
	{
		Rune _rune = Rune.getPlayerRune(GlobatData.gv().runeInfo_runeID);
		runeNameLabel.text = _rune.name;
	}

	private void Update ()
	{
	}
}
