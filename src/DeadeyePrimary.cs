/*
 * One shot of the deadeye primary. Each entry fires a projectile along the aim ray plus a
 * damageless tracer bullet, and repeats the shot from the GradiusMod option seeds when that mod is
 * active. Airborne shots use one prefab at 2x damage and grounded shots another at 3x. After a
 * short delay scaled by attack speed, the state either returns to main or, while airborne with
 * shots left, replaces itself with a fresh instance carrying the lowered count, so a burst is a
 * chain of these states.
 */
using UnityEngine;
using RoR2;
using RoR2.Projectile;
using EntityStates;
using EntityStates.Engi.EngiWeapon;
using EntityStates.Commando.CommandoWeapon;
using RoR2.Orbs;
using EntityStates.VoidSurvivor;
using Gunslinger;
using EntityStates.Mage.Weapon;
using TILER2;
using Chen.GradiusMod;
using Chen.GradiusMod.Items.OptionSeed;

namespace Gunslinger {
    public class DeadeyePrimary : BaseSkillState {
        /// <summary>
        /// Base wait per shot in seconds, before attack speed.
        /// </summary>
        public float baseDuration = 0.08f;
        /// <summary>
        /// Green muzzle flash shared by the body's shot and each seed's muzzle effect.
        /// </summary>
        public GameObject muzzleFlash = VFX.muzzleFlashGreen;
        public float duration;
        /// <summary>
        /// Shots left in the burst, counting this one; the next instance receives it after a
        /// decrement, so 3 yields at most three shots.
        /// </summary>
        public int remainingShots = 3;
        public static float shots;
        public static float primaryUse;

        public override void OnEnter() {
            base.OnEnter();
            base.characterBody.SetAimTimer(2f);
            // Faster attack speed shortens the wait: 0.08 / 2 = 0.04 s at attack speed 2.
            duration = baseDuration / base.attackSpeedStat;

            if (remainingShots % 3 == 0) {
                Fire();
                if (Gunslinger.gradiusModActive)
                {
                    Gradius();
                }
            } else {
                Fire();
                if (Gunslinger.gradiusModActive)
                {
                    Gradius();
                }
            }
        }

        private void Gradius()
        {
            if (Gunslinger.gradiusModActive)
            {
                // The callback receives a seed and a multiplier that scales damage and force. The
                // projectile spawns at the seed but is aimed along the body's aim ray, and the
                // tracer still starts at the body.
                OptionSeed.instance.FireForSeeds(base.characterBody, (seed, behavior, tracker, multiplier) =>
                {
                    seed.MuzzleEffect(this.muzzleFlash);
                    Ray aimRay = base.GetAimRay();
                    // Spawning is limited to the authority instance of this state.
                    if (base.isAuthority)
                    {
                        if (!base.isGrounded)
                        {
                            ProjectileManager.instance.FireProjectile(new FireProjectileInfo {
                                crit = base.RollCrit(),
                                damage = base.characterBody.damage * 2f * multiplier,
                                damageColorIndex = DamageColorIndex.Default,
                                force = 500f * multiplier,
                                owner = base.gameObject,
                                position = seed.transform.position,
                                procChainMask = default(ProcChainMask),
                                projectilePrefab = Gunslinger.curseEyePrefab2,
                                rotation = Quaternion.LookRotation(base.GetAimRay().direction),
                                useFuseOverride = false,
                                useSpeedOverride = false,
                                target = null
                            });
                        }
                        else
                        {
                            ProjectileManager.instance.FireProjectile(new FireProjectileInfo {
                                crit = base.RollCrit(),
                                damage = base.characterBody.damage * 3f * multiplier,
                                damageColorIndex = DamageColorIndex.Default,
                                force = 500f * multiplier,
                                owner = base.gameObject,
                                position = seed.transform.position,
                                procChainMask = default(ProcChainMask),
                                projectilePrefab = Gunslinger.curseEyePrefab,
                                rotation = Quaternion.LookRotation(base.GetAimRay().direction),
                                useFuseOverride = false,
                                useSpeedOverride = false,
                                target = null
                            });
                        }
                        new BulletAttack
                        {
                            falloffModel = BulletAttack.FalloffModel.DefaultBullet,
                            owner = base.gameObject,
                            weapon = base.gameObject,
                            origin = aimRay.origin,
                            aimVector = aimRay.direction,
                            bulletCount = 1,
                            procCoefficient = 0f,
                            tracerEffectPrefab = VFX.deadeyeTracerPrefab,
                            smartCollision = true,
                            maxDistance = 300,
                            damage = 0,
                        }.Fire();
                    }
                });
            }
        }

