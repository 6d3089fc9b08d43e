/*
 * Burst-fire state. OnEnter fires one bullet along the aim ray at once, then FixedUpdate fires
 * more on a stopwatch cadence until a bullet count scaled by attack speed is reached. It returns
 * to main once that count and the total duration are both met. Timing, count and bullet radius are
 * read from FireBarrage's static fields rather than this class's own statics. When GradiusMod is
 * active, each bullet is mirrored from the option seeds on the authority.
 */
using EntityStates.Engi.EngiWeapon;
using EntityStates.Commando.CommandoWeapon;
using UnityEngine;
using RoR2;
using RoR2.Projectile;
using EntityStates;
using RoR2.Orbs;
using UnityEngine.UI;
using System.Linq.Expressions;
using MonoMod.Utils;
using EntityStates.VoidSurvivor;
using EntityStates.Mage.Weapon;
using Gunslinger;
using TILER2;
using Chen.GradiusMod;
using Chen.GradiusMod.Items.OptionSeed;

namespace Gunslinger {
    public class SoulPiercer : BaseState {
        public GameObject muzzleFlash = VFX.muzzleFlashGreen;
        /// <summary>
        /// Hit effect is loaded by resource path each time an instance is created.
        /// </summary>
        public GameObject hitEffectPrefab = Resources.Load<GameObject>("prefabs/effects/omnieffect/omniexplosionvfxgreaterwisp");
        public GameObject tracerPrefab = VFX.deadeyeTracerPrefab;

        public string muzzleString;
        public string muzzleString1;
        /// <summary>
        /// Set to 0 in OnEnter and used as both min and max spread, so bullets travel exactly along
        /// the aim ray.
        /// </summary>
        public float Spread;
        public bool hasFired;
        private uint cursefireID;
        public static GameObject effectPrefab;

        public static float baseDurationBetweenShots = 0.8f;
        public static float damageCoefficient;
        public static float force;
        public static float minSpread;
        public static float maxSpread;
        public static string fireBarrageSoundString;
        public static float recoilAmplitude;
        public static float spreadBloomValue;
        public static float totalDuration = 0.6f;
        public static float bulletRadius = 1f;

        public static int baseBulletCount = 1;

        private int totalBulletsFired;
        private int bulletCount;

        /// <summary>
        /// Accumulates fixed time between shots; the interval is subtracted rather than the value
        /// reset, so leftover time carries into the next wait.
        /// </summary>
        public float stopwatchBetweenShots;
        private Animator modelAnimator;
        private Transform modelTransform;

        private float duration;
        private float durationBetweenShots;

        public override void OnEnter() {
            base.OnEnter();
            base.characterBody.SetAimTimer(2f);
            this.muzzleString = "MuzzleMagnum";
            this.muzzleString1 = "MuzzleHand";
            Spread = 0f;
            base.characterBody.SetSpreadBloom(0.2F, false);
            base.PlayAnimation("Gesture, Override", "FireCurse", "FireCurse.playbackRate", 0.5f);
            duration = FireBarrage.totalDuration;
            durationBetweenShots = FireBarrage.baseDurationBetweenShots / attackSpeedStat;
            // Count is halved, scaled by attack speed and truncated: with a base of 6 and attack
            // speed 1.5, (int)(3 × 1.5) = 4 bullets. The bullet fired just below already counts
            // toward it.
            this.bulletCount = (int)(FireBarrage.baseBulletCount / 2f * attackSpeedStat);
            this.modelAnimator = base.GetModelAnimator();
            this.modelTransform = base.GetModelTransform();
            FireBullet();
            cursefireID = AkSoundEngine.PostEvent(Sounds.cursefire, base.characterBody.gameObject);
            if (Gunslinger.gradiusModActive && base.isAuthority)
            {
                Gradius();
            }
        }

