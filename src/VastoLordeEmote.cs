/*
 * A six-second roar emote, entered from GunslingerMain.FixedUpdate for the hollow skin. OnEnter
 * plays the animation, stops movement, posts the roar sound and spawns the effects and a crit
 * overlay. FixedUpdate returns to the main state once duration has passed, on authority only.
 * OnExit stops the sound, removes the overlay and destroys the camera-parented effect.
 */
using EntityStates;
using RoR2;
using RoR2.Skills;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

namespace Gunslinger {
    class VastoLordeEmote : BaseState {
        /// <summary>
        /// The playing ID returned by PostEvent, kept so that OnExit can stop this sound.
        /// </summary>
        uint ID;
        /// <summary>
        /// In seconds. It equals the overlay duration set below.
        /// </summary>
        float duration = 6;
        TemporaryOverlay temporaryOverlay;
        private GameObject reiatsuInstance;
        public override void OnEnter() {
            base.OnEnter();
            base.PlayAnimation("FullBody, Override", "roar", "Punch.playbackRate", 6f);
            base.characterMotor.velocity = Vector3.zero;
            base.inputBank.moveVector = Vector3.zero;
            ID =  AkSoundEngine.PostEvent(Sounds.vastolorderoar, base.gameObject);
            EffectManager.SimpleMuzzleFlash(VFX.vastolordeEffect, base.gameObject, "BaseObject", false);
            // Parented to the object named "Scene Camera"; where there is none, as on a dedicated
            // server, no overlay effect is made.
            GameObject sceneCamera = GameObject.Find("Scene Camera");
            reiatsuInstance = sceneCamera ? UnityEngine.Object.Instantiate<GameObject>(VFX.reiatsuEffect, sceneCamera.transform) : null;

            Transform modelTransform = GetModelTransform();

            if (modelTransform) {
                this.temporaryOverlay = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
                this.temporaryOverlay.duration = 6;
                this.temporaryOverlay.animateShaderAlpha = true;
                // The alpha curve starts at 0.7 and fades to 0 by 5.5 s, so it finishes before the
                // 6 s exit.
                this.temporaryOverlay.alphaCurve = AnimationCurve.EaseInOut(0f, 0.7f, 5.5f, 0f);
                this.temporaryOverlay.destroyComponentOnEnd = true;
                this.temporaryOverlay.originalMaterial = Resources.Load<Material>("materials/matfullcrit");
                this.temporaryOverlay.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());
            }
        }
        public override void FixedUpdate() {
            base.FixedUpdate();
            if (base.fixedAge >= duration && base.isAuthority) {
                this.outer.SetNextStateToMain();
                return;
            }
        }
        public override void OnExit() {
            base.OnExit();
            AkSoundEngine.StopPlayingID(ID);
            this.temporaryOverlay.RemoveFromCharacterModel();
            if (reiatsuInstance) GameObject.Destroy(reiatsuInstance);
        }
        public override InterruptPriority GetMinimumInterruptPriority() {
            // Any priority can interrupt the emote.
            return InterruptPriority.Any;
        }
    }
}
