/*
 * Main body state for the Gunslinger character, built on GenericCharacterMain. OnEnter spawns a
 * one-time effect for two skins, guarded by the static skinEffectOn flag that every instance
 * shares. Update shows or hides the gauntlet model to match the held equipment. While the deadeye
 * buff is present, Update also switches the camera and overlays, and it ends the buff once primary
 * stock runs out. FixedUpdate can hand control to VastoLordeEmote or VastoLordeMain, and it makes
 * the body hover during deadeye.
 */
using EntityStates;
using EntityStates.Croco;
using EntityStates.Mage;
using R2API;
using RoR2;
using RoR2.Skills;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using static RoR2.CharacterBody;

namespace Gunslinger {
    class GunslingerMain : GenericCharacterMain {
        Animator Animator;
        private Transform modelTransform;
        private ModelSkinController skincontroller;
        private GameObject smokeInstance;

        /// <summary>
        /// Static, so it is shared by every instance. Once true, neither skin effect below is
        /// spawned again.
        /// </summary>
        internal static bool skinEffectOn;
        /// <summary>
        /// Static flag read in FixedUpdate. VastoLordeMain sets it back to false on its first tick.
        /// </summary>
        internal static bool lordeSpawn;
        ModelSkinController modelSkinController;
        TemporaryOverlay temporaryOverlay;
        TemporaryOverlay temporaryOverlay2;
        public override void OnEnter() {
            base.OnEnter();

            Transform modelTransform = GetModelTransform();

            if (modelTransform) {

                CharacterModel characterModel = modelTransform.GetComponent<CharacterModel>();
                if (characterModel) {
                    modelSkinController = characterModel.GetComponent<ModelSkinController>();
                    if (modelSkinController) {

                        // The skin is matched by its name token, using the body's skinIndex as the
                        // index into the controller's skins array.
                        if (modelSkinController.skins[characterBody.skinIndex].nameToken == "GUNSLINGERBODY_LORD_SKIN_NAME") {
                            if (!skinEffectOn) {
                                skinEffectOn = true;
                                EffectManager.SimpleMuzzleFlash(VFX.Smoke, base.gameObject, "Smoke", false);
                            }
                        }
                        if (modelSkinController.skins[characterBody.skinIndex].nameToken == "GUNSLINGERBODY_HOLLOW_SKIN_NAME") {
                            if (!skinEffectOn) {
                                skinEffectOn = true;
                                EffectManager.SimpleMuzzleFlash(VFX.vastolordeIdleEffect, base.gameObject, "Body", false);
                            }
                        }
                    }
                }
            }

            // Stored so that Update can drive the "Deadeye" animator bool.
            this.modelAnimator = GetModelAnimator();
        }
        public override void Update() {
            base.Update();
            if (characterBody.inventory) {
                // Update runs every frame, so the "Gauntlet" child turns on as soon as the
                // gauntlet equipment is held and off as soon as it is not.
                if (characterBody.inventory.GetEquipmentIndex() == Gauntlet.GauntletEquipDef.equipmentIndex) {
                    FindModelChild("Gauntlet").gameObject.SetActive(true);
                }
                else {
                    FindModelChild("Gauntlet").gameObject.SetActive(false);
                }
            }
                if (characterBody.HasBuff(Gunslinger.deadeye)) {
                // When airborne, Update zeroes the velocity every frame. FixedUpdate then moves
                // the vertical part toward the hover velocity, so the body hangs in place instead
                // of falling freely.
                if (!isGrounded) {

                    modelAnimator.SetBool("Deadeye", true);
                    characterMotor.velocity = Vector3.zero;
                }
                else {
                    modelAnimator.SetBool("Deadeye", false);
                }
                  // The over-the-shoulder view and the 35 degree field of view are set again every
                  // frame while the buff lasts. The else branch below restores both.
                  characterBody.GetComponent<CameraTargetParams>().aimMode = CameraTargetParams.AimType.OverTheShoulder;
                if (cameraTargetParams) {
                    cameraTargetParams.fovOverride = 35f;
                }

                modelTransform = GetModelTransform();

                    if (modelTransform) {


                        // A new pair of overlays is added on each Update that sees the buff. Each
                        // overlay destroys its own component when its duration ends, which is 5 s
                        // for this one and 0.7 s for the second.
                        this.temporaryOverlay = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
                        this.temporaryOverlay.duration = 5;
                        this.temporaryOverlay.animateShaderAlpha = true;
                        // The alpha curve starts at 1.5 at time 0 and eases to 0 at time 1.5.
                        this.temporaryOverlay.alphaCurve = AnimationCurve.EaseInOut(0f, 1.5f, 1.5f, 0f);
                        this.temporaryOverlay.destroyComponentOnEnd = true;
                        this.temporaryOverlay.originalMaterial = Resources.Load<Material>("materials/matpoisoned");
                        this.temporaryOverlay.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());
                        this.temporaryOverlay2 = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
                        this.temporaryOverlay2.duration = 0.7f;
                        this.temporaryOverlay2.animateShaderAlpha = true;
                        this.temporaryOverlay2.alphaCurve = AnimationCurve.EaseInOut(0f, 1.5f, 1.5f, 0f);
                        this.temporaryOverlay2.destroyComponentOnEnd = true;
                        this.temporaryOverlay2.originalMaterial = Resources.Load<Material>("materials/matpoisoned");
                        this.temporaryOverlay2.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());
                    }
                }
                else {
                modelAnimator.SetBool("Deadeye", false);
                characterBody.GetComponent<CameraTargetParams>().aimMode = CameraTargetParams.AimType.Standard;
                if (cameraTargetParams) {
                    // This undoes the 35 degree override set while the buff was present.
                    cameraTargetParams.fovOverride = -1f;
                    }

                    // Only the pair held in the two fields is removed here, which is the last pair
                    // added. Earlier overlays end on their own through destroyComponentOnEnd.
                    if (temporaryOverlay && temporaryOverlay2) {
                    this.temporaryOverlay.RemoveFromCharacterModel();
                    this.temporaryOverlay2.RemoveFromCharacterModel();
                    }
                }

