/*
 * Defines the character's achievements, each a ModdedUnlockable that hooks game events in
 * OnInstall, unhooks the same handlers in OnUninstall, and calls Grant once its condition holds.
 * Most conditions are judged when a client's game ends, from its RunReport; others react to boss
 * deaths, skill use or inventory changes as they happen. Progress within a run lives in instance
 * fields, cleared by a run-start handler where the class has one. Every unlockable after the first
 * names the first one's reward identifier as its prerequisite, and each reads its sprite from
 * Assets when it is constructed.
 */
using RoR2;
using UnityEngine;
using System;
using EnigmaticThunder.Modules;

namespace Gunslinger
{
    /// <summary>
    /// Unlocks the character itself. Its required body is looked up under the name Bandit2Body, and
    /// its handler calls Grant without checking meetsBodyRequirement.
    /// </summary>
    class SurvivorChallenge : ModdedUnlockable
    {
        public override BodyIndex LookUpRequiredBodyIndex()
        {
            return BodyCatalog.FindBodyIndex("Bandit2Body");
        }

        /// <summary>
        /// Runs on every client game over. After the null and no-ending guards, only a run that was
        /// not won continues, and Grant is called for each player whose recorded killer body name
        /// is GreaterWispBody, so two such players give two calls.
        /// </summary>
        public void ClearMonsoon(Run run, RunReport runReport)
        {
            if (run == null) return;
            if (runReport == null) return;
            // gameEnding is tested through its implicit bool conversion, so a missing ending stops
            // the check here.
            if (!runReport.gameEnding) return;
            if (!runReport.gameEnding.isWin)
            {
                var allPlayerInfos = runReport.playerInfos;
                foreach (var playerInfo in allPlayerInfos)
                {
                    string killerBodyName = playerInfo.killerBodyName;
                    if (killerBodyName == "GreaterWispBody")
                    {
                        Grant();
                    }
                }
            }
        }

        public override void OnInstall()
        {
            base.OnInstall();

            Run.onClientGameOverGlobal += ClearMonsoon;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();

            // The handler is a method group, and delegates compare equal when their target and
            // method match, so this removes exactly the subscription added in OnInstall.
            Run.onClientGameOverGlobal -= ClearMonsoon;
        }

        public override string AchievementIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_NAME";
        // The character's own unlock has no prerequisite; it cannot require its own reward.
        public override string PrerequisiteUnlockableIdentifier { get; } = null;
        public override string UnlockableNameToken { get; } = "GUNSLINGER_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_DESC";
        /// <summary>
        /// Evaluated when the instance is constructed, so Assets.PopulateAssets must have run by
        /// then or the sprite stays null.
        /// </summary>
        public override Sprite Sprite { get; } = Assets.charPortraitSkin;

        /// <summary>
        /// The lambda runs on each call, so the text is looked up in whatever language is current
        /// then, not when the object was built.
        /// </summary>
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT",
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_DESC"));

        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT",
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }

    /// <summary>
    /// Granted on a won run whose rule book difficulty is DifficultyIndex.Hard, when the body
    /// requirement is also met.
    /// </summary>
    class GunslingerMonsoonChallenge : ModdedUnlockable
    {
        public override RoR2.BodyIndex LookUpRequiredBodyIndex()
        {
            return RoR2.BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        public void ClearMonsoon(Run run, RunReport runReport)
        {
            if (run == null) return;
            if (runReport == null) return;
            if (!runReport.gameEnding) return;
            if (runReport.gameEnding.isWin)
            {
                // Any difficulty other than DifficultyIndex.Hard ends the check without a grant.
                DifficultyIndex difficultyIndex = runReport.ruleBook.FindDifficulty();
                if (difficultyIndex == DifficultyIndex.Hard)
                {
                    if (this.meetsBodyRequirement)
                    {
                        Grant();
                    }
                }
            }
        }

        public override void OnInstall()
        {
            base.OnInstall();

            Run.onClientGameOverGlobal += ClearMonsoon;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();

            Run.onClientGameOverGlobal -= ClearMonsoon;
        }

        public override string AchievementIdentifier { get; } = "GUNSLINGER_MASTERY_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_MASTERY_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_MASTERY_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_MASTERY_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_MASTERY_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Assets.charPortraitAndroSkin;
        /// <summary>
        /// Requires the reward that SurvivorChallenge grants, so this achievement cannot unlock
        /// before the character does.
        /// </summary>
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT",
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_DESC"));

        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT",
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_DESC"));
    }

