/*
 * A skill state that fires one bullet on entry, with damage, crit chance, recoil, tracer, muzzle
 * flash and sound scaled by the body's stack count of Gunslinger.unloadBuff. The StackOnHit filter
 * adds a stack, up to 30, for each hit on a CharacterBody, and resets the stacks to zero on a hit
 * entity with no CharacterBody. When the Gradius mod is active and this side has authority, each
 * option seed fires a matching bullet scaled by its multiplier. The state exits after maxDuration,
 * and GetMinimumInterruptPriority loosens once the button is released and minDuration has passed.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using EntityStates;
using RoR2;
using TILER2;
using Chen.GradiusMod;

namespace Gunslinger
{
    public class Unload : BaseSkillState
    {
        private float dur = 0.4f;
        /// <summary>
        /// Divided by attackSpeedStat in OnEnter to give the animation duration; at attack speed 2,
        /// 0.4 becomes 0.2 s.
        /// </summary>
        public float baseDuration = 0.4f;
        public GameObject effectPrefab = Resources.Load<GameObject>("prefabs/effects/impacteffects/lunarwispminigunimpacthit");
        public GameObject hitEffectPrefab = Resources.Load<GameObject>("prefabs/effects/impacteffects/lunarwispminigunimpacthit");
        public GameObject tracerEffectPrefab;
        /// <summary>
        /// The three tracer tiers are picked by stack count and copied into tracerEffectPrefab
        /// before each shot. These initializers read the VFX statics when the state is constructed,
        /// so they hold null unless VFX.AddEffects has already run.
        /// </summary>
        public GameObject tracerEffectPrefab1 = VFX.vendettaTracerPrefab;
        public GameObject tracerEffectPrefab2 = VFX.vendettaTracerYellowPrefab;
        public GameObject tracerEffectPrefab3 = VFX.vendettaTracerCritPrefab;
        public string muzzleString;
        public static string firePistolSoundString;

        private uint FireID;
        private uint ChamberID;
        private uint ReloadID;

        public bool hasFired;
        float duration;
        private float shots;
        private float stopwatch;
        internal float minDuration;
        internal float maxDuration;

        /// <summary>
        /// critMult and dmgMult are never read here; the per-shot bonuses come from the local
        /// critBonus and damageBonus values instead.
        /// </summary>
        internal static float critMult;
        internal static float dmgMult;

        internal bool buttonReleased;
        /// <summary>
        /// Base windows in seconds, divided by attack speed in OnEnter; at attack speed 1.25, 0.2
        /// gives a 0.16 s minimum and 0.4 gives a 0.32 s maximum.
        /// </summary>
        internal float baseMinDuration = 0.2f;
        internal float baseMaxDuration = 0.4f;

        public override void OnEnter()
        {
            base.OnEnter();
            this.duration = this.baseDuration / this.attackSpeedStat;
            this.minDuration = this.baseMinDuration / this.attackSpeedStat;
            this.maxDuration = this.baseMaxDuration / this.attackSpeedStat;
            // Keeps the body in aim pose for 2 s so the shot is taken facing the aim direction.
            base.characterBody.SetAimTimer(2f);
            this.muzzleString = "MuzzleMagnum";
            Ray aimRay = base.GetAimRay();
            base.StartAimMode(aimRay, 2f, false);
            // The only shot of the state fires here on entry; FixedUpdate handles only timing and
            // exit.
            this.FireUnload();

            if (Gunslinger.gradiusModActive && base.isAuthority)
                Gradius();
        }
        /// <summary>
        /// Passes FireForSeeds a callback that fires one bullet per option seed, from the seed's
        /// position along the player's aim direction. Stacks are read fresh in each callback, and
        /// damage, force and range are multiplied by the seed's multiplier. These bullets set no
        /// filterCallback, so seed hits neither add nor reset stacks.
        /// </summary>
        private void Gradius()
        {
            if (Gunslinger.gradiusModActive)
            TILER2.Item<Chen.GradiusMod.Items.OptionSeed.OptionSeed>.instance.FireForSeeds(base.characterBody, (seed, behavior, tracker, multiplier) =>
            {
                    int buffCount = base.characterBody.GetBuffCount(Gunslinger.unloadBuff);
                    float critBonus = 1.33f * buffCount;
                    float damageBonus = 0.05f * buffCount;
                    // The three range checks do not overlap: 0 to 14 stacks picks the first tier,
                    // 15 to 29 the second, and 30 or more the third.
                    if (buffCount < 15)
                    {
                        this.tracerEffectPrefab = this.tracerEffectPrefab1;
                        seed.MuzzleEffect(VFX.muzzleFlash);
                    }
                    if (buffCount >= 15 && buffCount < 30)
                    {
                        this.tracerEffectPrefab = this.tracerEffectPrefab2;
                        seed.MuzzleEffect(VFX.muzzleFlashYellow);
                    }
                    if (buffCount >= 30)
                    {
                        this.tracerEffectPrefab = this.tracerEffectPrefab3;
                        seed.MuzzleEffect(VFX.muzzleFlashCrit);
                    }

                    Ray aimRay = base.GetAimRay();
                    if (base.isAuthority)
                    {
                        BulletAttack bulletAttack = new BulletAttack();
                        {
                            bulletAttack.falloffModel = BulletAttack.FalloffModel.Buckshot;
                            bulletAttack.owner = base.gameObject;
                            bulletAttack.weapon = seed;
                            bulletAttack.origin = seed.transform.position;
                            bulletAttack.aimVector = aimRay.direction;
                            bulletAttack.minSpread = 0.15f;
                            bulletAttack.maxSpread = 0.3f;
                            bulletAttack.bulletCount = 1U;
                            bulletAttack.procCoefficient = 1f;
                            // With 10 stacks, damageBonus is 0.5, so damage is body damage × 2.5 ×
                            // multiplier and force is 200 × 1.5 × multiplier = 300 × multiplier.
                            bulletAttack.damage = base.characterBody.damage * (2f + damageBonus) * multiplier;
                            bulletAttack.force = 200f * (1 + damageBonus) * multiplier;
                            bulletAttack.tracerEffectPrefab = this.tracerEffectPrefab;
                            bulletAttack.hitEffectPrefab = this.hitEffectPrefab;
                            // critStat is a percentage, and each stack adds 1.33 points to it; at
                            // 30 stacks that is 39.9 extra points before the roll against 0 to
                            // 100.
                            bulletAttack.isCrit = UnityEngine.Random.Range(0f, 100f) < base.critStat + critBonus;
                            bulletAttack.smartCollision = true;
                            bulletAttack.maxDistance = 300f * multiplier;
                            bulletAttack.smartCollision = true;
                            bulletAttack.Fire();
                        }
                    }
                });
        }
        /// <summary>
        /// Reads the stack count once and uses it for tier, sound, recoil, damage and crit of this
        /// shot. Stacks that StackOnHit adds or clears during this shot therefore only affect the
        /// next entry of the state.
        /// </summary>
        private void FireUnload()
        {
            int buffCount = base.characterBody.GetBuffCount(Gunslinger.unloadBuff);
            float critBonus = 1.33f * buffCount;
            float damageBonus = 0.05f * buffCount;
            // Each tier posts its own fire sound and stores the playing ID in FireID; exactly one
            // of the three blocks runs for any non-negative count.
            if (buffCount < 15)
            {
                this.tracerEffectPrefab = this.tracerEffectPrefab1;
                EffectManager.SimpleMuzzleFlash(VFX.muzzleFlash, base.gameObject, this.muzzleString, false);
                this.FireID = AkSoundEngine.PostEvent(Sounds.Unload1, base.characterBody.gameObject);
            }
            if (buffCount >= 15 && buffCount < 30)
            {
                this.tracerEffectPrefab = this.tracerEffectPrefab2;
                EffectManager.SimpleMuzzleFlash(VFX.muzzleFlashYellow, base.gameObject, this.muzzleString, false);
                this.FireID = AkSoundEngine.PostEvent(Sounds.Unload2, base.characterBody.gameObject);
            }
            if (buffCount >= 30)
            {
                this.tracerEffectPrefab = this.tracerEffectPrefab3;
                EffectManager.SimpleMuzzleFlash(VFX.muzzleFlashCrit, base.gameObject, this.muzzleString, false);
                this.FireID = AkSoundEngine.PostEvent(Sounds.Unload3, base.characterBody.gameObject);
            }
            this.ChamberID = AkSoundEngine.PostEvent(Sounds.Chamber, base.characterBody.gameObject);
            // When the primary has no stock left at this point, the reload sound is posted
            // alongside the chamber sound.
            if (base.characterBody.skillLocator.primary.stock <= 0f)
            {
                this.ReloadID = AkSoundEngine.PostEvent(Sounds.GunslingerReload, base.characterBody.gameObject);
            }
            Ray aimRay = base.GetAimRay();
            // Skipped when the motion sickness option is on. Each bound grows by 0.05
            // recoilAmplitude per stack; at 20 stacks the arguments are -1.5, -2, -1.5 and 1.5
            // times FirePistol2.recoilAmplitude.
            if (!Gunslinger.disableMotionSickness.Value)
                base.AddRecoil((-0.5f + -0.05f * buffCount) * Commando.CommandoWeapon.FirePistol2.recoilAmplitude, (-1f + -0.05f * buffCount) * Commando.CommandoWeapon.FirePistol2.recoilAmplitude, (-0.5f + -0.05f * buffCount) * Commando.CommandoWeapon.FirePistol2.recoilAmplitude, (0.5f + 0.05f * buffCount) * Commando.CommandoWeapon.FirePistol2.recoilAmplitude);
            // The bullet is fired only where this state has authority; sounds, flash and animation
            // above and below run on every side.
            if (base.isAuthority)
            {
                BulletAttack bulletAttack = new BulletAttack();
                {
                    bulletAttack.falloffModel = BulletAttack.FalloffModel.Buckshot;
                    bulletAttack.owner = base.gameObject;
                    bulletAttack.weapon = base.gameObject;
                    bulletAttack.origin = aimRay.origin;
                    bulletAttack.aimVector = aimRay.direction;
                    bulletAttack.minSpread = 0.15f;
                    bulletAttack.maxSpread = 0.3f;
                    bulletAttack.bulletCount = 1U;
                    bulletAttack.procCoefficient = 1f;
                    // Unlike the seed bullets, this one sets muzzleName and the StackOnHit filter,
                    // so only the main shot changes the stack count.
                    bulletAttack.damage = base.characterBody.damage * (2f + damageBonus);
                    bulletAttack.force = 200f * (1 + damageBonus);
                    bulletAttack.tracerEffectPrefab = this.tracerEffectPrefab;
                    bulletAttack.hitEffectPrefab = this.hitEffectPrefab;
                    bulletAttack.muzzleName = this.muzzleString;
                    bulletAttack.isCrit = UnityEngine.Random.Range(0f, 100f) < base.critStat + critBonus;
                    bulletAttack.smartCollision = true;
                    bulletAttack.maxDistance = 300f;
                    // StackOnHit runs for each hit and always returns true, so it never drops a
                    // hit; it only adjusts the buff stacks.
                    bulletAttack.filterCallback += this.StackOnHit;
                    bulletAttack.smartCollision = true;
                    bulletAttack.Fire();
                }
            }
            // Playback is scaled to the attack-speed-adjusted duration set in OnEnter.
            base.PlayAnimation("Fire, Override", "Fire", "FireMagnum.playbackRate", this.duration);
        }

        /// <summary>
        /// Hits on an object carrying a CharacterBody add one stack while fewer than 30 are held,
        /// so stacks cap at 30. Hits on an entity object without a CharacterBody set the stacks to
        /// 0, and hits with no entity object change nothing.
        /// </summary>
        internal bool StackOnHit(ref BulletAttack.BulletHit bullet)
        {
            if (bullet.entityObject)
            {
                if (bullet.entityObject.GetComponent<CharacterBody>())
                {
                    int buffCount = base.characterBody.GetBuffCount(Gunslinger.unloadBuff);
                    if (buffCount < 30)
                    {
                        if (base.isAuthority)
                        {
                            base.characterBody.AddBuff(Gunslinger.unloadBuff);
                        }
                    }
                }
                else
                {
                    base.characterBody.SetBuffCount(Gunslinger.unloadBuff.buffIndex, 0);
                }
            }
            return true;
        }


        public override void OnExit()
        {
            base.OnExit();
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();

            // The flag latches: once the primary is seen up on any tick, it stays true for the
            // rest of the state even if pressed again.
            this.buttonReleased |= !base.inputBank.skill1.down;
            // Sprinting is forced off on every tick, so the body cannot sprint while firing.
            base.characterBody.isSprinting = false;

            // Only the authority ends the state, once maxDuration has passed since entry.
            if (base.fixedAge >= this.maxDuration && base.isAuthority)
            {
                this.outer.SetNextStateToMain();
            }
        }

        public override InterruptPriority GetMinimumInterruptPriority()
        {
            // After a release and minDuration, a Skill-level state may cut in; before that only
            // PrioritySkill or higher may.
            if (this.buttonReleased && base.fixedAge >= this.minDuration)
            {
                return InterruptPriority.Skill;
            }
            return InterruptPriority.PrioritySkill;
        }
    }
}
