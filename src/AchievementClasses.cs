/*
 * Defines three achievements. Each binds its identifier and name tokens, a portrait sprite and
 * lazily formatted unlock text. OnInstall subscribes the handlers to run events and OnUninstall
 * removes the same delegates. At game over, each handler drops a null run, null report or missing
 * ending, then checks its own condition: a loss where a player's killer was a Greater Wisp; a win
 * on Hard with the body requirement met; or a win with no listed non-Vendetta skill used since the
 * run started, tracked by a hook on skill activation. The mastery and elite achievements require
 * the survivor unlock first.
 */
using RoR2;
using System;
using UnityEngine;

namespace Gunslinger
{
    // Gunslinger: Reborn
    // Get slain by a Greater Wisp
    internal class SurvivorChallenge : ModdedUnlockable
    {
        /// <summary>
        /// These identifier and token strings must match the keys registered in
        /// Achievements.RegisterUnlockables, or the UI will show raw keys.
        /// </summary>
        public override string AchievementIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_NAME";
        // The character's own unlock has no prerequisite; it cannot require its own reward.
        public override string PrerequisiteUnlockableIdentifier { get; } = null;
        public override string UnlockableNameToken { get; } = "GUNSLINGER_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_DESC";
        /// <summary>
        /// Loaded from the main asset bundle when the instance is constructed, so the bundle must
        /// already be loaded by then.
        /// </summary>
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("portrait");

        /// <summary>
        /// The lambda runs each time the text is requested, so it resolves the language tokens at
        /// that moment rather than at construction.
        /// </summary>
        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", new string[]
        {
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_DESC"),
        });
        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT", new string[]
        {
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_DESC"),
        });

        public override BodyIndex LookUpRequiredBodyIndex()
        {
            // The body this achievement is tied to is Bandit2Body, matching the registered
            // description "as Bandit".
            return BodyCatalog.FindBodyIndex("Bandit2Body");
        }

        public void ClearMonsoon(Run run, RunReport runReport)
        {
            // Casting to object makes this a plain reference null check that skips Unity's
            // overloaded equality.
            if ((object)run == null)
            {
                return;
            }
            if ((object)runReport == null)
            {
                return;
            }
            // Unity's implicit bool conversion returns early when the ending is null or destroyed.
            if (!runReport.gameEnding)
            {
                return;
            }
            // Only losses count. Every player's killer is checked, and a match on any one of them
            // calls Grant.
            if (!(runReport.gameEnding.isWin))
            {
                RunReport.PlayerInfo[] playerInfos = runReport.playerInfos;
                foreach (RunReport.PlayerInfo player in playerInfos)
                {
                    if(player.killerBodyName == "GreaterWispBody")
                    {
                        Grant();
                    }
                }
            }
        }

        public override void OnInstall()
        {
            base.OnInstall();
            // Runs at client-side game over. OnUninstall removes the same method so the handler
            // does not stay subscribed.
            Run.onClientGameOverGlobal += ClearMonsoon;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();
            Run.onClientGameOverGlobal -= ClearMonsoon;
        }
    }
    // Gunslinger: Mastery
    // Beat as Gunslinger
    internal class GunslingerMonsoonChallenge : ModdedUnlockable
    {
        public override string AchievementIdentifier { get; } = "GUNSLINGER_MASTERY_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_MASTERY_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_MASTERY_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_MASTERY_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_MASTERY_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("androportrait");
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";

        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", new string[]
        {
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_DESC"),
        });
        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT", new string[]
        {
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_MASTERY_ACHIEVEMENT_DESC"),
        });

        public override BodyIndex LookUpRequiredBodyIndex()
        {
            return BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        public void ClearMonsoon(Run run, RunReport runReport)
        {
            if ((object)run == null)
            {
                return;
            }
            if ((object)runReport == null)
            {
                return;
            }
            if (!runReport.gameEnding)
            {
                return;
            }
            if (runReport.gameEnding.isWin)
            {
                // The difficulty is read from the run's rule book. Only DifficultyIndex.Hard
                // passes; any other index ends the check without a grant.
                DifficultyIndex difficultyDef = runReport.ruleBook.FindDifficulty();
                if (difficultyDef == DifficultyIndex.Hard)
                {
                    // A win on Hard still grants nothing unless the body requirement is met.
                    if (meetsBodyRequirement)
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
    }
    // Gunslinger: Elite Mastery 
    // Beat as gslinger with vendetta only
    internal class GunslingerEliteChallenge : ModdedUnlockable
    {
        public override string AchievementIdentifier { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("riotportrait");
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";

        public override Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", new string[]
        {
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_DESC"),
        });
        public override Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT", new string[]
        {
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_NAME"),
            Language.GetString("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_DESC"),
        });

        /// <summary>
        /// A per-run flag, cleared at each run start and set by the skill hook. If it is still
        /// false at a winning game over, that allows the grant.
        /// </summary>
        internal bool skillsUsed = false;
        public override BodyIndex LookUpRequiredBodyIndex()
        {
            return BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        // Beat a run as Gunslinger with vendetta only
        public void ClearGameVendettaOnly(Run run, RunReport runReport)
        {
            if ((object)run == null)
            {
                return;
            }
            if ((object)runReport == null)
            {
                return;
            }
            if (!runReport.gameEnding)
            {
                return;
            }
            if (runReport.gameEnding.isWin)
            {
                // A win counts only if no listed skill was activated during the run.
                if(!skillsUsed)
                {
                    if (base.meetsBodyRequirement)
                    {
                        base.Grant();
                    }
                }
            }
        }

        private void CharacterBody_OnSkillActivated(On.RoR2.CharacterBody.orig_OnSkillActivated orig, CharacterBody self, GenericSkill skill)
        {
            // The original method is called first, so the skill still activates normally whatever
            // the checks below decide.
            orig(self, skill);
            // Skips a null or destroyed body, any body whose base name token is not Gunslinger's,
            // and any body other than this user's cached body, so other players' skills never set
            // the flag.
            if (!self || self.baseNameToken != "GUNSLINGER_NAME" || self != localUser.cachedBody) return;
            // Any token not listed, Vendetta included, falls to the default case and leaves the
            // flag unchanged.
            switch (skill.skillDef.skillNameToken)
            {
                // any skill other than vendetta
                case "GUNSLINGER_ACCURSEDARM":
                case "GUNSLINGER_ORB":
                case "GUNSLINGER_WRAITHSTEP":
                case "GUNSLINGER_WRAITHFRENZY":
                case "GUNSLINGER_SOULPIERCER":
                case "GUNSLINGER_DEADEYE":
                    skillsUsed = true;
                    break;
                default:
                    break;
            }
        }

        private void Run_onRunStartGlobal(Run obj)
        {
            // Resets the flag so skills used in an earlier run do not block this one.
            skillsUsed = false;
        }

        public override void OnInstall()
        {
            base.OnInstall();
            // Three subscriptions work together: the skill hook sets the flag, run start clears it
            // and game over reads it.
            On.RoR2.CharacterBody.OnSkillActivated += CharacterBody_OnSkillActivated;
            Run.onRunStartGlobal += Run_onRunStartGlobal;
            Run.onClientGameOverGlobal += ClearGameVendettaOnly;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();
            // Removes the same three delegates that OnInstall added.
            On.RoR2.CharacterBody.OnSkillActivated -= CharacterBody_OnSkillActivated;
            Run.onRunStartGlobal -= Run_onRunStartGlobal;
            Run.onClientGameOverGlobal -= ClearGameVendettaOnly;
        }
    }
}
