/*
 * Gives a fighter a random rage state that lasts ten seconds. While rolling is allowed, Update
 * rolls every Interval seconds. A success calls MoreDamage, which raises damage, multiplies energy
 * regeneration by 1.5, grants energy and changes the enemy's third animator layer, with separate
 * effects for a human fighter and an AI fighter. After ten seconds ReduceDamage restores the saved
 * values. RageBoolOnce allows only one roll success until StartAgain clears it, and Reset ends
 * rage and disables the component.
 */
using UnityEngine;

public class RandomRage : MonoBehaviour {

		public float RandomRangePercentage, Interval, AddDamageValue;
		public GameObject SoundsGO;
		public float RandomTimer;
		public bool RageBool;
		public GameObject RageImgPlayer;
		public GameObject RageBGImage;
		public float RageTimer;
		public bool RageBoolOnce;
		public float StartEnergyRegen;
		public AudioClip RageSound;
		public GameObject Enemy;
		public bool AIBool;
		
		void Start()
		{
				// Cached once so ReduceDamage can undo the 1.5 multiplier instead of compounding
				// it.
				StartEnergyRegen = gameObject.GetComponent<HealthScript>().energyRegen;
		}
		
		public void RageSoundFunc()
		{
				SoundsGO.GetComponent<AudioSource>().clip = RageSound;
				SoundsGO.GetComponent<AudioSource>().Play();
				
		}
		
		void MoreDamage()
		{
				RageImgPlayer.SetActive(true);
				gameObject.GetComponent<InputScript>().AddRageDamageValue = AddDamageValue;
				gameObject.GetComponent<HealthScript>().energyRegen = gameObject.GetComponent<HealthScript>().energyRegen * 1.5f;
				gameObject.GetComponent<MotionPlayer>().ComeOnSoundFunc();
				gameObject.GetComponent<HealthScript>().GetEnergy(200);
				Enemy.GetComponent<Animator>().SetLayerWeight(2, 1);
				
				// Human fighter raging: sets the enemy AI's combo fields and raises its
				// counter-attack chance to 35, which ReduceDamage restores from
				// StartCounterAttackChance.
				if(AIBool == false)
				{
						RageBGImage.SetActive(true);
						RageSoundFunc();
						Enemy.GetComponent<AI>().ComboDoneBool = true;
						Enemy.GetComponent<AI>().ComboDoneTimer = -3;
						Enemy.GetComponent<AI>().CounterAttackChance = 35;
				}
				
				// AI fighter raging: its punch interval is halved and its counter chance doubled,
				// and both come back from their start values in ReduceDamage.
				if(AIBool == true)
				{
						gameObject.GetComponent<AI>().PunchInterval = gameObject.GetComponent<AI>().PunchInterval / 2;
						gameObject.GetComponent<AI>().CounterAttackChance = gameObject.GetComponent<AI>().CounterAttackChance * 2;
				}
		}
		
		void ReduceDamage()
		{
				RageImgPlayer.SetActive(false);
			
				if(AIBool == false)
				{
						RageBGImage.SetActive(false);
						RageBGImage.GetComponent<Animator>().speed = 1;
						Enemy.GetComponent<AI>().CounterAttackChance =Enemy.GetComponent<AI>().StartCounterAttackChance ;
				}
			
				RageImgPlayer.GetComponent<Animator>().speed = 0.6f;
				gameObject.GetComponent<InputScript>().AddRageDamageValue = 1;
				gameObject.GetComponent<HealthScript>().energyRegen = StartEnergyRegen;
				Enemy.GetComponent<Animator>().SetLayerWeight(2, 0.6f);
			
				if(AIBool == true)
				{
						gameObject.GetComponent<AI>().PunchInterval = gameObject.GetComponent<AI>().StartPunchInterval;
						gameObject.GetComponent<AI>().CounterAttackChance = gameObject.GetComponent<AI>().StartCounterAttackChance;
				}
		}
		
		public void Reset()
		{
				RageBool = false;
				RageTimer = 0;
				RandomTimer = 0;
				RageBoolOnce = true;
				ReduceDamage();
				// Update stops running until StartAgain enables the component and clears
				// RageBoolOnce.
				gameObject.GetComponent<RandomRage>().enabled = false;
		}
		
		public void StartAgain()
		{
				RageBool = false;
				RageTimer = 0;
				RandomTimer = 0;
				RageBoolOnce = false;
				gameObject.GetComponent<RandomRage>().enabled = true;
		}
		
		// Update is called once per frame
		void Update () {
				
				if(RageBoolOnce == false)
				{
						RandomTimer += Time.deltaTime;
					
						if(RandomTimer > Interval)
						{
								// The integer overload of Random.Range excludes the upper bound,
								// so this gives 1000 to 99999, and dividing by 1000 gives 1.0 to
								// 99.999. With RandomRangePercentage 25, values 1000 to 24999
								// succeed, about 24% of rolls.
								float RandomRangeOdds = Random.Range(1000, 100000);
							
								RandomRangeOdds = RandomRangeOdds / 1000;
								if(RandomRangeOdds < RandomRangePercentage)
								{
										MoreDamage();
										RageBool = true;
										RageBoolOnce = true;
								}
							
								// The timer restarts after every roll, whether or not it
								// succeeded, so rolls happen at most once per Interval.
								RandomTimer = 0;
						}
				}
				
				if(RageBool == true)
				{
						RageTimer += Time.deltaTime;
						// Animations speed up as rage goes on. At 5.1 seconds the background runs
						// at 2x, and near 10 seconds it runs at about 2.96x while the player image
						// reaches about 1.51x.
						RageBGImage.GetComponent<Animator>().speed = 1 + RageTimer / 5.1f;
						RageImgPlayer.GetComponent<Animator>().speed = 0.6f + RageTimer / 11;
					
						if(RageTimer > 10)
						{
								ReduceDamage();
								RageBool = false;
								RageTimer = 0;
						}
				}
		}
}
