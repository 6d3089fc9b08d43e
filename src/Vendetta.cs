/*
 * A single-shot primary skill state that fires one bullet on entry, in one of two forms chosen by
 * whether the primary has any stock left. With no stock, the shot is a forced crit at 3.25× damage
 * with the crit tracer, flash and sound; otherwise it rolls crit at 2.6× damage. When the Gradius
 * mod is active and this side has authority, each option seed fires a matching bullet scaled by
 * its multiplier. The state exits after the attack-speed-scaled duration and may be interrupted at
 * Skill priority at any time.
 */
using EntityStates;
using UnityEngine;
using RoR2;
using Chen.GradiusMod;
using Chen.GradiusMod.Items.OptionSeed.Components;
using Chen.GradiusMod.Items.OptionSeed;
using TILER2;

namespace Gunslinger
{
    public class Vendetta : BaseSkillState
    {
        /// <summary>
        /// Divided by attackSpeedStat in OnEnter; at attack speed 1.6, the state lasts 0.25 s.
        /// </summary>
        public float baseDuration = 0.4f;
        public GameObject hitEffectPrefab = Resources.Load<GameObject>("prefabs/effects/impacteffects/lunarwispminigunimpacthit");
        /// <summary>
        /// These initializers read the VFX statics when the state is constructed, so they hold null
        /// unless VFX.AddEffects has already run.
        /// </summary>
        public GameObject tracerEffectPrefab = VFX.vendettaTracerPrefab;
        public GameObject tracerEffectCritPrefab = VFX.vendettaTracerCritPrefab;
        public string muzzleString;
        public static string firePistolSoundString;

        private uint FireID;
        private uint ChamberID;
        private uint ReloadID;

        public bool hasFired;
        float duration;
        private bool buttonReleased;

