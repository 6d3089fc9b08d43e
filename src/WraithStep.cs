/*
 * Entity state for a short dash. For 0.3 s it zeroes the motor's velocity and moves the body along
 * a fixed blink vector through root motion. On entry it grants timed armor on the server when an
 * enemy is within 20 units, plays an animation and a sound, and picks the blink vector. On exit it
 * adds two brief poison-material overlays unless the state machine is being destroyed. Only
 * interrupts of PrioritySkill or higher can end it early.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using EntityStates;
using RoR2;
using static RoR2.BulletAttack;
using KinematicCharacterController;
using UnityEngine.Animations;
using EntityStates.Bandit2;
using EntityStates.Loader;
using EntityStates.ClayBruiser;

namespace Gunslinger
{
	public class WraithStep : BaseState
	{
		public static GameObject blinkPrefab;

		private Vector3 direction;

		private Transform modelTransform;

		private float stopwatch;

		private CharacterModel characterModel;

		private HurtBoxGroup hurtboxGroup;

		private Vector3 blinkVector = Vector3.zero;

		[SerializeField]
		public float duration = 0.3f;

		[SerializeField]
		public float speedCoefficient = 5f;

		public override void OnEnter()
		{
			base.OnEnter();
			HurtBox hurtBox = this.SearchForTarget();
			if (hurtBox)
			{
				if (NetworkServer.active)
				{
					// The armor is decided once, at entry: only when an enemy is near, only on the
					// server, and for 1.5 s.
					base.characterBody.AddTimedBuff(Gunslinger.wraitharmor, 1.5f);
				}
			}
			base.PlayCrossfade("FullBody, Override", "WraithStep", "WraithStep.playbackRate", 0.3f, 0.2f);
			direction = GetAimRay().direction;
			AkSoundEngine.PostEvent(Sounds.WraithStep, base.characterBody.gameObject);
			modelTransform = GetModelTransform();
			if (modelTransform)
			{
				characterModel = modelTransform.GetComponent<CharacterModel>();
				hurtboxGroup = modelTransform.GetComponent<HurtBoxGroup>();
			}
			// On the ground the dash follows move input or facing; in the air it follows the full
			// aim direction, which can point up or down.
			if (base.isGrounded)
			{
				blinkVector = GetBlinkVectorAir();
			}
			else
			{
				blinkVector = GetBlinkVector();
			}
			CreateBlinkEffect(Util.GetCorePosition(base.gameObject));
		}

		protected virtual Vector3 GetBlinkVector()
		{
			return base.inputBank.aimDirection;
		}

		protected virtual Vector3 GetBlinkVectorAir()
		{
			Vector3 aimDirection = base.inputBank.moveVector == Vector3.zero ? base.characterDirection.forward : base.inputBank.moveVector;
			return aimDirection.normalized;
		}

		private void CreateBlinkEffect(Vector3 origin)
		{
			EffectData effectData = new EffectData();
			effectData.rotation = Util.QuaternionSafeLookRotation(blinkVector);
			effectData.origin = origin;
		}

		public override void FixedUpdate()
		{
			base.FixedUpdate();
			// stopwatch counts fixed-time seconds since the state was entered.
			stopwatch += Time.fixedDeltaTime;
			if (base.characterMotor && base.characterDirection)
			{
				base.characterMotor.velocity = Vector3.zero;
				// The velocity is zeroed on every tick, so the dash moves only by root motion.
				// Each tick moves moveSpeedStat × speedCoefficient × dt units. For example, a move
				// speed of 7 with coefficient 5 gives 35 units per second, about 10.5 units over
				// the 0.3 s dash.
				base.characterMotor.rootMotion += blinkVector * (moveSpeedStat * (speedCoefficient * Time.fixedDeltaTime));
			}
			if (stopwatch >= duration && base.isAuthority)
			{
				outer.SetNextStateToMain();
			}
		}

		public override void OnExit()
		{
			// The visuals are skipped when the state machine is being torn down.
			if (!outer.destroying)
			{
				CreateBlinkEffect(Util.GetCorePosition(base.gameObject));
                modelTransform = GetModelTransform();
                if (modelTransform)
				{
					var temporaryOverlay = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
					temporaryOverlay.duration = 0.6f;
					temporaryOverlay.animateShaderAlpha = true;
					temporaryOverlay.alphaCurve = AnimationCurve.EaseInOut(0f, 1.5f, 1.5f, 0f);
					temporaryOverlay.destroyComponentOnEnd = true;
					temporaryOverlay.originalMaterial = Resources.Load<Material>("materials/matpoisoned");
					temporaryOverlay.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());
					var temporaryOverlay2 = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
					temporaryOverlay2.duration = 0.7f;
					temporaryOverlay2.animateShaderAlpha = true;
					temporaryOverlay2.alphaCurve = AnimationCurve.EaseInOut(0f, 1.5f, 1.5f, 0f);
					temporaryOverlay2.destroyComponentOnEnd = true;
					temporaryOverlay2.originalMaterial = Resources.Load<Material>("materials/matpoisoned");
					temporaryOverlay2.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());
				}
			}
			base.OnExit();
		}

		private HurtBox SearchForTarget()
		{
			BullseyeSearch bullseyeSearch = new BullseyeSearch();
			bullseyeSearch.searchOrigin = base.characterBody.transform.position;
			bullseyeSearch.searchDirection = direction;
			// The armor check looks up to 20 units away, in enemy teams only, and excludes this
			// body itself.
			bullseyeSearch.maxDistanceFilter = 20f;
			bullseyeSearch.teamMaskFilter = TeamMask.GetUnprotectedTeams(base.GetTeam());
			bullseyeSearch.sortMode = BullseyeSearch.SortMode.Distance;
			bullseyeSearch.RefreshCandidates();
			bullseyeSearch.FilterOutGameObject(base.gameObject);
			return bullseyeSearch.GetResults().FirstOrDefault();
		}

		public override InterruptPriority GetMinimumInterruptPriority()
		{
			// The dash can't be cut short by anything below PrioritySkill.
			return InterruptPriority.PrioritySkill;
		}
	}
}
