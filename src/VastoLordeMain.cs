/*
 * Roar state entered when GunslingerMain.lordeSpawn is set. It holds the character still for 6
 * seconds and then, on authority, returns to the main state.
 */
using EntityStates;
using EntityStates.Loader;
using RoR2;
using UnityEngine;

namespace Gunslinger {
    class VastoLordeMain : GenericCharacterMain {
        public override void OnEnter() {
            base.OnEnter();
            base.PlayAnimation("FullBody, Override", "roar", "Reload.playbackRate", 6f);
            base.characterMotor.velocity = Vector3.zero;
            base.inputBank.moveVector = Vector3.zero;
        }
        public override void FixedUpdate() {
            base.FixedUpdate();
            // Clearing the flag stops GunslingerMain from entering this state again when control
            // returns to it.
            GunslingerMain.lordeSpawn = false;
            if (base.fixedAge >= 6f && base.isAuthority) {
                this.outer.SetNextStateToMain();
                return;
            }
            else {
                // Velocity and move input are zeroed on every tick until the exit.
                base.characterMotor.velocity = Vector3.zero;
                base.inputBank.moveVector = Vector3.zero;
            }
        }
    }
}