            // Deadeye ends early once primary stock is 0 or less. For example, after the last shot
            // leaves stock at 0, the buff is cleared and the deadeye primary override is lifted.
            if (this.characterBody.HasBuff(Gunslinger.deadeye) == true && !(this.characterBody.skillLocator.primary.stock > 0)) {
                this.characterBody.ClearTimedBuffs(Gunslinger.deadeye);
                this.characterBody.skillLocator.primary.UnsetSkillOverride(1, Gunslinger.deadeyePrimaryDef, GenericSkill.SkillOverridePriority.Contextual);
            }
            // The override is also lifted on any frame without the buff, such as after the timed
            // buff runs out.
            if (this.characterBody.HasBuff(Gunslinger.deadeye) != true) {
                this.characterBody.skillLocator.primary.UnsetSkillOverride(1, Gunslinger.deadeyePrimaryDef, GenericSkill.SkillOverridePriority.Contextual);
            }
        }
        public override void FixedUpdate() {
            base.FixedUpdate();

            if (modelSkinController) {
                // The emote needs all of the following at once: the hollow skin, the configured
                // key pressed this frame, authority, being grounded, exactly zero velocity, and
                // being out of combat.
                if (modelSkinController.skins[characterBody.skinIndex].nameToken == "GUNSLINGERBODY_HOLLOW_SKIN_NAME" && Input.GetKeyDown(Gunslinger.hollowskinEmoteKeybind.Value) && (isAuthority && isGrounded && characterMotor.velocity == Vector3.zero) && characterBody.outOfCombat) {
                        outer.SetInterruptState(new VastoLordeEmote(), InterruptPriority.Any);
                        // Returning here skips the rest of this tick, so the emote takes priority
                        // over the roar state and the hover.
                        return;
                    }
                }


            if (GunslingerMain.lordeSpawn && isAuthority) {
                    // This branch takes precedence over the deadeye hover.
                    outer.SetInterruptState(new VastoLordeMain(), InterruptPriority.Vehicle);
             }
            else if (characterBody.HasBuff(Gunslinger.deadeye)) {
                if (isAuthority) {
                    float y = characterMotor.velocity.y;
                    // The vertical speed moves toward JetpackOn.hoverVelocity by at most
                    // hoverAcceleration times the tick length. With a 0.02 s tick, that is 0.02 ×
                    // hoverAcceleration per tick.
                    y = Mathf.MoveTowards(y, JetpackOn.hoverVelocity, JetpackOn.hoverAcceleration * Time.fixedDeltaTime);
                    characterMotor.velocity = new Vector3(characterMotor.velocity.x, y, characterMotor.velocity.z);
                }
            }
        }

        public override void OnExit() {
            base.OnExit();
        }
    }
}
