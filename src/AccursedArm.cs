/*
 * A skill state that winds up for a time scaled by attack speed, then fires one thick hitscan shot
 * and hands control back to the main state. OnEnter sets the timer, the aim pose, the curse muzzle
 * flash, the sound and the punch animation. FixedUpdate waits for that timer, then fires on the
 * authority only. When the Gradius mod is active, each option seed joins both phases: on entry it
 * shows a muzzle flash only, and on release it fires its own shot from its own position. Spread is
 * zeroed on entry and read by both bullet builders.
 */
using Chen.GradiusMod;
using Chen.GradiusMod.Items.OptionSeed;
using EntityStates;
using EntityStates.Wisp1Monster;
using RoR2;
using RoR2.Projectile;
using UnityEngine;

namespace Gunslinger
{
    public class AccursedArm : BaseSkillState
    {
        /// <summary>
        /// Reset to 0 in OnEnter and copied into both min and max spread, so every shot from this
        /// state goes straight down the aim direction.
        /// </summary>
        public float Spread;
        private string muzzleString = "MuzzleHand";
        /// <summary>
        /// Loaded through Resources when the state instance is constructed. It is used only for the
        /// main shot's muzzle flash; the wind-up uses the curse flash instead.
        /// </summary>
        public GameObject muzzleFlash = Resources.Load<GameObject>("prefabs/effects/muzzleflashes/muzzleflashbfg");
        private float baseDuration = 0.8f;
        private float duration;
        public GameObject hitEffectPrefab = Resources.Load<GameObject>("prefabs/effects/omnieffect/omniexplosionvfxgreaterwisp");
        public GameObject tracerPrefab = VFX.deadeyeTracerPrefab;
        public bool hasFired = false;
        public override void OnEnter()
        {
            base.OnEnter();
            characterBody.SetAimTimer(2f);
            // Wind-up length shrinks with attack speed. For example, 0.8 / 2.0 attack speed gives
            // 0.4 seconds before the shot.
            duration = baseDuration / attackSpeedStat;
            base.characterBody.SetSpreadBloom(0.2f, false);
            Spread = 0f;
            EffectManager.SimpleMuzzleFlash(VFX.curseMuzzleFlash, base.gameObject, muzzleString, false);
            Util.PlayAttackSpeedSound(ChargeEmbers.attackString, base.gameObject, attackSpeedStat);
            Ray aimRay = GetAimRay();
            StartAimMode(aimRay);
            // The playback-rate parameter stretches the punch to the same duration, so the
            // animation ends as the bullet fires.
            PlayAnimation("Gesture, Override", "Punch", "Punch.playbackRate", duration);
            if (Gunslinger.gradiusModActive)
            {
                // Passing false makes the seeds only flash their muzzles here; their bullets come
                // later from FixedUpdate.
                Gradius(false);
            }
        }
        void Gradius(bool fire)
        {
            if (Gunslinger.gradiusModActive)
            {
                // The callback runs once per seed. The multiplier scales that seed's damage and
                // force relative to the main shot.
                OptionSeed.instance.FireForSeeds(this.characterBody, (seed, behavior, tracker, multiplier) =>
                {
                    seed.MuzzleEffect(VFX.curseMuzzleFlash, false);
                    if (fire)
                    {
                        Ray aimRay = GetAimRay();
                        if (isAuthority)
                        {
                            BulletAttack bulletAttack = new BulletAttack();
                            bulletAttack.falloffModel = BulletAttack.FalloffModel.DefaultBullet;
                            // Only world geometry stops the bullet, so it can carry on through
                            // characters along its path.
                            bulletAttack.stopperMask = LayerIndex.world.mask;
                            bulletAttack.owner = base.gameObject;
                            bulletAttack.weapon = seed;
                            bulletAttack.origin = seed.transform.position;
                            bulletAttack.aimVector = aimRay.direction;
                            bulletAttack.minSpread = Spread;
                            bulletAttack.maxSpread = Spread;
                            bulletAttack.bulletCount = 1u;
                            // With body damage 12 and a seed multiplier of 0.5, this gives 12 × 4
                            // × 0.5 = 24 damage.
                            bulletAttack.damage = characterBody.damage * 4f * multiplier;
                            bulletAttack.force = 300f * multiplier;
                            bulletAttack.tracerEffectPrefab = tracerPrefab;
                            bulletAttack.hitEffectPrefab = hitEffectPrefab;
                            bulletAttack.isCrit = RollCrit();
                            // A 3-unit radius turns the ray into a thick sweep that catches
                            // targets near the line.
                            bulletAttack.radius = 3f;
                            bulletAttack.smartCollision = true;
                            // Adds the numeric damage-type flag only while hasFired is false, the
                            // same as the main shot does.
                            if (!this.hasFired) bulletAttack.damageType |= (DamageType)16384;
                            bulletAttack.Fire();
                        }
                    }
                });
            }
        }
        void FireBullet()
        {
            EffectManager.SimpleMuzzleFlash(muzzleFlash, base.gameObject, muzzleString, false);
            AkSoundEngine.PostEvent(Sounds.Punch, characterBody.gameObject);
            Ray aimRay = GetAimRay();
            StartAimMode(aimRay);
            if (isAuthority)
            {
                BulletAttack bulletAttack = new BulletAttack();
                bulletAttack.falloffModel = BulletAttack.FalloffModel.DefaultBullet;
                bulletAttack.stopperMask = LayerIndex.world.mask;
                bulletAttack.owner = base.gameObject;
                // The body itself is the weapon here. muzzleName is set so the tracer starts at
                // the hand, whereas the seed version starts from the seed position instead.
                bulletAttack.weapon = base.gameObject;
                bulletAttack.origin = aimRay.origin;
                bulletAttack.aimVector = aimRay.direction;
                bulletAttack.minSpread = Spread;
                bulletAttack.maxSpread = Spread;
                bulletAttack.bulletCount = 1u;
                bulletAttack.damage = characterBody.damage * 4f;
                bulletAttack.force = 300f;
                bulletAttack.tracerEffectPrefab = this.tracerPrefab;
                bulletAttack.muzzleName = muzzleString;
                bulletAttack.hitEffectPrefab = this.hitEffectPrefab;
                bulletAttack.isCrit = RollCrit();
                bulletAttack.radius = 3f;
                bulletAttack.smartCollision = true;
                if (!this.hasFired) bulletAttack.damageType |= (DamageType)16384;
                bulletAttack.Fire();
            }
        }
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // Sprinting is forced off every tick while the state runs, so the wind-up cannot be
            // sprinted through.
            characterBody.isSprinting = false;
            // Only the authority fires and leaves the state. SetNextStateToMain in the same tick
            // stops this branch from running again.
            if (base.fixedAge >= duration && isAuthority)
            {
                FireBullet();
                if (Gunslinger.gradiusModActive && isAuthority)
                {
                    Gradius(true);
                }
                outer.SetNextStateToMain();
            }
        }
        public override InterruptPriority GetMinimumInterruptPriority()
        {
            // Only states with priority PrioritySkill or higher can interrupt this one.
            return InterruptPriority.PrioritySkill;
        }
    }
}
