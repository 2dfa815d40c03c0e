/*
 * Keeps one boxer's life and energy, draws them as width-scaled UI bars, and turns damage into
 * cuts, knockdowns and the final KO. Other code reports stamina changes through GetEnergy or
 * StromatchHit and hits through GetLife. GetLife feeds a cut accumulator that opens the KO bar
 * through StartKoBar. Once that bar is drained, GetLife either starts a knockdown
 * (StartKoMiniGame, then KoFunc or KoEnemyFunc, then BackToFight) or, on the third drain, ends the
 * fight through WinScript. Update closes the KO bar after a fixed time and regenerates energy on
 * an interval. Start must run before any hit so that bar scales and thresholds exist.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HealthScript : MonoBehaviour {
	public GameObject Player1GO;
	public GameObject Player2GO;
	/// <summary>
	/// True when this component belongs to player 1; it picks the opponent in Start and Restart,
	/// which knockdown coroutine runs, and the side passed to Win.
	/// </summary>
	public bool Player1Bool;

	public Image LifeBar;
	public Image EnergyBar;
	public Image EnergyPoolBar;
	public Text LifeText;
	public Text EnergyText;
	/// <summary>
	/// Full bar width read in Start; a bar at this width means the value is at its start amount.
	/// </summary>
	private float LifeBarStartSize;
	private float EnergyBarStartSize;
	private float RageBarStartSize;
	/// <summary>
	/// Pixels per point: a bar's width is the value times its multiplier.
	/// </summary>
	private float EnergyPointMultiplicator;
	private float LifePointMultiplicator;

	public float life;
	public float energy;
	public float rage;
	/// <summary>
	/// Scales StartLife in Start, e.g. StartLife 1000 at 80 becomes 800.
	/// </summary>
	public float lifePercentage;
	public float StartLife;
	public float StartEnergy;
	public float MaxEnergy;
	/// <summary>
	/// Set to the original StartEnergy and used as the divisor when GetEnergy shrinks the energy
	/// pool.
	/// </summary>
	public float MaxEnergyPool;
	public float MaxRage;
	public float KoLife;
	public float CutTotalF; //max Tot * a to find AbsoultHitPoint
	public float energyRegen;
	/// <summary>
	/// Seconds between regeneration ticks in Update.
	/// </summary>
	public float IntervalRegen;
	private float Timer;
	public GameObject Sounds;
	public GameObject CriticalSoundGO;
	public GameObject GameLogicGO;

	//CutSystem
	public Texture[] Cuts;
	public GameObject PlayerMesh;
	public Material BodySkin;
	public Material Clothes;
	/// <summary>
	/// Number of cuts so far; cuts 1 to 3 show Cuts[1] to Cuts[3].
	/// </summary>
	private int MidCutInt;

	//KoSystem
	public GameObject KOBarAll;
	public Image KoBar;
	/// <summary>
	/// KO bar pixels removed per point of damage.
	/// </summary>
	public float KoBarMultiplicator;
	public float KoBarSizeStart;

	public GameObject PlayerKoCam;
	public GameObject KoBlackScreen;
	public GameObject MainCam;
	public GameObject KOTextGO;
	public GameObject MiniGameGO;
	public GameObject LogoTransitionGO;

	//PracticeMode
	public bool PracticeBool;

	public GameObject SuperPunchBorder; 
	/// <summary>
	/// Weight of blend shape 4 on PlayerMesh; it only grows during a fight.
	/// </summary>
	public float DamagedFaceValue;
	public float StartDodgeChance;

	public float DefenseF;

	/// <summary>
	/// Life below which StartKoBar may open the KO bar.
	/// </summary>
	public float StartKOBarLife;

	public GameObject RingMidPos;

	/// <summary>
	/// Read once in Start; the value 50 turns off the pool shrinking in GetEnergy.
	/// </summary>
	private int LastSceneInt;

	void Start () {
		LastSceneInt = PlayerPrefs.GetInt("LastScene");

		// Order matters: KoLife on the next line uses the unscaled StartLife, and only then is
		// StartLife itself scaled. With StartLife 1000 and lifePercentage 80, life and StartLife
		// become 800 and KoLife 100.
		life = StartLife  * lifePercentage / 100;
		KoLife = StartLife / 10;
		StartLife = StartLife  * lifePercentage / 100;
		// Integer Random.Range returns 4500 to 5499, so CutTotalF is about 45 to 55 percent of the
		// scaled StartLife, e.g. 800 * 5000 / 10000 = 400, and StartKOBarLife = 800 - 400 = 400.
		float AbsoultHitFact =  Random.Range(4500, 5500);
		CutTotalF = StartLife * AbsoultHitFact / 10000;
		StartKOBarLife = life - CutTotalF;


		energy = StartEnergy;
		MaxEnergyPool = StartEnergy;

		RectTransform lifeBarRect = LifeBar.GetComponent(typeof(RectTransform)) as RectTransform;
		LifeBarStartSize = lifeBarRect.sizeDelta.x;
		// Computed while life is full, so a full life fills the bar exactly.
		LifePointMultiplicator = LifeBarStartSize / life;
		RectTransform energyBarRect = EnergyBar.GetComponent(typeof(RectTransform)) as RectTransform;
		EnergyBarStartSize = energyBarRect.sizeDelta.x;
		if (!PracticeBool) {
			RectTransform koBarRect = KoBar.GetComponent(typeof(RectTransform)) as RectTransform;
			KoBarSizeStart = koBarRect.sizeDelta.x;
			if (Player1Bool == true) {
				// The KO bar is scaled to the opponent's second leg-kick damage, doubled and
				// weighted by DefenseF. With that damage at 10 and DefenseF at 35 the divisor is
				// 10 * 2 * 1.0 = 20, so 20 points of damage empty a full bar.
				KoBarMultiplicator = KoBarSizeStart / (Player2GO.gameObject.GetComponent<InputScript> ().AttackDamageLegKicksList [1] * 2f  * (0.9f + DefenseF / 350f));
			}
			if (Player1Bool == false) {
				KoBarMultiplicator = KoBarSizeStart / (Player1GO.gameObject.GetComponent<InputScript> ().AttackDamageLegKicksList [1] * 2f * (0.9f + DefenseF / 350f));
			}
			// The bar starts at zero width; StartKoBar sets it to full when it opens.
			koBarRect.sizeDelta = new Vector2 (0, koBarRect.sizeDelta.y);
		}


		// The energy scale uses StartEnergy, taken before energy is forced to 100 outside
		// practice. The first GetEnergy call then clamps energy to StartEnergy if that is below
		// 100.
		EnergyPointMultiplicator = EnergyBarStartSize / energy;
		if (!PracticeBool) {
			energy = 100;
		}
		energyBarRect.sizeDelta = new Vector2 (energy * EnergyPointMultiplicator, energyBarRect.sizeDelta.y);

		LifeText.text = life.ToString("0.");
		EnergyText.text = energy.ToString ("0.");
		if (!PracticeBool) {
			// For example, StartEnergy 70 gives 8.5 + 2 = 10.5 energy per regeneration tick.
			energyRegen = 8.5f + StartEnergy / 35f;
		}
	}

	/// <summary>
	/// Resets life, energy, bars and the cut threshold for a new round, starting from the StartLife
	/// value Start already scaled. Unlike Start, it draws the cut factor from 4000 to 4999 and
	/// scales the KO bar to the opponent's third attack damage times 22. It also sets the KO bar to
	/// full width, forces energy to 100 even in practice and uses a base regeneration of 8.
	/// KoCounterInt, MidCutInt, SendKoOnce and DamagedFaceValue are left as they are.
	/// </summary>
	public void Restart ()
	{
		life = StartLife * lifePercentage / 100;
		KoLife = StartLife / 10;
		StartLife = StartLife * lifePercentage / 100;
		float AbsoultHitFact = Random.Range(4000, 5000);
		CutTotalF = StartLife * AbsoultHitFact / 10000;
		StartKOBarLife = life - CutTotalF;

		energy = StartEnergy;
		MaxEnergyPool = StartEnergy;
		LifePointMultiplicator = LifeBarStartSize / life;
		RectTransform lifeBarRect = LifeBar.GetComponent(typeof(RectTransform)) as RectTransform;
		lifeBarRect.sizeDelta = new Vector2(LifeBarStartSize, lifeBarRect.sizeDelta.y);
		RectTransform energyBarRect = EnergyBar.GetComponent(typeof(RectTransform)) as RectTransform;
		if (!PracticeBool) {
			RectTransform koBarRect = KoBar.GetComponent(typeof(RectTransform)) as RectTransform;
			koBarRect.sizeDelta = new Vector2(KoBarSizeStart, koBarRect.sizeDelta.y);
			if (Player1Bool == true) {
				KoBarMultiplicator = KoBarSizeStart / (Player2GO.gameObject.GetComponent<InputScript> ().AttackDamageList [2] * 2f * 11f * (0.9f + DefenseF / 350f));
			}
			if (Player1Bool == false) {
				KoBarMultiplicator = KoBarSizeStart / (Player1GO.gameObject.GetComponent<InputScript> ().AttackDamageList [2] * 2f * 11f * (0.9f + DefenseF / 350f));
			}
		}
		EnergyPointMultiplicator = EnergyBarStartSize / energy;
		energy = 100;
		energyBarRect.sizeDelta = new Vector2(energy * EnergyPointMultiplicator, energyBarRect.sizeDelta.y);
		LifeText.text = life.ToString("0.");
		EnergyText.text = energy.ToString("0.");
		energyRegen = 8f + StartEnergy / 35f;

	}

	/// <summary>
	/// Adds EnergyLoose (negative to drain), clamps the result to 0..StartEnergy and redraws the
	/// bar. Outside scene 50, while energy is under 25 and the pool is at least 60, each call also
	/// lowers StartEnergy, which is the cap, by 0.075 * StartEnergy / MaxEnergyPool. With both at
	/// 100 that is 0.075 per call. The 60 check runs before the cut, so the pool can end just below
	/// 60.
	/// </summary>
	public void GetEnergy (float EnergyLoose)
	{
		energy += EnergyLoose;
		if (energy <= 0) {
			energy = 0;
		}
		if (energy > StartEnergy) {
			energy = StartEnergy;
		}
		RectTransform energyBarRect = EnergyBar.GetComponent(typeof(RectTransform)) as RectTransform;
		energyBarRect.sizeDelta = new Vector2(energy * EnergyPointMultiplicator, energyBarRect.sizeDelta.y);
		EnergyText.text = energy.ToString ("0.");

		if (LastSceneInt != 50) {
			if (energy < 25 && StartEnergy >= 60) {
				StartEnergy -= (0.075f * StartEnergy / (MaxEnergyPool));
				RectTransform poolBarRect = EnergyPoolBar.GetComponent(typeof(RectTransform)) as RectTransform;
				poolBarRect.sizeDelta = new Vector2 (StartEnergy * EnergyPointMultiplicator, poolBarRect.sizeDelta.y);
			}
		}
	}

	/// <summary>
	/// Same clamp and redraw as GetEnergy, but it never shrinks the energy pool.
	/// </summary>
	public void StromatchHit(float EnergyLoose)
	{
		energy += EnergyLoose;
		if (energy <= 0)
		{
			energy = 0;
		}
		if (energy > StartEnergy)
		{
			energy = StartEnergy;
		}
		RectTransform energyBarRect = EnergyBar.GetComponent(typeof(RectTransform)) as RectTransform;
		energyBarRect.sizeDelta = new Vector2(energy * EnergyPointMultiplicator, energyBarRect.sizeDelta.y);
		EnergyText.text = energy.ToString("0.");
	}
	/// <summary>
	/// Applies a life change (negative for damage) and runs its consequences in three stages:
	/// draining the KO bar while alive, the knockout once life is zero, then face damage, cuts and
	/// the life bar. KO picks the fall animation: 1 left, 2 right, 3 and 4 front, 5 stromatch, 6
	/// hard right.
	/// </summary>
	public void GetLife (float LifeFloat, int KO)
	{
		life += LifeFloat;
		// The KO bar takes damage only while it is showing, life is under StartKOBarLife and
		// DoNotCalcKODmgINT is below 1. StartKoBar sets that counter to 1, and the decrement below
		// runs on every live call, so the hit that opens the bar does not drain it.
		if (life > 0 && !PracticeBool && !SendKoOnce) {
			if (KOBarAll.activeSelf == true && life < StartKOBarLife && DoNotCalcKODmgINT < 1) {
				RectTransform koBarRect = KoBar.GetComponent (typeof(RectTransform)) as RectTransform;
				// LifeFloat is negative for damage, so the width shrinks; each drain to below zero
				// counts one knockdown.
				KoBarSizeCur += LifeFloat * KoBarMultiplicator;
				koBarRect.sizeDelta = new Vector2 (KoBarSizeCur, koBarRect.sizeDelta.y);
				if (koBarRect.sizeDelta.x < 0) {
					KoCounterInt += 1;
					// The third knockdown ends the fight at once: sound, fall animation, one Win
					// call and life set to zero. Because life is now 0, the life <= 0 block below
					// also runs in this same call.
					if (KoCounterInt >=3) {
						CriticalSoundGO.GetComponent<PlayCiticalSound> ().PlayCriticalSound ();
						if (KO == 1) {
							this.gameObject.GetComponent<Animator> ().Play ("LeftHitKO");
						}
						if (KO == 2) {
							this.gameObject.GetComponent<Animator> ().Play ("RightHitKO");
						}
						if (KO == 3) {
							this.gameObject.GetComponent<Animator> ().Play ("FrontHitKO");
						}
						if (KO == 4) {
							this.gameObject.GetComponent<Animator> ().Play ("FrontHitKO");
						}
						if (KO == 5) {
							this.gameObject.GetComponent<Animator> ().Play ("StromatchKO");
						}
						if (KO == 6) {
							this.gameObject.GetComponent<Animator> ().Play ("HardRightKO");
						}
						if (SendKoOnce == false) {
							SendKoOnce = true;
							if (PlayerPrefs.GetInt("LastScene") != 50) {
								GameLogicGO.GetComponent<WinScript> ().Win (Player1Bool);
							} else {
								GameLogicGO.GetComponent<WinScript> ().Win (Player1Bool);
							}
						}
						life = 0;
						Player1GO.GetComponent<RandomRage> ().Reset ();
						Player2GO.GetComponent<RandomRage> ().Reset ();
						this.gameObject.GetComponent<MotionPlayer>().KOAnimation ();

					} else {
						// First and second knockdowns empty the bar and start the knockdown
						// sequence. ResetKOBarInstant then hides the bar at full width, ready for
						// its next opening.
						CriticalSoundGO.GetComponent<PlayCiticalSound> ().PlayCriticalSound ();
						koBarRect.sizeDelta = new Vector2 (0, koBarRect.sizeDelta.y);
						StartKoMiniGame (KO);
						GameLogicGO.GetComponent<ComboBarsScript>().HideComboBtns();
						Player1GO.GetComponent<RandomRage> ().Reset ();
						Player2GO.GetComponent<RandomRage> ().Reset ();
						ResetKOBarInstant ();
						SuperPunchBorder.SetActive(false);
					}
				}
			}
			DoNotCalcKODmgINT -= 1;
		}
		// Reached when damage takes life to zero, or right after the third-knockdown branch above
		// set it to zero.
		if (life <= 0) {

			CriticalSoundGO.GetComponent<PlayCiticalSound> ().PlayCriticalSound ();
			// The KO-specific fall plays only when both fighters are in the ring. Otherwise a
			// stromatch KO still plays its own fall and any other KO plays AnyKOFront.
			if (RingMidPos.GetComponent<MidPosition> ().PlayersInTheRing == 2) {
				if (KO == 1) {
					this.gameObject.GetComponent<Animator> ().Play ("LeftHitKO");
				}
				if (KO == 2) {
					this.gameObject.GetComponent<Animator> ().Play ("RightHitKO");
				}
				if (KO == 3) {
					this.gameObject.GetComponent<Animator> ().Play ("FrontHitKO");
				}
				if (KO == 4) {
					this.gameObject.GetComponent<Animator> ().Play ("FrontHitKO");
				}
				if (KO == 5) {
					this.gameObject.GetComponent<Animator> ().Play ("StromatchKO");
				}
				if (KO == 6) {
					this.gameObject.GetComponent<Animator> ().Play ("HardRightKO");
				}
			} else if (KO ==5) {
				this.gameObject.GetComponent<Animator> ().Play ("StromatchKO");
			} else {
				this.gameObject.GetComponent<Animator> ().Play ("AnyKOFront");
			}
			if (SendKoOnce == false) {
				SendKoOnce = true;
				if (PlayerPrefs.GetInt("LastScene") != 50) {
					GameLogicGO.GetComponent<WinScript> ().Win (Player1Bool);
				} else {
					Debug.Log ("SEND IT");
					GameLogicGO.GetComponent<WinScript> ().Win (Player1Bool);
				}
			}
			life = 0;
			Player1GO.GetComponent<RandomRage> ().Reset ();
			Player2GO.GetComponent<RandomRage> ().Reset ();
				this.gameObject.GetComponent<MotionPlayer>().KOAnimation ();
			// Once this fighter is down, both sides' block and dodge chances and the AI's
			// counter-attack chance are set to zero. Cut texture 6 follows after the delay.
			Player1GO.GetComponent<InputScript>().EnemyBlockChance = 0f;
			Player1GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0f;
			Player2GO.GetComponent<InputScript> ().EnemyBlockChance = 0f;
			Player2GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0f;
			Player1GO.GetComponent<InputScript>().DodgeChance = 0f;
			Player2GO.GetComponent<InputScript>().DodgeChance = 0f;
			Player2GO.GetComponent<AI>().CounterAttackChance = 0f;
			StartCoroutine (DelayOnCusts (6));

		} else {
			// Runs for any call that leaves life above zero, including healing such as the
			// practice regeneration in Update.
			this.gameObject.GetComponent<MotionPlayer>().PainAnimation ();
		}
		if (!PracticeBool) {
			// Punches with KO 1 to 4 add a little to the damaged-face blend shape; KO 5 and 6 do
			// not.
			if (KO < 5) {
				DamagedFaceValue += 0.175f;
				PlayerMesh.GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (4, this.DamagedFaceValue);
			}
			if (SendKoOnce == false) {
				// CutTotalF counts down by twice the damage for KO 1 to 4 (3 and 4 add it twice).
				// From 400 with 20-point hits, 10 hits reach exactly 0, which is not below zero,
				// and the 11th reaches -40 and causes a cut.
				if (KO == 1)
					CutTotalF += LifeFloat * 2;
				if (KO == 2)
					CutTotalF += LifeFloat * 2;
				if (KO == 4) {
					CutTotalF += LifeFloat * 1;
					CutTotalF += LifeFloat * 1;
				}
				if (KO == 3) {
					CutTotalF += LifeFloat * 1;
					CutTotalF += LifeFloat * 1;
				}
				// Each of the first three cuts raises the face shape, refills CutTotalF to
				// StartLife, opens the KO bar if it is hidden and shows Cuts[1] to Cuts[3]. After
				// that CutTotalF stays negative, so every further punch repeats the face bump and
				// shows texture 5, 6 or 4 depending on KO.
				if (CutTotalF < 0) {
					DamagedFaceValue += 10f;
					PlayerMesh.GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (4, this.DamagedFaceValue);
					MidCutInt += 1;
					if (MidCutInt <= 3) {
						CutTotalF = StartLife;

						if (KOBarAll.activeSelf == false) {
							StartKoBar (this.gameObject);
						}
						StartCoroutine (DelayOnCusts (MidCutInt));
						this.gameObject.GetComponent<InputScript> ().BloodDropsBool = true;
					} else {
						if (KO == 1) {
							StartCoroutine (DelayOnCusts (5));
						}
						if (KO == 2) {
							StartCoroutine (DelayOnCusts (6));
						}
						if (KO == 3) {
							StartCoroutine (DelayOnCusts (4));
						}
						if (KO == 4) {
							StartCoroutine (DelayOnCusts (4));
						}
					}
				}
				// Healing is capped at StartLife. Outside practice this clamp and the life bar
				// refresh run only before a KO has been sent.
				if (life > StartLife) {
					life = StartLife;
				}
				RectTransform lifeBarRect = LifeBar.GetComponent (typeof(RectTransform)) as RectTransform;
				lifeBarRect.sizeDelta = new Vector2 (life * LifePointMultiplicator, lifeBarRect.sizeDelta.y);
				LifeText.text = life.ToString ("0.");
				// Counts hits taken before a KO; Update sets it back to zero when the KO bar times
				// out.
				looseLifeCounter += 1;
			
			}
		} else {
			// Practice tracks no KO bar or cuts, so the clamp and bar refresh always run here.
			if (life > StartLife) {
				life = StartLife;
			}
			RectTransform lifeBarRect = LifeBar.GetComponent (typeof(RectTransform)) as RectTransform;
			lifeBarRect.sizeDelta = new Vector2 (life * LifePointMultiplicator, lifeBarRect.sizeDelta.y);
			LifeText.text = life.ToString ("0.");
		}
	}


	/// <summary>
	/// Applies the first cut when the KO bar opens before GetLife has made any cut: face +15, KO
	/// bar, Cuts[1] and blood drops. MidCutInt is raised before StartKoBar runs, so StartKoBar's
	/// own call back into CutFunction finds it at 1 and does nothing.
	/// </summary>
	public void CutFunction() {
		if (MidCutInt < 1) {
			MidCutInt++;
			DamagedFaceValue += 15f;
			PlayerMesh.GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (4, this.DamagedFaceValue);
			if (KOBarAll.activeSelf == false) {
				StartKoBar (this.gameObject);
			}
			StartCoroutine (DelayOnCusts (MidCutInt));
			this.gameObject.GetComponent<InputScript> ().BloodDropsBool = true;
		}
	}

	/// <summary>
	/// Waits 0.65 s, then sets Cuts[CutINt] as the _Overlay texture of BodySkin. Indexes 1 to 6 are
	/// passed in this class, so Cuts needs at least seven entries.
	/// </summary>
	IEnumerator DelayOnCusts(int CutINt) {
		yield return new WaitForSeconds (0.65f);
		BodySkin.SetTexture ("_Overlay", Cuts [CutINt]);
	}

	public void PlayArmsUp() {
		this.gameObject.GetComponent<Animator> ().SetBool ("ArmsUpBool", true);
	}

	/// <summary>
	/// Freezes the round for a knockdown and plays the fall animation for KO. Player 1 gets the
	/// corner mini-game through KoFunc, and the other side gets a scripted count through
	/// KoEnemyFunc. WaitForSeconds uses scaled time, so at 0.85 their 3 s wait lasts about 3.5 s of
	/// real time.
	/// </summary>
	void StartKoMiniGame (int KO){
		GameLogicGO.GetComponent<RoundTimer>().enabled = false;
		GameLogicGO.GetComponent<StartScript> ().DisableAnimations ();
		GameLogicGO.GetComponent<StartScript>().DisableAI();
		GameLogicGO.GetComponent<StartScript>().DisableInputScript();
		GameLogicGO.GetComponent<PlayerMovement>().enabled = false;
		// The world runs slightly slowed during the knockdown, until the KO count starts and its
		// DisableAnimations call sets the time scale back to 1.
		Time.timeScale = 0.85f;
		if (KO == 1) {
			this.gameObject.GetComponent<Animator> ().Play ("LeftHitKO");
		}
		if (KO == 2) {
			this.gameObject.GetComponent<Animator> ().Play ("RightHitKO");
		}
		if (KO == 3) {
			this.gameObject.GetComponent<Animator> ().Play ("FrontHitKO");
		}
		if (KO == 4) {
			this.gameObject.GetComponent<Animator> ().Play ("FrontHitKO");
		}
		if (KO == 5) {
			this.gameObject.GetComponent<Animator> ().Play ("StromatchKO");
		}
		if (KO == 6) {
			this.gameObject.GetComponent<Animator> ().Play ("HardRightKO");
		}

		if (Player1Bool == true) {
			StartCoroutine (KoFunc (3f));
			GameLogicGO.GetComponent<PlayerMovement> ().StopMovement ();
			GameLogicGO.GetComponent<StartScript> ().DisableAnimationPlayer2 ();
		}else {
			StartCoroutine (KoEnemyFunc (3f, KO));
			GameLogicGO.GetComponent<PlayerMovement> ().StopMovement ();
			GameLogicGO.GetComponent<StartScript> ().DisableAnimationPlayer1 ();
		}
	}


	/// <summary>
	/// Plays the opponent's knockdown count. KO 1 and 5 get up from the front and other values from
	/// the back. KoCounterInt sets the get-up speed and the return time. First knockdown: AnimSpeed
	/// 0, back after 5.5 s (front) or 4.25 s (back). Second: 0.25, back after 7.5 s or 7.35 s. From
	/// GetLife, KoCounterInt is 1 or 2 here, because the third knockdown takes the final KO branch
	/// there.
	/// </summary>
	IEnumerator KoEnemyFunc(float waitTime, int KO) {
		yield return new WaitForSeconds(waitTime);
		KOTextGO.GetComponent<KOText> ().Player1Bool = false;
		KOTextGO.SetActive (true);
		GameLogicGO.GetComponent<StartScript> ().DisableAnimations ();
		if (KO == 5 || KO == 1) {
			this.gameObject.GetComponent<Animator> ().Play ("GetUpFront");
			if (KoCounterInt == 1) {
				this.gameObject.GetComponent<Animator> ().SetFloat ("AnimSpeed", 0f);
				StartCoroutine (BackToFight (5.5f));
			}
			if (KoCounterInt == 2) {
				this.gameObject.GetComponent<Animator> ().SetFloat ("AnimSpeed", 0.25f);
				StartCoroutine (BackToFight (7.5f));
			}
			if (KoCounterInt >= 3) {
				if (SendKoOnce == false) {
					SendKoOnce = true;
					if (PlayerPrefs.GetInt ("LastScene") != 50) {
						GameLogicGO.GetComponent<WinScript> ().Win (Player1Bool);
					} else {
						GameLogicGO.GetComponent<WinScript> ().Win (Player1Bool);
					}
				}
				this.gameObject.GetComponent<Animator> ().SetFloat ("AnimSpeed", 0.45f);
				StartCoroutine (BackToFight (11.5f));
				Player1GO.GetComponent<InputScript>().EnemyBlockChance = 0f;
				Player1GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0f;
				Player2GO.GetComponent<InputScript> ().EnemyBlockChance = 0f;
				Player2GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0f;
				Player1GO.GetComponent<InputScript>().DodgeChance = 0f;
				Player2GO.GetComponent<InputScript>().DodgeChance = 0f;
			}
		}else {
			if (KoCounterInt == 1) {
				this.gameObject.GetComponent<Animator> ().SetFloat ("AnimSpeed", 0f);
				StartCoroutine (BackToFight (4.25f));
			}
			if (KoCounterInt == 2) {
				this.gameObject.GetComponent<Animator> ().SetFloat ("AnimSpeed", 0.25f);
				StartCoroutine (BackToFight (7.35f));
			}
			if (KoCounterInt >= 3) {
				this.gameObject.GetComponent<Animator> ().SetFloat ("AnimSpeed", 0.45f);
				StartCoroutine (BackToFight (11.5f));
				Player1GO.GetComponent<InputScript>().EnemyBlockChance = 0f;
				Player1GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0f;
				Player2GO.GetComponent<InputScript> ().EnemyBlockChance = 0f;
				Player2GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0f;
				Player1GO.GetComponent<InputScript>().DodgeChance = 0f;
				Player2GO.GetComponent<InputScript>().DodgeChance = 0f;
			}
			this.gameObject.GetComponent<Animator> ().Play ("GetUpBack");
		}
		GameLogicGO.GetComponent<StartScript> ().KOPlayer2ThisRound++;
		MainCam.SetActive (false);
		PlayerKoCam.SetActive (true);
		Player1GO.GetComponent<RandomRage> ().Reset ();
		Player2GO.GetComponent<RandomRage> ().Reset ();
	}


	/// <summary>
	/// Player 1's knockdown, skipped entirely in practice. After the wait it shows the KO text and
	/// opens the corner mini-game, whose KoCounter is KoCounterInt * 1.5 (3 on the second
	/// knockdown), and counts the knockdown in KOPlayer1ThisRound.
	/// </summary>
	IEnumerator KoFunc(float waitTime) {
		if (PracticeBool == false) {

			yield return new WaitForSeconds(waitTime);
			this.gameObject.GetComponent<Animator> ().SetBool ("StayUpKO", true);
			GameLogicGO.GetComponent<StartScript> ().DisableAnimations ();
			KOTextGO.GetComponent<KOText> ().Player1Bool = true;
			KOTextGO.SetActive (true);
			KOTextGO.GetComponent<KOText> ().Player1bool = true;
			MiniGameGO.SetActive (true);
			MiniGameGO.GetComponent<CornerMiniGame> ().sizeZero ();
			MiniGameGO.GetComponent<CornerMiniGame> ().KoCounter = KoCounterInt*1.5f;
			MainCam.SetActive (false);
			PlayerKoCam.SetActive (true);
			KoBlackScreen.SetActive (true);
			GameLogicGO.GetComponent<StartScript> ().KOPlayer1ThisRound++;
			Player1GO.GetComponent<RandomRage> ().Reset ();
			Player2GO.GetComponent<RandomRage> ().Reset ();
		}
	}
			
	/// <summary>
	/// Plays the logo transition and restores the fight 0.5 s later through BackToFight.
	/// </summary>
	public void StartBackToFight() {
		LogoTransitionGO.GetComponent<Animator> ().Play ("BoxingLogoAnim");
		StartCoroutine (BackToFight (0.5f));
	}


	/// <summary>
	/// Undoes the knockdown setup and does nothing in practice. It restarts the fight, swaps back
	/// the cameras and black screen, resets the KO text's counter, timer, sprite and sound, and
	/// shows the combo buttons. When KoCounterInt is exactly 3 it also calls Win for this side.
	/// </summary>
	IEnumerator BackToFight(float waitTime) {
		if (PracticeBool == false) {

			yield return new WaitForSeconds(waitTime);
			KOTextGO.GetComponent<KOText> ().Player1bool = false;
			GameLogicGO.GetComponent<StartFightScript> ().StartFight ();
			MainCam.SetActive (true);
			PlayerKoCam.SetActive (false);
			KoBlackScreen.SetActive (false);
			SuperPunchBorder.SetActive (true);
			GameLogicGO.GetComponent<StartScript> ().DisableAnimations ();
			KOTextGO.SetActive (false);
			KOTextGO.GetComponent<KOText> ().KoCounter = 0;
			KOTextGO.GetComponent<KOText> ().Timer = 0;
			KOTextGO.GetComponent<KOText> ().KoImageText.sprite = KOTextGO.GetComponent<KOText> ().KOSprites [0];
			KOTextGO.GetComponent<KOText> ().KOCounterSoundStop ();
			KOTextGO.GetComponent<KOText> ().StartOnce = false;
			if (Player1Bool == true) {
				MiniGameGO.SetActive (false);
				if (KoCounterInt == 3) {
					if (PlayerPrefs.GetInt ("LastScene") != 50) {
						GameLogicGO.GetComponent<WinScript> ().Win (true);
					} else {
						GameLogicGO.GetComponent<WinScript> ().Win (true);
					}
				}
			} else {
				if (KoCounterInt == 3) {
					if (PlayerPrefs.GetInt ("LastScene") != 50) {
						GameLogicGO.GetComponent<WinScript> ().Win (false);
					} else {
						GameLogicGO.GetComponent<WinScript> ().Win (false);
					}
				}
			}
			GameLogicGO.GetComponent<ComboBarsScript>().ShowComboBtns();
		}
	}

	private float KoBarTimer;
	/// <summary>
	/// Set to 1 by StartKoBar and lowered by every live GetLife call; it can go negative, which
	/// still allows draining.
	/// </summary>
	public int DoNotCalcKODmgINT = 0;

	/// <summary>
	/// Opens the KO bar at full width once life is under StartKOBarLife, outside practice. If
	/// Player has an AI component, player 1's block chances and player 2's dodge are zeroed and
	/// player 2's input is turned off. Otherwise player 1's input and punching are turned off,
	/// player 2's blocks are zeroed, its AI punch interval is halved and player 1's dodge is
	/// zeroed.
	/// </summary>
	public void StartKoBar (GameObject Player) {
		if (PracticeBool == false) {
			  // Set even when the bar does not open, so the next GetLife call never drains the KO
			  // bar.
			  DoNotCalcKODmgINT = 1;
			if (KOBarAll.activeSelf == false) {
				if (life < StartKOBarLife)
				{
                    CutFunction ();
					this.Sounds.GetComponent<Sounds>().CompleteCiritcalSoundFunc();
					KoBarSizeCur = KoBarSizeStart;
					RectTransform koBarRect = KoBar.GetComponent (typeof(RectTransform)) as RectTransform;
					koBarRect.sizeDelta = new Vector2 (KoBarSizeCur, koBarRect.sizeDelta.y);
					KOBarAll.SetActive (true);
					KoBar.gameObject.SetActive (true);
					this.gameObject.GetComponent<Animator> ().SetBool ("TroubleBool", true);
					if (Player.GetComponent<AI> ()) {
						Player1GO.GetComponent<InputScript> ().EnemyBlockChance = 0;
						Player1GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0;
						Player2GO.GetComponent<InputScript> ().DodgeChance = 0;
						Player2GO.GetComponent<InputScript> ().enabled = false;
						Player.GetComponent<InputScript> ().ResetInputScript ();
					} else {
						GameLogicGO.GetComponent<TouchScript> ().NoPunchingBool = true;
						Player1GO.GetComponent<InputScript> ().enabled = false;
						Player2GO.GetComponent<InputScript> ().EnemyBlockChance = 0;
						Player2GO.GetComponent<InputScript> ().EnemyBlockChanceBody = 0;
						Player2GO.GetComponent<AI> ().PunchInterval = Player2GO.GetComponent<AI> ().StartPunchInterval / 2f;
						Player1GO.GetComponent<InputScript> ().DodgeChance = 0;
						Player.GetComponent<InputScript> ().ResetInputScript ();
					}
					StartCoroutine (StarBlockingAgain (Player));
				}
			}
		}
	}

	/// <summary>
	/// After 2.5 s, if the fighter is still alive, restores the block and dodge chances that
	/// StartKoBar zeroed and turns input back on 1.5 s later. TroubleBool is cleared either way.
	/// The halved AI punch interval is restored only by the KO bar resets.
	/// </summary>
	IEnumerator StarBlockingAgain(GameObject PlayerBack) {
		yield return new WaitForSeconds (2.5f);
		if (PlayerBack.GetComponent<AI> ()) {
			if (life > 0) {
				Player1GO.GetComponent<InputScript>().EnemyBlockChance = StartBlockChance;
				Player1GO.GetComponent<InputScript> ().EnemyBlockChanceBody = StartBlockChanceBody;
				Player2GO.GetComponent<InputScript> ().DodgeChance = StartDodgeChance;
				yield return new WaitForSeconds (1.5f);
				Player2GO.GetComponent<InputScript> ().enabled = true;
			}
			this.gameObject.GetComponent<Animator> ().SetBool ("TroubleBool", false);
		} else {
			if (life > 0) {
				Player2GO.GetComponent<InputScript> ().EnemyBlockChance = StartBlockChance;
				Player2GO.GetComponent<InputScript> ().EnemyBlockChanceBody = StartBlockChanceBody;
				Player1GO.GetComponent<InputScript> ().DodgeChance = StartDodgeChance;
				GameLogicGO.GetComponent<TouchScript> ().NoPunchingBool = false;
				yield return new WaitForSeconds (1.5f);
				Player1GO.GetComponent<InputScript> ().enabled = true;
			}
			this.gameObject.GetComponent<Animator> ().SetBool ("TroubleBool", false);
		}
	}

	/// <summary>
	/// Hides the KO bar at full width and restores the AI punch interval. When called from Update
	/// the timer check always passes, since Update zeroes KoBarTimer just before.
	/// </summary>
	void ResetKOBar () { //Reset wenn ko-Bar länger ohne HIT
		if (PracticeBool == false) {

			if (KoBarTimer == 0) {
				RectTransform koBarRect = KoBar.GetComponent (typeof(RectTransform)) as RectTransform;
				koBarRect.sizeDelta = new Vector2 (KoBarSizeStart, koBarRect.sizeDelta.y);
				KOBarAll.SetActive (false);
				KoBar.gameObject.SetActive (false);
				KoBarSizeCur = KoBarSizeStart;
				Player2GO.GetComponent<AI> ().PunchInterval = Player2GO.GetComponent<AI> ().StartPunchInterval;
				KoBarTimer = 0;
			}
		}
	}

	/// <summary>
	/// Same reset as ResetKOBar without the practice and timer checks; GetLife calls it right after
	/// a knockdown starts.
	/// </summary>
	void ResetKOBarInstant () {
		RectTransform koBarRect = KoBar.GetComponent(typeof(RectTransform)) as RectTransform;
		koBarRect.sizeDelta = new Vector2(KoBarSizeStart, koBarRect.sizeDelta.y);
		KOBarAll.SetActive(false);
		KoBar.gameObject.SetActive(false);
		KoBarSizeCur = KoBarSizeStart;
		Player2GO.GetComponent<AI>().PunchInterval = Player2GO.GetComponent<AI>().StartPunchInterval;
		KoBarTimer = 0;
	}



	void Update () {

		if (PracticeBool == false) {

			// KoBarTimer runs only while the bar is visible and is zeroed only by the resets, so
			// the bar closes 7.096 s after it opens and hits do not extend it.
			if (KOBarAll.activeSelf == true) {
				KoBarTimer += Time.deltaTime;
				if (KoBarTimer > 7.096f) {
					KoBarTimer = 0;
					ResetKOBar ();
					looseLifeCounter = 0;
				}
			}
		}
		// Below 30 energy, animator layer 1 goes to full weight with the no-stamina flag;
		// otherwise the layer sits at 0.6.
		if (energy < 30) {
			this.gameObject.GetComponent<Animator> ().SetLayerWeight (1, 1);
			this.gameObject.GetComponent<Animator> ().SetBool ("NoStaminaBool", true);
		} else {
			this.gameObject.GetComponent<Animator> ().SetLayerWeight (1, 0.6f);
			this.gameObject.GetComponent<Animator> ().SetBool ("NoStaminaBool", false);
		}
		// Every IntervalRegen seconds energy rises by energyRegen through GetEnergy, so the
		// pool-shrink check there also runs on each tick; in practice life is also healed by 15.
		Timer += Time.deltaTime;
		if (Timer > IntervalRegen) { //Interval
			Timer = 0;

			GetEnergy (energyRegen);
			if (PracticeBool == true) {
				GetLife (15, 0);

			}
		}
	}

	/// <summary>
	/// Current KO bar width; it starts at KoBarSizeStart and GetLife drains it.
	/// </summary>
	public float KoBarSizeCur;
	/// <summary>
	/// Number of KO bar drains this fight; the third ends it.
	/// </summary>
	public int KoCounterInt;
	/// <summary>
	/// Set by the first Win call from GetLife or KoEnemyFunc; after that GetLife skips KO bar and
	/// cut handling.
	/// </summary>
	public bool SendKoOnce = false;
	private float looseLifeTimer;
	private int looseLifeCounter;


	/// <summary>
	/// Block chances that StarBlockingAgain restores after a KO bar opens.
	/// </summary>
	public float StartBlockChance;
	public float StartBlockChanceBody;
}
