/*
 * Runs the sequence after a knockout. FirsCamStart switches off touch and AI control, gives both
 * fighters to their input scripts with blocking zeroed, and starts StartFirstCam. That coroutine
 * restarts itself and raises CamCounter on each pass. Passes one to three each play the logo,
 * pulse the stay-up animation, switch to replay camera 1, 2 or 3 and replay the winner's recorded
 * attack. Afterwards it either moves a challenge on to the next fight or starts the celebration,
 * which may end a career or hand over to the win camera and win board.
 */
using UnityEngine;
using System.Collections;

public class ReplayScript : MonoBehaviour {

		public Vector3 Player1Pos, Player2Pos;
		public GameObject Player1, Player2;
		public int ReplayHit;
		public GameObject MainCamera;
		public GameObject ReplayCam1, ReplayCam2, ReplayCam3, CelebrationCamPlayerWin, CelebrationCamPlayer1Loose;
		/// <summary>
		/// True when player one was knocked out. It picks which fighter replays its hit and which
		/// celebration camera shows.
		/// </summary>
		bool Player1KOBool;
		public GameObject BoxingLogo;
		public GameObject SoundsGO, WhooshSoundsGO;

		public GameObject ParticlePapersGO, WinCamera1;
		/// <summary>
		/// Counts StartFirstCam passes: 1 to 3 pick a replay camera and higher values end the
		/// replay. StartNextFight resets it to 0.
		/// </summary>
		public int CamCounter;
		/// <summary>
		/// CelebrateOnce keeps the celebration body from running again once it has finished.
		/// CareerEndBool skips the celebration cameras after WinCareerFunction has run.
		/// </summary>
		bool PlayLogoBool, CelebrateOnce, CareerEndBool;


		/// <summary>
		/// Player1KO true means the second player won; the replay cameras get the same value as their
		/// Player1WinsBool.
		/// </summary>
		public void FirsCamStart(bool Player1KO)
		{
				// Touch input and player two's AI are switched off so both fighters act only
				// through InputScript during the replay.
				gameObject.GetComponent<TouchScript>().enabled = false;
				gameObject.GetComponent<StartScript>().DisableAnimations();
			
				Player1.GetComponent<InputScript>().enabled = true;
				Player2.GetComponent<InputScript>().enabled = true;
				Player2.GetComponent<AI>().enabled = false;
			
				// Block chances on both sides are zeroed for the replay, and StartCelebration
				// repeats the same setup.
				Player1.GetComponent<InputScript>().EnemyBlockChance = 0;
				Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
				Player2.GetComponent<InputScript>().EnemyBlockChance = 0;
				Player2.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
			
				Player1.GetComponent<HealthScript>().GetEnergy(100);
				Player2.GetComponent<HealthScript>().GetEnergy(100);
			
				Player1KOBool = Player1KO;
			
				// The coroutine waits 2.5 seconds before touching any camera, so the
				// Player1WinsBool values set just below are in place before a replay camera's
				// Start reads them.
				StartCoroutine(StartFirstCam());
			
				ReplayCam1.GetComponent<ReplayCams>().Player1WinsBool = Player1KOBool;
				ReplayCam2.GetComponent<ReplayCams>().Player1WinsBool = Player1KOBool;
				ReplayCam3.GetComponent<ReplayCams>().Player1WinsBool = Player1KOBool;
		}
		
