using TILER2;
using R2API;
using static TILER2.MiscUtil;

using UnityEngine;
using RoR2;

namespace Gunslinger
{

    /*
     * NOTES
     * 
     * If you're using a custom achievement and an unlockable reward, you're going to want to use the 'ModdedUnlockable' base class
     * 
     * Unlockable Names AREN'T automatically generated. Even if they were, they wouldn't line up with achievement names, which we want
     * They are shown on the Logbook and in the notification popped up in Run End Screen. 
     * If you specifically need the unlockable's Name, you'll need to find the Unlockable Definition. You can use
     * UnlockableCatalog.GetUnlockableDef(UnlockableCatalog.FindUnlockableIndex(TheIdentifierOfTheUnlockableYouGot)).nameToken 
     * to get the token for the name, and then 
     * Language.GetStringFormatted(That nameToken) to get the string of its name
     * 
     */

    /*
     * ModdedUnlockable comes with an IdentifierName that it uses to search if it has been granted before
     * It also can be granted normally with Grant()
     */
    class HollowChallenge : ModdedUnlockable
    {
        public override BodyIndex LookUpRequiredBodyIndex() => BodyCatalog.FindBodyIndex("GunslingerBody");
        /// <summary>
        /// Runs after an extra-life respawn; for this character it plays the transformation, forces
        /// the alternate skin, and grants the unlock.
        /// </summary>
        private void CharacterMaster_RespawnExtraLife(On.RoR2.CharacterMaster.orig_RespawnExtraLife orig, CharacterMaster self)
        {
            // The original respawn runs first so a new body exists for the calls below to act on.
            orig(self);
            if (self)
            {
                if (self.GetBody())
                {
                    if (self.GetBody().baseNameToken == "GUNSLINGER_NAME" && meetsBodyRequirement)
                    {
                        // Six seconds of hidden invincibility, matching the six-second overlay and
                        // animation below.
                        self.GetBody().AddTimedBuff(RoR2Content.Buffs.HiddenInvincibility, 6);
                        AkSoundEngine.PostEvent(Sounds.vastolorderoar, self.GetBody().gameObject);
                        EffectManager.SimpleMuzzleFlash(VFX.vastolordeEffect, self.GetBody().gameObject, "BaseObject", false);
                        // Parented to the object named "Scene Camera"; where there is none, as on a
                        // server with no local camera, no effect is made.
                        GameObject sceneCamera = GameObject.Find("Scene Camera");
                        GameObject vastolorderoarEffect = sceneCamera ? GameObject.Instantiate(VFX.reiatsuEffect, sceneCamera.transform) : null;

                        // ModelLocator is read without a null check, so the body must carry one.
                        Transform modelTransform = self.GetBody().GetComponent<ModelLocator>().modelTransform;
                        if (modelTransform)
                        {

                            CharacterModel characterModel = modelTransform.GetComponent<CharacterModel>();
                            if (characterModel)
                            {
                                ModelSkinController skinController = characterModel.GetComponent<ModelSkinController>();
                                if (skinController)
                                {
                                    // Skin index 5 is applied to the live model; the same index is
                                    // written to the loadout so both agree.
                                    skinController.ApplySkin(5);
                                    RoR2.Loadout.BodyLoadoutManager.BodyLoadout bodyLoadout = RoR2.Loadout.BodyLoadoutManager.GetDefaultLoadoutForBody(self.GetBody().bodyIndex);
                                    // This writes only to the default loadout fetched for this
                                    // body index; it does not touch the player's saved loadout
                                    // through any call shown here.
                                    bodyLoadout.skinPreference = 5;
                                }
                            }

                            TemporaryOverlay temporaryOverlay = modelTransform.gameObject.AddComponent<TemporaryOverlay>();
                            temporaryOverlay.duration = 6f;
                            temporaryOverlay.animateShaderAlpha = true;
                            // The alpha eases from 0.7 to 0 over 5.5 seconds, fading out just
                            // before the 6 second overlay ends.
                            temporaryOverlay.alphaCurve = AnimationCurve.EaseInOut(0f, 0.7f, 5.5f, 0f);
                            temporaryOverlay.destroyComponentOnEnd = true;
                            temporaryOverlay.originalMaterial = Resources.Load<Material>("materials/matfullcrit");
                            temporaryOverlay.AddToCharacerModel(modelTransform.GetComponent<CharacterModel>());

                            Animator animator = modelTransform.GetComponent<Animator>();
                            if (animator)
                            {
                                int layerIndex = animator.GetLayerIndex("FullBody, Override");
                                animator.speed = 1;
                                // Advancing the animator by 6 seconds before playing the roar
                                // settles any earlier state first.
                                animator.Update(6);
                                animator.PlayInFixedTime("roar", layerIndex, 6);
                                EntityStates.EntityState.PlayAnimationOnAnimator(animator, "FullBody, Override", "roar", "Reload.playbackRate", 6);
                            }
                            // A static flag on GunslingerMain, set only once the model is found;
                            // it is never cleared in this class.
                            GunslingerMain.lordeSpawn = true;
                        }

                        // Granted on every qualifying respawn, even when the model was missing and
                        // the effects above were skipped.
                        Grant();
                    }
                }
            }
        }

        //subscribe to events and initialize fields here
        public override void OnInstall()
        {
            base.OnInstall();

            // Hooks the respawn method directly, so it fires on every extra-life use by any
            // master.
            On.RoR2.CharacterMaster.RespawnExtraLife += CharacterMaster_RespawnExtraLife;
        }

        //unsubscribe to events and make null fields here
        public override void OnUninstall()
        {
            base.OnUninstall();

            On.RoR2.CharacterMaster.RespawnExtraLife -= CharacterMaster_RespawnExtraLife;
        }

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_ACHIEVEMENT_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string AchievementIdentifier { get; } = "GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_ID";

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_REWARD_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_HOLLOW_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_HOLLOW_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("hollowportrait");

        /// <summary>
        /// "Every achievement is part of a serial chain of any length, i.e. the user can define a list of achievements that need to be completed one after another in sequence to unlock the next one" ~ ror2 bible
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        //description that appears in the logbook if the user has not unlocked this yet
        //fill in the token with AchievementDescToken
        public override System.Func<string> GetHowToUnlock { get; } =
            () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString("GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_DESC"));
        //description that appears in the logbook once the user has gotten this unlockable
        public override System.Func<string> GetUnlocked { get; } =
            () => Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString("GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }
}
