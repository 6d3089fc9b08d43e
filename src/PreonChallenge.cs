using TILER2;
using R2API;
using static TILER2.MiscUtil;

using UnityEngine;
using RoR2;
using RoR2.Projectile;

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
    class PreonChallenge : ModdedUnlockable
    {
        public override BodyIndex LookUpRequiredBodyIndex() => BodyCatalog.FindBodyIndex("GunslingerBody");

        /// <summary>
        /// Runs after every inventory change on any master, so the checks below filter down to a
        /// player-team master whose live body is this character.
        /// </summary>
        private void OnInventoryChanged(On.RoR2.CharacterMaster.orig_OnInventoryChanged orig, CharacterMaster self)
        {
            // The original is called first so the inventory state checked below already includes
            // the change.
            orig(self);
            if (self)
            {

                if (self.teamIndex == TeamIndex.Player)
                {
                    if (self.inventory)
                    {
                        // A master with no spawned body, for example between stages, is skipped
                        // here and is only checked again on its next inventory change.
                        if (self.GetBody() && self.GetBody().baseNameToken == "GUNSLINGER_NAME")
                        {
                            EquipmentIndex qualifiedEquip = RoR2Content.Equipment.BFG.equipmentIndex;

                            // Only the currently active equipment slot is compared, so a carried
                            // but inactive copy does not count.
                            if (self.inventory.currentEquipmentIndex == qualifiedEquip)
                            {
                                if (meetsBodyRequirement)
                                    Grant();
                            }
                        }
                    }
                }
            }
        }


        //subscribe to events and initialize fields here
        public override void OnInstall()
        {
            base.OnInstall();

            // On.* hooks wrap the game method itself; every removal in OnUninstall must match the
            // delegate added here.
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
        public override string AchievementIdentifier { get; } = "GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_ID";

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_REWARD_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_PREON_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_PREON_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("m2alt");
        /// <summary>
        /// "Every achievement is part of a serial chain of any length, i.e. the user can define a list of achievements that need to be completed one after another in sequence to unlock the next one" ~ ror2 bible
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        //description that appears in the logbook if the user has not unlocked this yet
        //fill in the token with AchievementDescToken
        public override System.Func<string> GetHowToUnlock { get; } =
            () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_DESC"));
        //description that appears in the logbook once the user has gotten this unlockable
        public override System.Func<string> GetUnlocked { get; } =
            () => Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }
}
