using System.Collections.Generic;
using UnityEngine;
using MovementEffects;

/// <summary>
/// Start runs the boss's attack loop through Timing, which the battle may pause or stop.
/// </summary>
public abstract class BattleBossBase : MonoBehaviour {

	protected static readonly int HASH_IS_ATK = Animator.StringToHash( "isAtk" );

	public float aspd; // 공격 간격 (초)
	public bool isSkillKill;

	protected Animator animator;
	protected bool isAttack;
	protected bool isPauseAttack;

	protected virtual void Awake() {
		animator = GetComponent<Animator>();
		EventManager.instance.AddEvent( EventManager.EventID.BattleMobDie, OnBattleMobDieEvent );
	}

	protected virtual void Start() {
		isAttack = true;
		Timing.RunCoroutine( StartAtk() );
	}

	public void StopAttack() {
		isAttack = false;
	}

	public void PauseAttack( bool isPause ) {
		isPauseAttack = isPause;
	}

	protected bool IsStopAttack() {
		return isAttack == false;
	}

	protected abstract IEnumerator<float> StartAtk();

	protected abstract void OnBattleMobDieEvent( params object[] args );
}