        private void Gradius()
        {
            if (Gunslinger.gradiusModActive)
            {
                // Each seed's bullet starts at the seed's position but follows the body's aim
                // direction. Damage and force scale by the callback's multiplier, and the seed is
                // set as the weapon.
                OptionSeed.instance.FireForSeeds(base.characterBody, (seed, behavior, tracker, multiplier) =>
                {
                    seed.MuzzleEffect(this.muzzleFlash);
                    // The body's hand muzzle also flashes once per seed shot.
                    EffectManager.SimpleMuzzleFlash(this.muzzleFlash, base.gameObject, this.muzzleString1, false);
                    Ray aimRay = base.GetAimRay();
                    base.StartAimMode(aimRay, 2f, false);
                    if (base.isAuthority)
                    {
                        new BulletAttack
                        {
                            stopperMask = LayerIndex.world.mask,
                            owner = base.gameObject,
                            weapon = seed,
                            origin = seed.transform.position,
                            aimVector = aimRay.direction,
                            minSpread = this.Spread,
                            maxSpread = this.Spread,
                            bulletCount = 1U,
                            damage = base.characterBody.damage * 1.8f * multiplier,
                            force = 100f * multiplier,
                            tracerEffectPrefab = this.tracerPrefab,
                            hitEffectPrefab = this.hitEffectPrefab,
                            isCrit = base.RollCrit(),
                            radius = FireBarrage.bulletRadius,
                            smartCollision = true,
                            damageType = (this.hasFired ? DamageType.Generic : (DamageType)0x00080000)

                        }.Fire();
                    }
                });
            }
        }

        /// <summary>
        /// Flashes both muzzles, fires one thick bullet of 1.8x base damage on the authority, and
        /// counts the shot on every instance; FixedUpdate compares that count against bulletCount.
        /// </summary>
        private void FireBullet() {
            EffectManager.SimpleMuzzleFlash(this.muzzleFlash, base.gameObject, this.muzzleString, false);
            EffectManager.SimpleMuzzleFlash(this.muzzleFlash, base.gameObject, this.muzzleString1, false);
            Ray aimRay = base.GetAimRay();
            base.StartAimMode(aimRay, 2f, false);
            if (base.isAuthority) {
                new BulletAttack {
                    // Bullets halt on world geometry and use FireBarrage's radius, so they hit
                    // anything near the line; the damage type depends on hasFired.
                    stopperMask = LayerIndex.world.mask,
                    owner = base.gameObject,
                    weapon = base.gameObject,
                    origin = aimRay.origin,
                    aimVector = aimRay.direction,
                    minSpread = this.Spread,
                    maxSpread = this.Spread,
                    bulletCount = 1U,
                    damage = base.characterBody.damage * 1.8f,
                    force = 100f,
                    tracerEffectPrefab = this.tracerPrefab,
                    muzzleName = this.muzzleString,
                    hitEffectPrefab = this.hitEffectPrefab,
                    isCrit = base.RollCrit(),
                    radius = FireBarrage.bulletRadius,
                    smartCollision = true,
                    damageType = (this.hasFired ? DamageType.Generic : (DamageType)0x00080000)
               }.Fire();
            }
            // Counting sits outside the authority check, so every instance tracks the same total
            // for the cadence test.
            ++this.totalBulletsFired;
        }

        public override void OnExit() {
            base.OnExit();
        }

        public override void FixedUpdate() {
            base.FixedUpdate();
            base.characterBody.isSprinting = false;
            // At most one bullet fires per tick. With a 0.4 s interval and 0.02 s ticks, a bullet
            // fires around the twentieth tick and the stopwatch keeps the remainder.
            this.stopwatchBetweenShots += Time.fixedDeltaTime;
            if (this.stopwatchBetweenShots >= this.durationBetweenShots && this.totalBulletsFired < this.bulletCount) {
                this.stopwatchBetweenShots -= this.durationBetweenShots;
                this.FireBullet();
                if (Gunslinger.gradiusModActive && base.isAuthority)
                {
                    Gradius();
                }
            }
            // Exit requires both the full duration and an exact match of bullets fired to
            // bulletCount, and is checked only on the authority.
            if (base.fixedAge >= this.duration && this.totalBulletsFired == this.bulletCount && base.isAuthority) {
                this.outer.SetNextStateToMain();
            }
        }
    }
}