    /// <summary>
    /// Granted for winning a run in which no body carrying the GUNSLINGER_NAME token activated any
    /// of the six listed skills.
    /// </summary>
    class GunslingerEliteChallenge : ModdedUnlockable
    {
        public override RoR2.BodyIndex LookUpRequiredBodyIndex()
        {
            return RoR2.BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        /// <summary>
        /// One flag for the whole run, set by any body the hook sees with that token; in a run with
        /// several such characters, any one of them using a listed skill sets it. Only run start
        /// clears it.
        /// </summary>
        internal bool skillsUsed = false;

        public void ClearGameVendettaOnly(RoR2.Run run, RunReport runReport)
        {
            if (run == null) return;
            if (runReport == null) return;
            if (!runReport.gameEnding) return;
            if (runReport.gameEnding.isWin)
            {
                if (!skillsUsed)
                {
                    if (this.meetsBodyRequirement)
                    {
                        Grant();
                    }
                }
            }
        }

        /// <summary>
        /// Calls the original OnSkillActivated first so the game's own handling still happens, then
        /// only records use; this hook never grants.
        /// </summary>
        private void CharacterBody_OnSkillActivated(On.RoR2.CharacterBody.orig_OnSkillActivated orig, CharacterBody self, GenericSkill skill)
        {
            orig(self, skill);

            if (self)
            {
                if (self.baseNameToken == "GUNSLINGER_NAME")
                {
                    string skillToken = skill.skillDef.skillNameToken;
                    // Skills are matched by their definition's name token; any token outside these
                    // six leaves the flag as it is.
                    if (skillToken == "GUNSLINGER_ACCURSEDARM" || skillToken == "GUNSLINGER_ORB" || skillToken == "GUNSLINGER_WRAITHSTEP" || skillToken == "GUNSLINGER_WRAITHFRENZY" || skillToken == "GUNSLINGER_SOULPIERCER"  || skillToken == "GUNSLINGER_DEADEYE")
                    {

                        skillsUsed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing at run start means skill use in one run does not block the achievement in the
        /// next.
        /// </summary>
        private void Run_onRunStartGlobal(Run obj)
        {
            skillsUsed = false;
        }

        public override void OnInstall()
        {
            base.OnInstall();

            On.RoR2.CharacterBody.OnSkillActivated += CharacterBody_OnSkillActivated;
            Run.onRunStartGlobal += Run_onRunStartGlobal;
            Run.onClientGameOverGlobal += ClearGameVendettaOnly;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();

            On.RoR2.CharacterBody.OnSkillActivated -= CharacterBody_OnSkillActivated;
            Run.onRunStartGlobal -= Run_onRunStartGlobal;
            Run.onClientGameOverGlobal -= ClearGameVendettaOnly;
        }

        public override string AchievementIdentifier { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Assets.iconEliteChallenge;
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT",
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_DESC"));

        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT",
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }

    /// <summary>
    /// Counts the character's qualifying boss kills within one run and grants on the fourth.
    /// </summary>
    class DeadeyeChallenge : ModdedUnlockable
    {
        /// <summary>
        /// Set to 0 at each run start and raised by 1 per qualifying kill; whole numbers this small
        /// are exact in a float, so the equality test with 4 holds.
        /// </summary>
        internal float bosseskilled;

        public override RoR2.BodyIndex LookUpRequiredBodyIndex()
        {
            return RoR2.BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        /// <summary>
        /// Runs on every character death. A kill counts only when the victim is a boss, the
        /// attacker has a master, the attacker's body carries the GUNSLINGER_NAME token and
        /// DoesDamageQualify accepts the damage.
        /// </summary>
        private void OnCharacterDeathGlobal(DamageReport damageReport)
        {
            if (damageReport.victimIsBoss)
            {
                if (damageReport.attackerMaster)
                {
                    if (damageReport.attackerBody.baseNameToken == "GUNSLINGER_NAME")
                    {
                        if (DoesDamageQualify(damageReport))
                        {
                            bosseskilled += 1;
                            // The test is equality, so the count goes 1, 2, 3, 4 and grants at 4,
                            // while 5 and later kills pass by; if the body requirement fails at
                            // the fourth kill, later kills in that run do not try again.
                            if (bosseskilled == 4)
                            {
                                if (this.meetsBodyRequirement)
                                {
                                    Grant();
                                }
                            }
                        }
                    }
                }
            }
        }

        private bool DoesDamageQualify(DamageReport damageReport)
        {
            // 524288 is 1 << 19, so masking keeps only that one bit, and the result equals the
            // mask exactly when the bit is set, whatever other flags come with it.
            if (((uint)damageReport.damageInfo.damageType & 524288u) == 524288u)
            {
                return true;
            }
            return false;
        }

        public override void OnInstall()
        {
            base.OnInstall();
            Run.onRunStartGlobal += Run_onRunStartGlobal;
            GlobalEventManager.onCharacterDeathGlobal += OnCharacterDeathGlobal;
        }

        private void Run_onRunStartGlobal(Run obj)
        {
            bosseskilled = 0;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();

            Run.onRunStartGlobal -= Run_onRunStartGlobal;
            GlobalEventManager.onCharacterDeathGlobal -= OnCharacterDeathGlobal;
        }

        public override string AchievementIdentifier { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Assets.icon4Alt;
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT",
            Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_DESC"));

        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT",
            Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }

    /// <summary>
    /// Granted as soon as a player-team master whose body carries the GUNSLINGER_NAME token holds
    /// the BFG as its current equipment.
    /// </summary>
    class PreonChallenge : ModdedUnlockable
    {
        public override RoR2.BodyIndex LookUpRequiredBodyIndex()
        {
            return RoR2.BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        /// <summary>
        /// Hooked into every master's inventory changes; orig runs first so the inventory is
        /// already updated when it is read. A master with no live body is skipped, so a change
        /// while dead does not count.
        /// </summary>
        private void OnInventoryChanged(On.RoR2.CharacterMaster.orig_OnInventoryChanged orig, CharacterMaster self)
        {
            orig(self);
            if (self)
            {
                if (self.teamIndex == TeamIndex.Player)
                {
                    if (self.inventory)
                    {
                        if (self.GetBody() && self.GetBody().baseNameToken == "GUNSLINGER_NAME")
                        {
                            EquipmentIndex ebfg = RoR2Content.Equipment.BFG.equipmentIndex;
                            // Only the active equipment slot is compared with the BFG's index.
                            if (self.inventory.currentEquipmentIndex == ebfg)
                            {
                                if (this.meetsBodyRequirement)
                                {
                                    Grant();
                                }
                            }
                        }
                    }
                }
            }
        }

        public override void OnInstall()
        {
            base.OnInstall();
            On.RoR2.CharacterMaster.OnInventoryChanged += OnInventoryChanged;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();

            On.RoR2.CharacterMaster.OnInventoryChanged -= OnInventoryChanged;
        }

        public override string AchievementIdentifier { get; } = "GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_PREON_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_PREON_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Assets.icon4Alt;
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT",
            Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_DESC"));

        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT",
            Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }

    /// <summary>
    /// Granted when the character kills a boss carrying the DeathMark buff while the killer's
    /// master, on the player team, holds at least one DeathMark item.
    /// </summary>
    class DeathmarkChallenge : ModdedUnlockable
    {
        public override RoR2.BodyIndex LookUpRequiredBodyIndex()
        {
            return RoR2.BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        /// <summary>
        /// All conditions are read at the moment of death: the buff from the victim body and the
        /// item count from the attacker master's inventory, so the buff's source does not matter as
        /// long as this character lands the kill.
        /// </summary>
        private void GlobalEventManager_onCharacterDeathGlobal(DamageReport dmg)
        {
            if (dmg.victimIsBoss)
            {
                if (dmg.attackerMaster)
                {
                    if (dmg.attackerBody.baseNameToken== "GUNSLINGER_NAME")
                    {
                        if (dmg.victimBody.HasBuff(RoR2Content.Buffs.DeathMark))
                        {
                            if (dmg.attackerMaster.teamIndex == TeamIndex.Player)
                            {
                                if (dmg.attackerMaster.inventory)
                                {
                                    ItemIndex idm = RoR2Content.Items.DeathMark.itemIndex;
                                    if (dmg.attackerMaster.inventory.GetItemCount(idm) >= 1)
                                    {
                                        if (this.meetsBodyRequirement)
                                        {
                                            Grant();
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                
            }
        }
        
        public override void OnInstall()
        {
            base.OnInstall();
            GlobalEventManager.onCharacterDeathGlobal += GlobalEventManager_onCharacterDeathGlobal;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();
            GlobalEventManager.onCharacterDeathGlobal -= GlobalEventManager_onCharacterDeathGlobal;
        }

        public override string AchievementIdentifier { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Assets.icon4Alt;
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT",
            Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_DESC"));

        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT",
            Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }

    /// <summary>
    /// Granted for winning a run after the last qualifying inventory change found at least five
    /// LunarDagger items.
    /// </summary>
    class UnloadChalllenge : ModdedUnlockable
    {
        /// <summary>
        /// Recomputed on each inventory change of a player-team master whose body carries the
        /// GUNSLINGER_NAME token; a count going from 5 to 4 sets it back to false, and changes on
        /// masters that fail those checks leave it as it was.
        /// </summary>
        internal bool hasGlass;
        public override RoR2.BodyIndex LookUpRequiredBodyIndex()
        {
            return RoR2.BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        /// <summary>
        /// Same early exits as the other game-over handlers; a win grants only if the body
        /// requirement holds and hasGlass, as last set by OnInventoryChanged, is true.
        /// </summary>
        public void ClearMonsoon(Run run, RunReport runReport)
        {
            if (run == null) return;
            if (runReport == null) return;
            if (!runReport.gameEnding) return;
            if (runReport.gameEnding.isWin)
            {
                if (this.meetsBodyRequirement)
                {
                    if (hasGlass)
                    {
                        Grant();
                    }
                }
            }
        }

        private void OnInventoryChanged(On.RoR2.CharacterMaster.orig_OnInventoryChanged orig, CharacterMaster self)
        {
            orig(self);
            if (self)
            {
                if (self.teamIndex == TeamIndex.Player)
                {
                    if (self.inventory)
                    {
                        if (self.GetBody() && self.GetBody().baseNameToken == "GUNSLINGER_NAME")
                        {
                            ItemDef lunardagger = RoR2Content.Items.LunarDagger;
                            // The body requirement is checked here as well, so when it fails the
                            // flag becomes false even with five or more daggers.
                            if (self.inventory.GetItemCount(lunardagger) >= 5 && this.meetsBodyRequirement)
                            {
                                hasGlass = true;
                            } else
                            {
                                hasGlass = false;
                            }
                        }
                    }
                }
            }
        }

        public override void OnInstall()
        {
            base.OnInstall();
            On.RoR2.CharacterMaster.OnInventoryChanged += OnInventoryChanged;
            // The inventory hook sets hasGlass during play and the game-over handler reads it at
            // the end, so both must be installed for a grant.
            Run.onClientGameOverGlobal += ClearMonsoon;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();

            On.RoR2.CharacterMaster.OnInventoryChanged -= OnInventoryChanged;
            Run.onClientGameOverGlobal -= ClearMonsoon;
        }

        public override string AchievementIdentifier { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Assets.icon1Alt;
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT",
            Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_DESC"));

        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT",
            Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_DESC"));
    }

}
