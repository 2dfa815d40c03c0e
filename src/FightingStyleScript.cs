/*
 * Lets the player cycle through fighting styles with left and right buttons, and stores the chosen
 * style in PlayerPrefs for other scenes to read. The current index lives in SwapStyleInt and is
 * saved under PlayerFightinStyleSawp. Each swap wraps the index within ButtonNameText and shows
 * the matching label and name object. It then rewrites the four style flags, the
 * PlayerPunchesOrKicks value and that style's special attack list. Start restores the saved index
 * by stepping left and then right, so the index returns to where it was while every style key is
 * written again.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightingStyleScript : MonoBehaviour {

	/// <summary>
	/// Index of the selected style; only 0 to 3 write style keys, in the order Standard, Boxing,
	/// KickBoxing, Muay Thai.
	/// </summary>
	public int SwapStyleInt;
	/// <summary>
	/// Label text per index; needs at least as many entries as ButtonNameText because the same
	/// index reads both arrays.
	/// </summary>
	public string[] StylesString;
	public Text ButtonText;
	public GameObject[] ButtonNameText;
	/// <summary>
	/// Values copied one by one into PlayerSpecialAttack0, PlayerSpecialAttack1 and so on when the
	/// standard style is chosen; the other three arrays do the same for their style.
	/// </summary>
	public int[] SpecialAttacksStandard;
	public int[] SpecialAttacksBoxing;
	public int[] SpecialAttacksKickBoxing;
	public int[] SpecialAttacksMuhayThai;
	// Use this for initialization
	void Start () {
		// A missing key gives 0. The left-then-right pair nets to no change: with four entries and
		// a saved 0, LeftSwap wraps to 3 and RightSwap wraps back to 0, leaving the prefs written
		// for the saved style.
		SwapStyleInt = PlayerPrefs.GetInt ("PlayerFightinStyleSawp");
		LeftSwap ();
		RightSwap ();
	}

	public void LeftSwap()
	{
		SwapStyleInt -= 1;
		// Wraps below zero to the last entry, so the length of ButtonNameText, not StylesString,
		// sets the cycle length.
		if (SwapStyleInt < 0) {
			SwapStyleInt = ButtonNameText.Length-1;
		}
		// Every name object is hidden first so that only the selected one stays active.
		for (int i = 0; i < ButtonNameText.Length; i++) {
			ButtonNameText [i].SetActive (false);
		}
		ButtonText.text = StylesString [SwapStyleInt];
		ButtonNameText [SwapStyleInt].SetActive (true);
		PlayerPrefs.SetInt ("PlayerFightinStyleSawp", SwapStyleInt);

		// Each branch sets exactly one of the four style flags to 1 and the rest to 0, so a reader
		// can check any single flag.
		if (SwapStyleInt == 0) {
			Debug.Log ("Standard");
			PlayerPrefs.SetInt ("PlayerStandardStyle", 1);
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 0);
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", 0);

			for (int i = 0; i < SpecialAttacksStandard.Length; i++) {
		
				// Only indices below this array's length are written. Keys left over from a longer
				// list of an earlier style stay in PlayerPrefs, so PlayerSpecialAttackLength,
				// written next, tells how many are current.
				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksStandard [i]);
			}
			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksStandard.Length);
		}
		if (SwapStyleInt == 1) {
			Debug.Log ("Boxing");
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 1);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 0);
			PlayerPrefs.SetInt ("PlayerStandardStyle", 0);
			// Each style writes its own PlayerPunchesOrKicks value: 0, -0.35, 0.3 or 0.35 in index
			// order.
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", -0.35f);
			for (int i = 0; i < SpecialAttacksBoxing.Length; i++) {

				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksBoxing [i]);
			}

			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksBoxing.Length);
		}
		if (SwapStyleInt == 2) {
			Debug.Log ("KickBoxing");
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 1);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 0);
			PlayerPrefs.SetInt ("PlayerStandardStyle", 0);
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", 0.3f);
			for (int i = 0; i < SpecialAttacksKickBoxing.Length; i++) {

				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksKickBoxing [i]);
			}

			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksKickBoxing.Length);
		}
		if (SwapStyleInt == 3) {
			Debug.Log ("Muay Thai");
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 1);
			PlayerPrefs.SetInt ("PlayerStandardStyle", 0);
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", 0.35f);
			for (int i = 0; i < SpecialAttacksMuhayThai.Length; i++) {

				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksMuhayThai [i]);
			}
			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksMuhayThai.Length);
		}
		ButtonNameText [SwapStyleInt].SetActive (true);
	}

	/// <summary>
	/// Same as LeftSwap but steps forward, wrapping past the last entry of ButtonNameText to 0;
	/// with four entries, 3 becomes 0. The selected name object is activated only at the end, after
	/// the prefs are written.
	/// </summary>
	public void RightSwap()
	{
		SwapStyleInt += 1;
		if (SwapStyleInt > ButtonNameText.Length-1) {
			SwapStyleInt = 0;
		}
		for (int i = 0; i < ButtonNameText.Length; i++) {
			ButtonNameText [i].SetActive (false);
		}
		ButtonText.text = StylesString [SwapStyleInt];

		PlayerPrefs.SetInt ("PlayerFightinStyleSawp", SwapStyleInt);

		if (SwapStyleInt == 0) {
			Debug.Log ("Standard");
			PlayerPrefs.SetInt ("PlayerStandardStyle", 1);
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 0);
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", 0);

			for (int i = 0; i < SpecialAttacksStandard.Length; i++) {

				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksStandard [i]);
			}
			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksStandard.Length);
		}
		if (SwapStyleInt == 1) {
			Debug.Log ("Boxing");
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 1);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 0);
			PlayerPrefs.SetInt ("PlayerStandardStyle", 0);
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", -0.35f);
			for (int i = 0; i < SpecialAttacksBoxing.Length; i++) {

				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksBoxing [i]);
			}

			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksBoxing.Length);
		}
		if (SwapStyleInt == 2) {
			Debug.Log ("KickBoxing");
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 1);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 0);
			PlayerPrefs.SetInt ("PlayerStandardStyle", 0);
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", 0.3f);
			for (int i = 0; i < SpecialAttacksKickBoxing.Length; i++) {

				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksKickBoxing [i]);
			}

			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksKickBoxing.Length);
		}
		if (SwapStyleInt == 3) {
			Debug.Log ("Muay Thai");
			PlayerPrefs.SetInt ("PlayerBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerKickBoxerStyle", 0);
			PlayerPrefs.SetInt ("PlayerMaoThaiStyle", 1);
			PlayerPrefs.SetInt ("PlayerStandardStyle", 0);
			PlayerPrefs.SetFloat ("PlayerPunchesOrKicks", 0.35f);
			for (int i = 0; i < SpecialAttacksMuhayThai.Length; i++) {

				PlayerPrefs.SetInt ("PlayerSpecialAttack"+ i.ToString(), SpecialAttacksMuhayThai [i]);
			}
			
			PlayerPrefs.SetInt ("PlayerSpecialAttackLength", SpecialAttacksMuhayThai.Length);
		}
		ButtonNameText [SwapStyleInt].SetActive (true);
	}

}
