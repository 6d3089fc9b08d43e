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
    class GauntletChallenge : ModdedUnlockable
    {
        public override BodyIndex LookUpRequiredBodyIndex() => BodyCatalog.FindBodyIndex("GunslingerBody");

        /// <summary>
        /// Grants once the local user's master, on the required body, holds all five items at once
        /// and has the gateway equipment active.
        /// </summary>
        void OnInventoryChanged(On.RoR2.CharacterMaster.orig_OnInventoryChanged orig, CharacterMaster self)
        {
            // The original runs first so the checks see the inventory after the change.
            orig(self);
            if (self)
            {

                if (self.teamIndex == TeamIndex.Player)
                {
                    // Only the local user's own master counts, and only on the required body.
                    if (self.inventory && self == localUser.cachedMaster)
                    {
                        ItemDef artifactKey = RoR2Content.Items.ArtifactKey;
                        ItemDef glass = RoR2Content.Items.TitanGoldDuringTP;
                        ItemDef convergence = RoR2Content.Items.FocusConvergence;
                        ItemDef unstablePower = RoR2Content.Items.RandomDamageZone;
                        ItemDef chill = RoR2Content.Items.SlowOnHit;
                        EquipmentDef gateway = RoR2Content.Equipment.Gateway;

                        // Each item needs only one stack; the equipment must be the active one,
                        // and all six conditions must hold in the same check.
                        if (self.inventory.GetItemCount(artifactKey) > 0 && self.inventory.GetItemCount(glass) > 0 && self.inventory.GetItemCount(convergence) > 0 && self.inventory.GetItemCount(unstablePower) > 0 && self.inventory.GetItemCount(chill) > 0 && self.inventory.currentEquipmentIndex == gateway.equipmentIndex && meetsBodyRequirement)
                        {
                            Grant();
                        }
                    }
                }
            }
        }

        //subscribe to events and initialize fields here
        public override void OnInstall()
        {
            base.OnInstall();

            // Checked on every inventory change, so the set can be completed in any order.
            On.RoR2.CharacterMaster.OnInventoryChanged += OnInventoryChanged;
        }

        //unsubscribe to events and make null fields here
        public override void OnUninstall()
        {
            base.OnUninstall();
            On.RoR2.CharacterMaster.OnInventoryChanged -= OnInventoryChanged;
        }

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_ACHIEVEMENT_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string AchievementIdentifier { get; } = "GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_ID";

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_REWARD_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_GAUNTLET_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_GAUNTLET_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("gauntlet");
        /// <summary>
        /// "Every achievement is part of a serial chain of any length, i.e. the user can define a list of achievements that need to be completed one after another in sequence to unlock the next one" ~ ror2 bible
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        //description that appears in the logbook if the user has not unlocked this yet
        //fill in the token with AchievementDescToken
        public override System.Func<string> GetHowToUnlock { get; } =
            () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString("GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_DESC"));
        //description that appears in the logbook once the user has gotten this unlockable
        public override System.Func<string> GetUnlocked { get; } =
            () => Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString("GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }
}
