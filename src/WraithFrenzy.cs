/*
 * Entity state for a three-second frenzy. On entry it makes a short hop, applies the frenzy and
 * lifesteal buffs on the server, plays a sound and adds two poison-material overlays to the model.
 * Every frame, Update marks the nearest enemy within 6 units with a curse on the server.
 * FixedUpdate keeps the aim timer up, and the authority returns the state machine to its main
 * state once duration has passed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using EntityStates;
using RoR2;
using static RoR2.BulletAttack;
using KinematicCharacterController;
using UnityEngine.Animations;
using EntityStates.ClayBruiser.Weapon;

namespace Gunslinger
{
    public class WraithFrenzy : BaseState
    {
        private Vector3 direction = Vector3.zero;
        public float duration = 3f;

        private Transform modelTransform;

        private CharacterModel characterModel;
        public override void OnEnter()
        {
            base.OnEnter();
            // direction is used only as the search direction in SearchForTarget.
            direction = this.GetBlinkVector();
            EffectManager.SimpleMuzzleFlash(Resources.Load<GameObject>("prefabs/effects/impacteffects/bootjump"), base.gameObject, "Body", true);
            if (NetworkServer.active)
            {
                // Both buffs are applied only on the server, with a fixed 3 s length, so changing
                // duration alone does not change how long they last.
                base.characterBody.AddTimedBuff(Gunslinger.frenzy, 3f);
                base.characterBody.AddTimedBuff(RoR2Content.Buffs.LifeSteal, 3f);
            }
            if (base.characterMotor)
            {
                // This keeps the horizontal velocity and replaces only the vertical part with
                // Bandit's short-hop velocity.
                base.characterMotor.velocity = new Vector3(base.characterMotor.velocity.x, EntityStates.Bandit2.StealthMode.shortHopVelocity, base.characterMotor.velocity.z);
            }
            AkSoundEngine.PostEvent(Sounds.WraithStep, base.characterBody.gameObject);
            modelTransform = GetModelTransform();
            if (modelTransform)
            {
                characterModel = modelTransform.GetComponent<CharacterModel>();
            }
            modelTransform = this.GetModelTransform();
            if (modelTransform)
            {
                // Two overlays of the same material, lasting 3 s and 3.5 s, destroy themselves
                // when they end.
                var temporaryOverlay = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
                temporaryOverlay.duration = 3f;
                temporaryOverlay.animateShaderAlpha = true;
                temporaryOverlay.alphaCurve = AnimationCurve.EaseInOut(0f, 1.5f, 1.5f, 0f);
                temporaryOverlay.destroyComponentOnEnd = true;
                temporaryOverlay.originalMaterial = Resources.Load<Material>("materials/matpoisoned");
                temporaryOverlay.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());
                var temporaryOverlay2 = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
                temporaryOverlay2.duration = 3.5f;
                temporaryOverlay2.animateShaderAlpha = true;
                temporaryOverlay2.alphaCurve = AnimationCurve.EaseInOut(0f, 1.5f, 1.5f, 0f);
                temporaryOverlay2.destroyComponentOnEnd = true;
                temporaryOverlay2.originalMaterial = Resources.Load<Material>("materials/matpoisoned");
                temporaryOverlay2.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());
            }
        }

        protected virtual Vector3 GetBlinkVector()
        {
            // Uses the move input when there is any, otherwise the facing direction, and
            // normalizes it so only the direction counts.
            Vector3 aimDirection = base.inputBank.moveVector == Vector3.zero ? base.characterDirection.forward : base.inputBank.moveVector;
            return aimDirection.normalized;
        }

        private HurtBox SearchForTarget()
        {
            BullseyeSearch bullseyeSearch = new BullseyeSearch();
            bullseyeSearch.searchOrigin = base.characterBody.transform.position;
            bullseyeSearch.searchDirection = direction;
            bullseyeSearch.maxDistanceFilter = 6f;
            // Candidates are limited to teams that this body's team can damage.
            bullseyeSearch.teamMaskFilter = TeamMask.GetUnprotectedTeams(base.GetTeam());
            bullseyeSearch.sortMode = BullseyeSearch.SortMode.Distance;
            bullseyeSearch.RefreshCandidates();
            bullseyeSearch.FilterOutGameObject(base.gameObject);
            return bullseyeSearch.GetResults().FirstOrDefault();
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // Resetting the aim timer to 2 s on every tick keeps the body in its aiming pose for
            // the whole state.
            this.characterBody.SetAimTimer(2f);
            // Only the authority ends the state; the other copies follow through the state
            // machine's networking.
            if (base.fixedAge >= this.duration && base.isAuthority)
            {
                this.outer.SetNextStateToMain();
            }
        }

        public override void Update()
        {
            base.Update();
            HurtBox hurtBox = this.SearchForTarget();
            if (hurtBox)
            {
                if (NetworkServer.active)
                {
                    // Already-cursed bodies are skipped, so the 3 s mark isn't refreshed while it
                    // lasts. Because this runs every frame, the mark is reapplied right after it
                    // expires if the enemy is still within range.
                    if (!hurtBox.healthComponent.body.HasBuff(Gunslinger.curseMark))
                    {
                        hurtBox.healthComponent.body.AddTimedBuff(Gunslinger.curseMark, 3f);
                    }
                }
            }
        }

        public override void OnExit()
        {
            base.OnExit();
        }
    }
}
