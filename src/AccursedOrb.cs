/*
 * A skill state that throws a curse-orb projectile straight away on entry, then only locks the
 * character in for a recovery time scaled by attack speed. When the Gradius mod is active and this
 * is the authority, each option seed also throws its own orb from its position, aimed along the
 * player's aim direction. Only the authority spawns projectiles and leaves the state; FixedUpdate
 * just waits out the timer.
 */
using Chen.GradiusMod.Items.OptionSeed;
using EntityStates;
using EntityStates.Wisp1Monster;
using RoR2;
using RoR2.Projectile;
using UnityEngine;

namespace Gunslinger
{
    public class AccursedOrb : BaseSkillState
    {
        public float Spread;
        public bool hasFired = false;
        private string muzzleString = "MuzzleHand";
        public GameObject muzzleFlash = Resources.Load<GameObject>("prefabs/effects/muzzleflashes/muzzleflashbfg");
        public GameObject hitEffectPrefab = Resources.Load<GameObject>("prefabs/effects/omnieffect/omniexplosionvfxgreaterwisp");
        private float duration;
        private float baseDuration;
        public override void OnEnter()
        {
            base.OnEnter();
            characterBody.SetAimTimer(2f);
            AkSoundEngine.PostEvent(Sounds.Punch, characterBody.gameObject);
            // The base duration is set here rather than at declaration. For example, 0.6 / 1.5
            // attack speed gives a recovery of 0.4 seconds.
            baseDuration = 0.6f;
            duration = baseDuration / attackSpeedStat;
            base.characterBody.SetSpreadBloom(0.2f, false);
            Spread = 0f;
            Ray aimRay = GetAimRay();
            StartAimMode(aimRay);
            PlayAnimation("Gesture, Override", "Curse");
            // Firing happens on entry, so the duration below is recovery time only, not a wind-up.
            FireBullet();
            if(Gunslinger.gradiusModActive && isAuthority)
            {
                Gradius();
            }
        }
        void Gradius()
        {
            if (Gunslinger.gradiusModActive)
            {
                // One orb per seed. The damage is 3.2 times body damage times the seed's
                // multiplier, and the force is scaled the same way.
                OptionSeed.instance.FireForSeeds(this.characterBody, (seed, behavior, tracker, multiplier) =>
                {
                    Ray aimRay = GetAimRay();
                    if (isAuthority)
                    {
                        // The rotation comes from the player's aim direction rather than a
                        // direction from the seed, so the seed orbs fly parallel to the player's
                        // orb and do not meet at one point.
                        FireProjectileInfo fireProjectileInfo = new FireProjectileInfo {
                            crit = RollCrit(),
                            damage = characterBody.damage * 3.2f * multiplier,
                            damageColorIndex = DamageColorIndex.Default,
                            force = 500f * multiplier,
                            owner = base.gameObject,
                            position = seed.transform.position,
                            procChainMask = default,
                            projectilePrefab = Gunslinger.curseOrbPrefab,
                            rotation = Quaternion.LookRotation(GetAimRay().direction),
                            useFuseOverride = false,
                            useSpeedOverride = false,
                            target = null
                        };
                        // The shared projectile manager spawns the prefab from this info; no
                        // target is set and no speed or fuse override is used.
                        ProjectileManager.instance.FireProjectile(fireProjectileInfo);
                    }
                });
            }
        }
        void FireBullet()
        {
            Ray aimRay = GetAimRay();
            StartAimMode(aimRay);
            if (isAuthority)
            {
                // With body damage 15, the orb deals 15 × 3.2 = 48 and pushes with a force of 500.
                FireProjectileInfo fireProjectileInfo = new FireProjectileInfo
                {
                    crit = RollCrit(),
                    damage = characterBody.damage * 3.2f,
                    damageColorIndex = DamageColorIndex.Default,
                    force = 500f,
                    owner = base.gameObject,
                    position = aimRay.origin,
                    procChainMask = default,
                    projectilePrefab = Gunslinger.curseOrbPrefab,
                    rotation = Quaternion.LookRotation(GetAimRay().direction),
                    useFuseOverride = false,
                    useSpeedOverride = false,
                    target = null
                };
                ProjectileManager.instance.FireProjectile(fireProjectileInfo);
            }
        }
        public override void FixedUpdate()
        {
            base.FixedUpdate();
            characterBody.isSprinting = false;
            // Only the authority leaves the state once the recovery time has passed.
            if (base.fixedAge >= duration && isAuthority)
            {
                outer.SetNextStateToMain();
            }
        }

        public override void OnExit()
        {
            base.OnExit();
        }
    }
}