		IEnumerator StartFirstCam()
		{
				CamCounter += 1;
				
				// In a challenge (LastScene 50) won by player one before stage 10, the second pass
				// jumps CamCounter from 2 to 4. Only replay camera 1 then plays before the next
				// fight.
				if(PlayerPrefs.GetInt("LastScene") == 50 && CamCounter == 2 && GetComponent<ChallangeInGame>().ChallangeStageInt < 10 && Player1KOBool == false)
				{
						CamCounter += 2;
				}
			
				if(CamCounter <= 3)
				{
						// Each pass takes 2.5 + 0.5 + 0.2 seconds, plus 0.15 or 0.35 for the hit,
						// about 3.35 to 3.55 seconds in total.
						yield return new WaitForSeconds(2.5f);
	        			WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
						BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
					
						yield return new WaitForSeconds(0.5f);
						gameObject.GetComponent<StartScript>().DisableAnimations();
						// StayUpKO is set for 0.2 seconds and then cleared, which pulses the
						// animator parameter for both fighters.
						Player1.GetComponent<Animator>().SetBool("StayUpKO", true);
						Player2.GetComponent<Animator>().SetBool("StayUpKO", true);
						
						yield return new WaitForSeconds(0.2f);
						Player1.GetComponent<Animator>().SetBool("StayUpKO", false);
						Player2.GetComponent<Animator>().SetBool("StayUpKO", false);
						
						if(Player1KOBool == false)
						{
								Player1Pos = Player1.transform.position;
								Player2Pos = Player2.transform.position;
								// The first pass hides both celebration cameras and replaces the
								// main camera with replay camera 1. Later passes only step between
								// replay cameras.
								if(CamCounter == 1)
		        				{
										CelebrationCamPlayerWin.SetActive(false);
										CelebrationCamPlayer1Loose.SetActive(false);
				                		ReplayCam1.SetActive(true);
				                		MainCamera.SetActive(false);
				        		}
						
								if(CamCounter == 2)
								{
										SecondCam();
								}


								if(CamCounter >= 3)
								{
										ThirdCam();
								}
								Player1.GetComponent<Animator>().SetBool("Break", false);
							
								ReplayHit = Player1.GetComponent<InputScript>().ReplayAttack;
								// The recorded attack is queued first, and AttackListFunc then
								// runs the queue after 0.15 seconds.
								Player1.GetComponent<InputScript>().AttackList.Add(ReplayHit);
								yield return new WaitForSeconds(0.15f);
								
								Player1.GetComponent<InputScript>().AttackListFunc();
								PlayLogoBool = false;
						}
						else
						{
								Player1Pos = Player1.transform.position;
								Player2Pos = Player2.transform.position;
								if(CamCounter == 1)
				        		{
				                		ReplayCam1.SetActive(true);
				                		MainCamera.SetActive(false);
										CelebrationCamPlayerWin.SetActive(false);
										CelebrationCamPlayer1Loose.SetActive(false);
				        		}
						
								if(CamCounter == 2)
								{
										SecondCam();
								}


								if(CamCounter >= 3)
								{
										ThirdCam();
								}
							
								Player2.GetComponent<Animator>().SetBool("Break", false);
							
								ReplayHit = Player2.GetComponent<InputScript>().ReplayAttack;
							
								// Codes below 30 go through the attack list as for player one.
								// Codes 30 to 40 each call their own counter method after 0.35
								// seconds, and any other code of 30 or more just waits.
								if(ReplayHit < 30)
								{
										Player2.GetComponent<InputScript>().AttackList.Add(ReplayHit);
										yield return new WaitForSeconds(0.35f);
										Player2.GetComponent<InputScript>().AttackListFunc();
								}
								else
								{
										yield return new WaitForSeconds(0.35f);
										if(ReplayHit == 30)
										{
												Player2.GetComponent<InputScript>().SuperJabCounter();
										}
										if(ReplayHit == 31)
										{
												Player2.GetComponent<InputScript>().SuperHookCounter();
										}
										if(ReplayHit == 32)
										{
												Player2.GetComponent<InputScript>().SuperUppercutCounter();
										}
										if(ReplayHit == 33)
										{
												Player2.GetComponent<InputScript>().HardKick1Counter();
										}
										if(ReplayHit == 34)
										{
												Player2.GetComponent<InputScript>().HardKick2Counter();
										}
										if(ReplayHit == 35)
										{
												Player2.GetComponent<InputScript>().HardKick3Counter();
										}
										if(ReplayHit == 36)
										{
												Player2.GetComponent<InputScript>().SuperMidKickCounter();
										}
										if(ReplayHit == 37)
										{
												Player2.GetComponent<InputScript>().SuperFrontKickCounter();
										}
										if(ReplayHit == 38)
										{
												Player2.GetComponent<InputScript>().SuperJumpKickCounter();
										}
										if(ReplayHit == 39)
										{
												Player2.GetComponent<InputScript>().SuperCissorKickCounter();
										}
										if(ReplayHit == 40)
										{
												Player2.GetComponent<InputScript>().SuperJumpStitchCounter();
										}
								}
								PlayLogoBool = false;
						}
						// Each pass starts a new instance of this coroutine once its own steps
						// have finished, so the passes never overlap.
						StartCoroutine(StartFirstCam());
				}
				else
				{
						// A challenge won by player one goes to the next fight at stages below 9
						// and celebrates at stage 9. Every other mode, or a loss, celebrates.
						if(PlayerPrefs.GetInt("LastScene") == 50 && GetComponent<ChallangeInGame>().ChallangeStageInt < 10 && Player1KOBool == false)
						{
								if(gameObject.GetComponent<ChallangeInGame>().ChallangeStageInt < 9)
								{
										StartCoroutine(StartNextFight());
								}
								else
								{
										StartCoroutine(StartCelebration());
								}
						}
						else
						{
								StartCoroutine(StartCelebration());
						}
				}
		}
		
