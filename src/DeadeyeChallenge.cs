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
    class DeadeyeChallenge : ModdedUnlockable
    {
   /// <summary>
   /// Counts qualifying boss kills for the current run only; it is reset to zero when a run starts,
   /// so progress never carries over between runs.
   /// </summary>
   internal float bosseskilled = 0f;
        public override BodyIndex LookUpRequiredBodyIndex() => BodyCatalog.FindBodyIndex("GunslingerBody");
        void OnCharacterDeathGlobal(DamageReport damageReport)
        {
            // attackerMaster is checked, but attackerBody is read without its own check, so the
            // body must still exist when the death is reported.
            if (damageReport.victimIsBoss && damageReport.attackerMaster && damageReport.attackerBody.baseNameToken == "GUNSLINGER_NAME" && DoesDamageQualify(damageReport))
            {
                bosseskilled++;
                // Equality rather than >= means Grant is reached only on the fourth kill; later
                // kills step past 4 and do not call it again in the same run.
                if(bosseskilled == 4f && meetsBodyRequirement)
                Grant();
            }
        }

        bool DoesDamageQualify(DamageReport damageReport)
        {
            // A bitmask test: the damage qualifies only when this one flag bit is set, whatever
            // other flags the damage carries alongside it.
            return (damageReport.damageInfo.damageType & (DamageType)524288) == (DamageType)524288;
        }

        //subscribe to events and initialize fields here
        public override void OnInstall()
        {
            base.OnInstall();

            // Hooked so the kill counter is zeroed at each run start; without it a new run would
            // continue from the previous count.
            Run.onRunStartGlobal += Run_onRunStartGlobal;

            GlobalEventManager.onCharacterDeathGlobal += OnCharacterDeathGlobal;
        }

        private void Run_onRunStartGlobal(Run obj)
        {
            bosseskilled = 0f;
        }

        //unsubscribe to events and make null fields here
        public override void OnUninstall()
        {
            base.OnUninstall();

            // Each handler added in OnInstall is removed here, so the pair must stay in step when
            // events are added or renamed.
            Run.onRunStartGlobal -= Run_onRunStartGlobal;

            GlobalEventManager.onCharacterDeathGlobal -= OnCharacterDeathGlobal;
        }

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_ACHIEVEMENT_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string AchievementIdentifier { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_ID";

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_REWARD_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_DESC";
        /// <summary>
        /// The sprite is loaded from the asset bundle when the instance is built, so the bundle
        /// must already be loaded by then.
        /// </summary>
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("specialalt");
        /// <summary>
        /// "Every achievement is part of a serial chain of any length, i.e. the user can define a list of achievements that need to be completed one after another in sequence to unlock the next one" ~ ror2 bible
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        //description that appears in the logbook if the user has not unlocked this yet
        //fill in the token with AchievementDescToken
        public override System.Func<string> GetHowToUnlock { get; } =
            () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_DESC"));
        //description that appears in the logbook once the user has gotten this unlockable
        public override System.Func<string> GetUnlocked { get; } =
            () => Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }
}