        public override void OnEnter()
        {
            base.OnEnter();
            base.characterBody.SetAimTimer(2f);
            this.muzzleString = "MuzzleMagnum";
            this.duration = this.baseDuration / this.attackSpeedStat;
            Ray aimRay = base.GetAimRay();
            base.StartAimMode(aimRay, 2f, false);
            // hasFired is false on a fresh state unless set before entry, so the recoil below is
            // applied once per entered state.
            if (!hasFired)
            {
                hasFired = true;

                // Vertical kick between -2.5 and -3 and horizontal kick between -2 and 2, each
                // times FirePistol2.recoilAmplitude; skipped when the motion sickness option is
                // on.
                if (!Gunslinger.disableMotionSickness.Value)
                    base.AddRecoil(-2.5f * Commando.CommandoWeapon.FirePistol2.recoilAmplitude, -3f * Commando.CommandoWeapon.FirePistol2.recoilAmplitude, -2f * Commando.CommandoWeapon.FirePistol2.recoilAmplitude, 2f * Commando.CommandoWeapon.FirePistol2.recoilAmplitude);
            }
            FireMagnum();
            if (Gunslinger.gradiusModActive && base.isAuthority)
                Gradius();
        }
        /// <summary>
        /// Each seed callback re-reads the primary stock, so seed shots follow the same forced-crit
        /// or rolled-crit split as the main shot fired just before.
        /// </summary>
        private void Gradius()
        {
            if (base.isAuthority)
            if (Gunslinger.gradiusModActive)
                TILER2.Item<Chen.GradiusMod.Items.OptionSeed.OptionSeed>.instance.FireForSeeds(base.characterBody, (seed, behavior, tracker, multiplier) => 
                {
                    Ray aimRay = base.GetAimRay();
                    if (base.characterBody.skillLocator.primary.stock <= 0)
                        {
                            seed.MuzzleEffect(VFX.muzzleFlashCrit);

                            new BulletAttack()
                            {
                                // Seed damage and force scale with the seed multiplier, but
                                // maxDistance stays at 300, unlike Unload's seed shots, whose
                                // range also scales.
                                falloffModel = BulletAttack.FalloffModel.Buckshot,
                                owner = base.gameObject,
                                weapon = seed,
                                origin = seed.transform.position,
                                aimVector = aimRay.direction,
                                minSpread = 0.4f,
                                maxSpread = 0.6f,
                                bulletCount = 1U,
                                procCoefficient = 1f,
                                damage = base.characterBody.damage * 3.25f * multiplier,
                                force = 300f * multiplier,
                                tracerEffectPrefab = this.tracerEffectCritPrefab,
                                hitEffectPrefab = this.hitEffectPrefab,
                                isCrit = true,
                                smartCollision = true,
                                maxDistance = 300f
                            }.Fire();
                        }
                        else
                        {
                            seed.MuzzleEffect(VFX.muzzleFlash);
                            new BulletAttack()
                            {
                                falloffModel = BulletAttack.FalloffModel.Buckshot,
                                owner = base.gameObject,
                                weapon = seed,
                                origin = seed.transform.position,
                                aimVector = aimRay.direction,
                                minSpread = 0.4f,
                                maxSpread = 0.6f,
                                bulletCount = 1U,
                                procCoefficient = 1f,
                                damage = base.characterBody.damage * 2.6f * multiplier,
                                force = 300f * multiplier,
                                tracerEffectPrefab = this.tracerEffectPrefab,
                                hitEffectPrefab = this.hitEffectPrefab,
                                isCrit = base.RollCrit(),
                                smartCollision = true,
                                maxDistance = 300f
                            }.Fire();
                        }
                });
        }
        /// <summary>
        /// Fires the main bullet and its muzzle flash only where this state has authority; the
        /// chamber, fire and reload sounds and the animation play on every side.
        /// </summary>
        public void FireMagnum()
        {
            Ray aimRay = base.GetAimRay();
            base.StartAimMode(aimRay, 2f, false);
            this.ChamberID = AkSoundEngine.PostEvent(Sounds.Chamber, base.characterBody.gameObject);
            if (base.isAuthority)
            {
                // Empty primary stock selects the forced-crit shot. With body damage 12, that shot
                // deals 39 (12 × 3.25) against 31.2 (12 × 2.6) for the normal shot, before the
                // crit multiplier.
                if (base.characterBody.skillLocator.primary.stock <= 0)
                {
                    EffectManager.SimpleMuzzleFlash(VFX.muzzleFlashCrit, base.gameObject, this.muzzleString, false);
                    new BulletAttack()
                    {
                        falloffModel = BulletAttack.FalloffModel.Buckshot,
                        owner = base.gameObject,
                        weapon = base.gameObject,
                        origin = aimRay.origin,
                        aimVector = aimRay.direction,
                        minSpread = 0.4f,
                        maxSpread = 0.6f,
                        bulletCount = 1U,
                        procCoefficient = 1f,
                        damage = base.characterBody.damage * 3.25f,
                        force = 300f,
                        tracerEffectPrefab = this.tracerEffectCritPrefab,
                        hitEffectPrefab = this.hitEffectPrefab,
                        muzzleName = this.muzzleString,
                        isCrit = true,
                        smartCollision = true,
                        maxDistance = 300f
                    }.Fire();
                }
                else
                {
                    EffectManager.SimpleMuzzleFlash(VFX.muzzleFlash, base.gameObject, this.muzzleString, false);
                    new BulletAttack()
                    {
                        falloffModel = BulletAttack.FalloffModel.Buckshot,
                        owner = base.gameObject,
                        weapon = base.gameObject,
                        origin = aimRay.origin,
                        aimVector = aimRay.direction,
                        minSpread = 0.4f,
                        maxSpread = 0.6f,
                        bulletCount = 1U,
                        procCoefficient = 1f,
                        damage = base.characterBody.damage * 2.6f,
                        force = 300f,
                        tracerEffectPrefab = this.tracerEffectPrefab,
                        hitEffectPrefab = this.hitEffectPrefab,
                        muzzleName = this.muzzleString,
                        isCrit = base.RollCrit(),
                        smartCollision = true,
                        maxDistance = 300f
                    }.Fire();
                }
            }
            // Stock is an integer, so stock ≤ 0 and stock ≥ 1 cover every case without overlap:
            // exactly one of critshot and FireMagnum plays, and the reload sound joins critshot
            // when the stock is empty.
            if (base.characterBody.skillLocator.primary.stock <= 0)
            {
                AkSoundEngine.PostEvent(Sounds.critshot, base.characterBody.gameObject);
            }
            if (base.characterBody.skillLocator.primary.stock >= 1)
            {
                AkSoundEngine.PostEvent(Sounds.FireMagnum, base.characterBody.gameObject);
            }
            if (base.characterBody.skillLocator.primary.stock <= 0)
            {
                this.ReloadID = AkSoundEngine.PostEvent(Sounds.GunslingerReload, base.characterBody.gameObject);
            }
            // Playback is scaled to the attack-speed-adjusted duration, so the animation ends as
            // the state exits.
            base.PlayAnimation("Fire, Override", "Fire", "FireMagnum.playbackRate", this.duration);
        }

        public override void OnExit()
        {
            base.OnExit();
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // Sprinting is forced off on every tick while the state runs.
            base.characterBody.isSprinting = false;

            // Only the authority ends the state, once the attack-speed-scaled duration has passed.
            if (base.fixedAge >= this.duration && base.isAuthority)
            {
                this.outer.SetNextStateToMain();
            }
        }

        /// <summary>
        /// Always returns Skill, so any Skill-priority state may interrupt from the first tick,
        /// unlike Unload, which waits for a button release and its minimum time.
        /// </summary>
        public override InterruptPriority GetMinimumInterruptPriority()
        {
            return InterruptPriority.Skill;
        }
    }
}
