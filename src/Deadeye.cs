/*
 * Entity state that swaps the body's primary skill for the deadeye primary and grants a timed buff
 * on entry. It then keeps the body out of sprint and aiming until the buff is gone or the timer
 * runs out, and returns to the main state.
 */
using UnityEngine;
using UnityEngine.Networking;
using RoR2;
using RoR2.Projectile;
using EntityStates;
using EntityStates.Engi.EngiWeapon;
using EntityStates.Commando.CommandoWeapon;
using RoR2.Orbs;
using EntityStates.VoidSurvivor;
using EntityStates.Mage.Weapon;
using Gunslinger;
using TILER2;
using Chen.GradiusMod;
using Chen.GradiusMod.Items.OptionSeed;

namespace Gunslinger {
    public class Deadeye : BaseSkillState {
        private float duration = 5;

        public override void OnEnter() {
            base.OnEnter();
            base.characterBody.SetAimTimer(2f);
            AkSoundEngine.PostEvent(Sounds.deadeye2, base.characterBody.gameObject);
            base.characterBody.skillLocator.primary.SetSkillOverride(1, Gunslinger.deadeyePrimaryDef, GenericSkill.SkillOverridePriority.Contextual);
            if (NetworkServer.active) {
                // Timed buffs are granted on the server, which runs this state for every body.
                // Its duration matches the state's timer.
                base.characterBody.AddTimedBuff(Gunslinger.deadeye, duration);
            }
        }

        public override void FixedUpdate() {
            base.FixedUpdate();
            base.characterBody.isSprinting = false;
            base.characterBody.SetAimTimer(0.5f);
            // Losing the buff ends the state on any instance, even before the five-second timer.
            // The timer path runs only on the authority.
            if (!base.characterBody.HasBuff(Gunslinger.deadeye)) {
                outer.SetNextStateToMain();
            } else if (base.fixedAge >= duration && base.isAuthority) {
                this.outer.SetNextStateToMain();
            }
        }
    }
}