		/// <summary>
		/// Waits three seconds, then gives control back to the main camera with all replay cameras
		/// hidden and reset. It then clears the counter and win state, advances the challenge and
		/// pulses player two's StayUpKO before the logo plays.
		/// </summary>
		IEnumerator StartNextFight()
		{
				Player2.GetComponent<AI>().enabled = false;
				gameObject.GetComponent<PlayerMovement>().enabled = false;
				gameObject.GetComponent<TouchScript>().enabled = false;
				yield return new WaitForSeconds(3);
				Player2.GetComponent<AI>().enabled = false;
				gameObject.GetComponent<TouchScript>().enabled = false;
				GetComponent<StartScript>().ChallangeNextFight();
	        	ReplayCam3.SetActive(false);
				ReplayCam2.SetActive(false);
				ReplayCam1.SetActive(false);
			
				// RestartCam runs while the cameras are inactive, so their next Start places them
				// again from the fighters' new positions.
				ReplayCam1.GetComponent<ReplayCams>().RestartCam();
				ReplayCam2.GetComponent<ReplayCams>().RestartCam();
				ReplayCam3.GetComponent<ReplayCams>().RestartCam();
			
				MainCamera.SetActive(true);
				// Reset so the next knockout starts again from replay camera 1.
				CamCounter = 0;
              	
				gameObject.GetComponent<WinScript>().ActivaceWinAgain();
				gameObject.GetComponent<ChallangeInGame>().NextFight();
				// Clears player two's SendKoOnce flag ahead of the next fight.
				Player2.GetComponent<HealthScript>().SendKoOnce = false;
				Player2.GetComponent<Animator>().SetBool("StayUpKO", true);
				StartCoroutine(ReSetStayUp());

		}
		
		IEnumerator ReSetStayUp()
		{
				yield return new WaitForSeconds(0.15f);
				Player2.GetComponent<Animator>().SetBool("StayUpKO", false);
	        	WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
				BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
			
		}
		
