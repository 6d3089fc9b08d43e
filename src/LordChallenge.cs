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
    class LordChallenge : ModdedUnlockable
    {
        public override BodyIndex LookUpRequiredBodyIndex() => BodyCatalog.FindBodyIndex("GunslingerBody");

        /// <summary>
        /// Fires on any inventory change; it grants as soon as this character's player master holds
        /// the item.
        /// </summary>
        private void OnInventoryChanged(On.RoR2.CharacterMaster.orig_OnInventoryChanged orig, CharacterMaster self)
        {
            // The original method runs first so the count read below reflects the new inventory.
            orig(self);
            if (self)
            {

                if (self.teamIndex == TeamIndex.Player)
                {
                    if (self.inventory)
                    {
                        // Requires a spawned body with the matching name token; a master without a
                        // body is skipped until its next change.
                        if (self.GetBody() && self.GetBody().baseNameToken == "GUNSLINGER_NAME")
                        {
                            ItemDef qualifiedItem = RoR2Content.Items.LightningStrikeOnHit;

                            // Any nonzero stack qualifies; repeated inventory changes may call
                            // Grant again while the item is held.
                            if (self.inventory.GetItemCount(qualifiedItem) > 0)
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

            // Replaces the inventory-changed method with this wrapper for as long as the challenge
            // stays installed.
            On.RoR2.CharacterMaster.OnInventoryChanged += OnInventoryChanged;
        }

        //unsubscribe to events and make null fields here
        public override void OnUninstall()
        {
            base.OnUninstall();
            // Removing the same handler undoes the hook; a mismatched delegate would leave it
            // running.
            On.RoR2.CharacterMaster.OnInventoryChanged -= OnInventoryChanged;
        }

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_ACHIEVEMENT_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string AchievementIdentifier { get; } = "GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_ID";

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_REWARD_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_LORD_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_LORD_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("lordportrait");

        /// <summary>
        /// "Every achievement is part of a serial chain of any length, i.e. the user can define a list of achievements that need to be completed one after another in sequence to unlock the next one" ~ ror2 bible
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        //description that appears in the logbook if the user has not unlocked this yet
        //fill in the token with AchievementDescToken
        public override System.Func<string> GetHowToUnlock { get; } =
            () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString("GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_DESC"));
        //description that appears in the logbook once the user has gotten this unlockable
        public override System.Func<string> GetUnlocked { get; } =
            () => Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString("GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }
}