        /// <summary>
        /// Plays the shot's sound, muzzle flash, animation and recoil on every instance, then on
        /// the authority fires the projectile and tracer from the body's aim ray.
        /// </summary>
        private void Fire() {
            AkSoundEngine.PostEvent(Sounds.cursefire, base.characterBody.gameObject);
            EffectManager.SimpleMuzzleFlash(this.muzzleFlash, base.gameObject, "MuzzleMagnum", false);
            var aimRay = base.GetAimRay();
            base.StartAimMode(aimRay, 2f, false);
            base.PlayAnimation("Gesture, Override", "FireCurse", "FireCurse.playbackRate", this.duration);
            // Recoil is FirePistol2's amplitude scaled per axis, so changing that value changes
            // this kick too.
            base.AddRecoil(-3.5f * FirePistol2.recoilAmplitude, -4f  * FirePistol2.recoilAmplitude, -3f  * FirePistol2.recoilAmplitude, 3f  * FirePistol2.recoilAmplitude);
            if (base.isAuthority) {
                // Airborne shots use curseEyePrefab2 at 2x base damage and grounded ones use
                // curseEyePrefab at 3x. For example, 12 base damage gives 24 or 36.
                if (!base.isGrounded)
                {
                    ProjectileManager.instance.FireProjectile(new FireProjectileInfo {
                        crit = base.RollCrit(),
                        damage = base.characterBody.damage * 2f,
                        damageColorIndex = DamageColorIndex.Default,
                        force = 500f,
                        owner = base.gameObject,
                        position = aimRay.origin,
                        procChainMask = default(ProcChainMask),
                        projectilePrefab = Gunslinger.curseEyePrefab2,
                        rotation = Quaternion.LookRotation(base.GetAimRay().direction),
                        useFuseOverride = false,
                        useSpeedOverride = false,
                        target = null
                    });
                }
                else
                {
                    ProjectileManager.instance.FireProjectile(new FireProjectileInfo {
                        crit = base.RollCrit(),
                        damage = base.characterBody.damage * 3f,
                        damageColorIndex = DamageColorIndex.Default,
                        force = 500f,
                        owner = base.gameObject,
                        position = aimRay.origin,
                        procChainMask = default(ProcChainMask),
                        projectilePrefab = Gunslinger.curseEyePrefab,
                        rotation = Quaternion.LookRotation(base.GetAimRay().direction),
                        useFuseOverride = false,
                        useSpeedOverride = false,
                        target = null
                    });
                }
                // Zero damage and zero proc coefficient make this bullet only draw the deadeye
                // tracer out to 300 units; the projectile carries the hit.
                new BulletAttack
                {
                    falloffModel = BulletAttack.FalloffModel.DefaultBullet,
                    owner = base.gameObject,
                    weapon = base.gameObject,
                    origin = aimRay.origin,
                    aimVector = aimRay.direction,
                    bulletCount = 1,
                    procCoefficient = 0f,
                    tracerEffectPrefab = VFX.deadeyeTracerPrefab,
                    smartCollision = true,
                    maxDistance = 300,
                    damage = 0,
                }.Fire();
            }
        }

        public override void OnExit() {
            base.OnExit();
        }

        /// <summary>
        /// Chaining happens here once duration has elapsed on the authority. The count drops, and
        /// the burst stops at zero or on touching ground; otherwise a new instance with the lowered
        /// count takes over. Starting from 3 in the air: 3→2 new state, 2→1 new state, 1→0 main,
        /// three shots in all. Landing after the first shot ends the burst at one.
        /// </summary>
        public override void FixedUpdate() {
            base.FixedUpdate();
            // Sprint is forced off and the aim timer refreshed each tick for as long as a shot
            // state runs.
            base.characterBody.isSprinting = false;
            base.characterBody.SetAimTimer(2f);
            if (base.fixedAge >= duration && base.isAuthority) {
                if (base.fixedAge < duration) {
                    return;
                } else if (base.isAuthority) {
                    remainingShots--;
                    if (remainingShots == 0) {
                        outer.SetNextStateToMain();
                    } else if (base.isGrounded) {
                        outer.SetNextStateToMain();
                    } else {
                        var nextShot = new DeadeyePrimary();
                        nextShot.remainingShots = remainingShots;
                        outer.SetNextState(nextShot);
                    }
                }
            }
        }

        /// <summary>
        /// Only requests at PrioritySkill or higher can interrupt a shot in progress.
        /// </summary>
        public override InterruptPriority GetMinimumInterruptPriority() {
            return InterruptPriority.PrioritySkill;
        }
    }
}
