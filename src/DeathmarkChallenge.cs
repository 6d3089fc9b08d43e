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
    class DeathmarkChallenge : ModdedUnlockable
    {
        public override BodyIndex LookUpRequiredBodyIndex() => BodyCatalog.FindBodyIndex("GunslingerBody");

        /// <summary>
        /// Any single qualifying kill grants immediately; there is no counter or reset, unlike the
        /// boss-kill challenge.
        /// </summary>
        private void GlobalEventManager_onCharacterDeathGlobal(DamageReport dmg)
        {
            // Body name token plus boss flag: only bosses killed by this character count;
            // attackerBody is read after only attackerMaster was checked.
            if (dmg.victimIsBoss && dmg.attackerMaster && dmg.attackerBody.baseNameToken == "GUNSLINGER_NAME")
            {
                // The victim must still carry the debuff at the moment of death for the kill to
                // qualify.
                if (dmg.victimBody.HasBuff(RoR2Content.Buffs.DeathMark))
                {
                    if (dmg.attackerMaster.teamIndex == TeamIndex.Player)
                    {
                        if (dmg.attackerMaster.inventory)
                        {
                            ItemIndex qualifiedDeathMark = RoR2Content.Items.DeathMark.itemIndex;
                            // Having at least one stack of the item is enough; the stack count
                            // beyond one does not matter.
                            if (dmg.attackerMaster.inventory.GetItemCount(qualifiedDeathMark) >= 1)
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

            // Subscribed to the global death event, so this runs for every death in the game, and
            // the checks must stay cheap.
            GlobalEventManager.onCharacterDeathGlobal += GlobalEventManager_onCharacterDeathGlobal;
        }

        //unsubscribe to events and make null fields here
        public override void OnUninstall()
        {
            base.OnUninstall();
            GlobalEventManager.onCharacterDeathGlobal -= GlobalEventManager_onCharacterDeathGlobal;
        }

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_ACHIEVEMENT_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string AchievementIdentifier { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_ID";

        ///<summary>
        ///convention is BODYNAME_UNLOCKABLE_REWARD_ID
        ///BODYNAME should be the name of the body that you want to require for this unlockable
        ///</summary>
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("utilityalt");

        /// <summary>
        /// "Every achievement is part of a serial chain of any length, i.e. the user can define a list of achievements that need to be completed one after another in sequence to unlock the next one" ~ ror2 bible
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        //description that appears in the logbook if the user has not unlocked this yet
        //fill in the token with AchievementDescToken
        public override System.Func<string> GetHowToUnlock { get; } =
            () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_DESC"));
        //description that appears in the logbook once the user has gotten this unlockable
        public override System.Func<string> GetUnlocked { get; } =
            () => Language.GetStringFormatted("UNLOCKED_FORMAT", Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_NAME"), Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }
}
