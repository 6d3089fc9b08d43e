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
    class UnloadChallenge : ModdedUnlockable
    {
        public override BodyIndex LookUpRequiredBodyIndex() => BodyCatalog.FindBodyIndex("GunslingerBody");
        /// <summary>
        /// Holds whether the last inventory check on this character met the stack threshold; it is
        /// read only when the game ends.
        /// </summary>
        internal bool hasGlass;

        /// <summary>
        /// Grants on a winning game end only if the flag was true at that time; losses and missing
        /// reports return early.
        /// </summary>
        public void ClearMonsoon(Run run, RunReport runReport)
        {
            if (run == null) return;
            if (runReport == null) return;
            // A report without a game-ending definition cannot be judged as a win, so it is
            // ignored.
            if (!runReport.gameEnding) return;

            if (runReport.gameEnding.isWin)
            {
                if (meetsBodyRequirement && hasGlass)
                {
                    Grant();
                }
            }
        }

        /// <summary>
        /// Recomputes the flag on every inventory change, so dropping below the threshold before
        /// the end clears it again.
        /// </summary>
        void OnInventoryChanged(On.RoR2.CharacterMaster.orig_OnInventoryChanged orig, CharacterMaster self)
        {
            orig(self);
            if (self)
            {

                if (self.teamIndex == TeamIndex.Player)
                {
                    if (self.inventory)
                    {
                        if (self.GetBody() && self.GetBody().baseNameToken == "GUNSLINGER_NAME" && self == localUser.cachedMaster)
                        {
                            ItemDef qualifiedDagger = RoR2Content.Items.LunarDagger;

                            // Requires five or more stacks; with four the flag is set false, so
                            // the final inventory state decides.
                            if (self.inventory.GetItemCount(qualifiedDagger) >= 5 && meetsBodyRequirement)
                            {
                                hasGlass = true;
                            }
                            else
                            {
                                hasGlass = false;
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

            On.RoR2.CharacterMaster.OnInventoryChanged += OnInventoryChanged;

            // The client game-over event fires once the run ends, after which the stored flag is
            // checked.
            Run.onClientGameOverGlobal += ClearMonsoon;
        }

        //unsubscribe to events and make null fields here
        public override void OnUninstall()
        {
            base.OnUninstall();

            On.RoR2.CharacterMaster.OnInventoryChanged -= OnInventoryChanged;

            // Both the hook and the event handler are removed together; leaving one attached would
            // keep updating or checking the flag.
            Run.onClientGameOverGlobal -= ClearMonsoon;
        }

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_ACHIEVEMENT_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string AchievementIdentifier { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_ID";

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_REWARD_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("m1alt");

        /// <summary>
        /// "Every achievement is part of a serial chain of any length, i.e. the user can define a list of achievements that need to be completed one after another in sequence to unlock the next one" ~ ror2 bible
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        //description that appears in the logbook if the user has not unlocked this yet
        //fill in the token with AchievementDescToken
        public override System.Func<string> GetHowToUnlock { get; } =
            () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_DESC"));
        //description that appears in the logbook once the user has gotten this unlockable
        public override System.Func<string> GetUnlocked { get; } =
            () => Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }
}
