/*
 * Starts the boss-battle tutorial, then loops while attacking: waits the attack interval, holds
 * while paused, and fires the attack animation trigger unless attacking has stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MovementEffects;
using UnityEngine.EventSystems;

public class BattleBoss_03 : BattleBossBase {

	protected static readonly int HASH_ATK = Animator.StringToHash( "atk" );
	protected override IEnumerator<float> StartAtk() {
		Timing.RunCoroutine( TutorialManager.instance.StartTutorial( TutorialManager.TUTORIAL_STATE.BOSS_BATTLE ) );
		while( isAttack ) {

			if( isPauseAttack == false ) {
				yield return Timing.WaitForSeconds( aspd );
				// A pause that begins during the wait holds this attack until unpaused rather than
				// dropping it.
				while ( isPauseAttack ){
					yield return Timing.WaitForOneFrame;
				}
				if ( IsStopAttack() ) yield break;
				animator.SetTrigger( HASH_IS_ATK );
			}
			yield return Timing.WaitForOneFrame;
		}
	}

	protected override void OnBattleMobDieEvent( params object[] args ) {
		isSkillKill = false;
	}
}