		IEnumerator StartCelebration()
		{
				// After the wait it repeats FirsCamStart's input and blocking setup, then shows
				// confetti and the logo before the win sound.
				yield return new WaitForSeconds(3);
			
				if(CelebrateOnce == false)
				{
						gameObject.GetComponent<StartScript>().DisableAnimations();
						gameObject.GetComponent<TouchScript>().enabled = false;
						Player1.GetComponent<InputScript>().enabled = true;
						Player2.GetComponent<InputScript>().enabled = true;
						Player2.GetComponent<AI>().enabled = false;
					
						Player1.GetComponent<InputScript>().EnemyBlockChance = 0;
						Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
						Player2.GetComponent<InputScript>().EnemyBlockChance = 0;
						Player2.GetComponent<InputScript>().EnemyBlockChanceBody = 0;
						ParticlePapersGO.SetActive(true);
			
		        		WhooshSoundsGO.GetComponent<Sounds>().BoxLogoSoundPlay();
						BoxingLogo.GetComponent<Animator>().Play("BoxingLogoAnim");
			
						yield return new WaitForSeconds(0.5f);
								SoundsGO.GetComponent<Sounds>().WinSoundFunc();
								// Player1KOBool true means player two won, so player two plays the
								// victory jump.
								if(Player1KOBool)
								{
										Player1.GetComponent<Animator>().Play("DefeatCelebration");
										Player2.GetComponent<Animator>().Play("VictoryJump");
								}
								else
								{
										// Career matches (LastScene 10) qualify at CareerStage 69
										// to 139 in steps of 7. TournamentStage 2 from LastScene 2
										// and PlayOFFStage 3 from LastScene 16 also qualify. A
										// match here calls WinCareerFunction instead of the
										// victory animations.
										if((PlayerPrefs.GetInt("CareerStage") == 69 && PlayerPrefs.GetInt("LastScene") == 10) || (PlayerPrefs.GetInt("CareerStage") == 76 && PlayerPrefs.GetInt("LastScene") == 10) ||
												(PlayerPrefs.GetInt("CareerStage") == 83 && PlayerPrefs.GetInt("LastScene") == 10) || (PlayerPrefs.GetInt("CareerStage") == 90 && PlayerPrefs.GetInt("LastScene") == 10) ||
												(PlayerPrefs.GetInt("CareerStage") == 97 && PlayerPrefs.GetInt("LastScene") == 10) || (PlayerPrefs.GetInt("CareerStage") == 104 && PlayerPrefs.GetInt("LastScene") == 10) ||
												(PlayerPrefs.GetInt("CareerStage") == 111 && PlayerPrefs.GetInt("LastScene") == 10) || (PlayerPrefs.GetInt("CareerStage") == 118 && PlayerPrefs.GetInt("LastScene") == 10) ||
												(PlayerPrefs.GetInt("CareerStage") == 125 && PlayerPrefs.GetInt("LastScene") == 10) || (PlayerPrefs.GetInt("CareerStage") == 132 && PlayerPrefs.GetInt("LastScene") == 10) ||
												(PlayerPrefs.GetInt("CareerStage") == 139 && PlayerPrefs.GetInt("LastScene") == 10) ||
												(PlayerPrefs.GetInt("TournamentStage") == 2 && PlayerPrefs.GetInt("LastScene") == 2) || (PlayerPrefs.GetInt("PlayOFFStage") == 3 && PlayerPrefs.GetInt("LastScene") == 16))
										{
												// Only a career finish (LastScene 10) sets the
												// champion flag, not a tournament or play-off final.
												if(PlayerPrefs.GetInt("CareerStage") >= 69 && PlayerPrefs.GetInt("LastScene") == 10)
												{
														PlayerPrefs.SetInt("Champion", 1);
												}
												
												gameObject.GetComponent<WinCareerScript>().WinCareerFunction();
												CareerEndBool = true;
										}
										else
										{
												Player1.GetComponent<Animator>().Play("VictoryJump");
												Player2.GetComponent<Animator>().Play("DefeatCelebration");
										}
								}
					
								// Replay camera 3 is turned off even when the career ending has
								// taken over.
								ReplayCam3.SetActive(false);
								
								// After a career ending, the celebration cameras and LastCam are
								// skipped and CelebrateOnce stays false.
								if(CareerEndBool == false)
								{
										if(Player1KOBool == false)
										{
												MainCamera.SetActive(false);
												CelebrationCamPlayerWin.SetActive(true);
										}
										else
										{
												MainCamera.SetActive(false);
												CelebrationCamPlayer1Loose.SetActive(true);
										}
										// The celebration camera shows for three seconds before
										// LastCam replaces it.
										yield return new WaitForSeconds(3);
										LastCam();
										
										CelebrateOnce = true;
								}
				}
		}
		
		
		/// <summary>
		/// Only camera 1 needs hiding, because pass two always follows pass one.
		/// </summary>
		void SecondCam()
		{
				ReplayCam1.SetActive(false);
				ReplayCam2.SetActive(true);
		}
		
		/// <summary>
		/// Pass three follows pass two, so only camera 2 is hidden here.
		/// </summary>
		void ThirdCam()
		{
				ReplayCam2.SetActive(false);
				ReplayCam3.SetActive(true);
		}
		
		void LastCam()
		{
				CelebrationCamPlayerWin.SetActive(false);
				CelebrationCamPlayer1Loose.SetActive(false);
				WinCamera1.SetActive(true);
				MainCamera.SetActive(false);
				ReplayCam3.SetActive(false);
				ReplayCam2.SetActive(false);
				ReplayCam1.SetActive(false);
			
				// Set only after every other camera is off and WinCamera1 is shown.
				gameObject.GetComponent<WinScript>().StartWinBoardBool = true;
		}
	
}
