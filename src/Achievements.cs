/*
 * Registers the twelve achievement-backed unlockables in one pass and keeps each returned
 * definition in a static field. It then adds English strings for every achievement's tokens, in
 * groups of five: the achievement ID, the reward ID, the unlockable name, the achievement name and
 * the description. The achievement classes' unlock-text lambdas read these tokens only when
 * called, so adding them after the unlockables does not leave those strings empty.
 */
using R2API;
using RoR2;

namespace Gunslinger
{
    internal static class Achievements
    {
        /// <summary>
        /// Each field stays null until RegisterUnlockables runs, so code that reads them must run
        /// after it.
        /// </summary>
        internal static UnlockableDef gunslingerUnlockDef;
        internal static UnlockableDef gunslingerMasteryDef;
        internal static UnlockableDef gunslingerEliteMasteryDef;
        internal static UnlockableDef gunslingerDeadeyeDef;
        internal static UnlockableDef gunslingerPreonDef;
        internal static UnlockableDef gunslingerDeathmarkDef;
        internal static UnlockableDef gunslingerUnloadDef;
        internal static UnlockableDef gunslingerLordDef;
        internal static UnlockableDef gunslingerWickedDef;
        internal static UnlockableDef gunslingerHollowDef;
        internal static UnlockableDef gunslingerGauntletDef;
        internal static UnlockableDef gunslingerGambleDef;
        public static void RegisterUnlockables()
        {
            // The generic type argument picks the achievement class, and the returned definition
            // is stored for later use.
            gunslingerUnlockDef = Unlockables.AddUnlockable<SurvivorChallenge>(true);
            gunslingerMasteryDef = Unlockables.AddUnlockable<GunslingerMonsoonChallenge>(true);
            gunslingerEliteMasteryDef = Unlockables.AddUnlockable<GunslingerEliteChallenge>(true);
            gunslingerDeadeyeDef = Unlockables.AddUnlockable<DeadeyeChallenge>(true);
            gunslingerPreonDef = Unlockables.AddUnlockable<PreonChallenge>(true);
            gunslingerDeathmarkDef = Unlockables.AddUnlockable<DeathmarkChallenge>(true);
            gunslingerUnloadDef = Unlockables.AddUnlockable<UnloadChallenge>(true);
            gunslingerLordDef = Unlockables.AddUnlockable<LordChallenge>(true);
            gunslingerWickedDef = Unlockables.AddUnlockable<WickedChallenge>(true);
            gunslingerHollowDef = Unlockables.AddUnlockable<HollowChallenge>(true);
            gunslingerGauntletDef = Unlockables.AddUnlockable<GauntletChallenge>(true);
            gunslingerGambleDef = Unlockables.AddUnlockable<GambleChallenge>(true);

            // The ID and reward-ID tokens map to the internal names, while the name and
            // description tokens supply the text shown in the unlock UI.
            LanguageAPI.Add("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerSurvivorAchievement");
            LanguageAPI.Add("GUNSLINGER_UNLOCKABLE_REWARD_ID", "GunslingerSurvivorReward");
            LanguageAPI.Add("GUNSLINGER_UNLOCKABLE_NAME", "GunslingerReborn");
            LanguageAPI.Add("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_NAME", "Reborn");
            LanguageAPI.Add("GUNSLINGER_UNLOCKABLE_ACHIEVEMENT_DESC", "Get slain by a Greater Wisp as Bandit.");

            LanguageAPI.Add("GUNSLINGER_MASTERY_ACHIEVEMENT_ID", "GunslingerMasteryAchievement");
            LanguageAPI.Add("GUNSLINGER_MASTERY_REWARD_ID", "GunslingerMasteryReward");
            LanguageAPI.Add("GUNSLINGER_MASTERY_NAME", "GunslingerMastery");
            LanguageAPI.Add("GUNSLINGER_MASTERY_ACHIEVEMENT_NAME", "Gunslinger: Mastery");
            // The description mentions Monsoon; the matching class accepts only the Hard
            // difficulty index.
            LanguageAPI.Add("GUNSLINGER_MASTERY_ACHIEVEMENT_DESC", "As Gunslinger, beat the game or obliterate on Monsoon.");

            LanguageAPI.Add("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerEliteMasteryAchievement");
            LanguageAPI.Add("GUNSLINGER_ELITE_UNLOCKABLE_REWARD_ID", "GunslingerEliteMasteryReward");
            LanguageAPI.Add("GUNSLINGER_ELITE_UNLOCKABLE_NAME", "GunslingerEliteMastery");
            LanguageAPI.Add("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: Elite Mastery");
            // Matches the elite class, which denies the grant once any non-Vendetta skill in its
            // list has been activated during the run.
            LanguageAPI.Add("GUNSLINGER_ELITE_UNLOCKABLE_ACHIEVEMENT_DESC", "Beat the game only using Vendetta.");

            // The groups from here on register tokens for the remaining unlockables, using the
            // same five-token layout.
            LanguageAPI.Add("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerDeadeyeAchievement");
            LanguageAPI.Add("GUNSLINGER_DEADEYE_UNLOCKABLE_REWARD_ID", "GunslingerDeadeyeReward");
            LanguageAPI.Add("GUNSLINGER_DEADEYE_UNLOCKABLE_NAME", "GunslingerDeadeye");
            LanguageAPI.Add("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: I Kill With My Heart");
            LanguageAPI.Add("GUNSLINGER_DEADEYE_UNLOCKABLE_ACHIEVEMENT_DESC", "Land the killing blow on 5 bosses with Soul Piercer in a single run.");

            LanguageAPI.Add("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerPreonAchievement");
            LanguageAPI.Add("GUNSLINGER_PREON_UNLOCKABLE_REWARD_ID", "GunslingerPreonReward");
            LanguageAPI.Add("GUNSLINGER_PREON_UNLOCKABLE_NAME", "GunslingerPreon");
            LanguageAPI.Add("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: BFG On His Hip");
            LanguageAPI.Add("GUNSLINGER_PREON_UNLOCKABLE_ACHIEVEMENT_DESC", "As Gunslinger, learn the Particle Accelerator technology.");

            LanguageAPI.Add("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerDeathmarkAchievement");
            LanguageAPI.Add("GUNSLINGER_DEATHMARK_UNLOCKABLE_REWARD_ID", "GunslingerDeathmarkReward");
            LanguageAPI.Add("GUNSLINGER_DEATHMARK_UNLOCKABLE_NAME", "GunslingerDeathmark");
            LanguageAPI.Add("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: Dead Man Walkin'");
            LanguageAPI.Add("GUNSLINGER_DEATHMARK_UNLOCKABLE_ACHIEVEMENT_DESC", "As Gunslinger, kill a boss while they have the mark of death.");

            LanguageAPI.Add("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerUnloadAchievement");
            LanguageAPI.Add("GUNSLINGER_UNLOAD_UNLOCKABLE_REWARD_ID", "GunslingerUnloadReward");
            LanguageAPI.Add("GUNSLINGER_UNLOAD_UNLOCKABLE_NAME", "GunslingerUnload");
            LanguageAPI.Add("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: End Of The Line");
            LanguageAPI.Add("GUNSLINGER_UNLOAD_UNLOCKABLE_ACHIEVEMENT_DESC", "As Gunslinger, beat the game with at least 5 Shaped Glasses.");

            LanguageAPI.Add("GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerLordAchievement");
            LanguageAPI.Add("GUNSLINGER_LORD_UNLOCKABLE_REWARD_ID", "GunslingerLordReward");
            LanguageAPI.Add("GUNSLINGER_LORD_UNLOCKABLE_NAME", "GunslingerLord");
            LanguageAPI.Add("GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: Electric Organs");
            LanguageAPI.Add("GUNSLINGER_LORD_UNLOCKABLE_ACHIEVEMENT_DESC", "As Gunslinger, imbue your body with electricity.");

            LanguageAPI.Add("GUNSLINGER_WICKED_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerWickedAchievement");
            LanguageAPI.Add("GUNSLINGER_WICKED_UNLOCKABLE_REWARD_ID", "GunslingerWickedReward");
            LanguageAPI.Add("GUNSLINGER_WICKED_UNLOCKABLE_NAME", "GunslingerWicked");
            LanguageAPI.Add("GUNSLINGER_WICKED_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: Wicked Entity");
            LanguageAPI.Add("GUNSLINGER_WICKED_UNLOCKABLE_ACHIEVEMENT_DESC", "As Gunslinger, become wicked.");

            LanguageAPI.Add("GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerHollowAchievement");
            LanguageAPI.Add("GUNSLINGER_HOLLOW_UNLOCKABLE_REWARD_ID", "GunslingerHollowReward");
            LanguageAPI.Add("GUNSLINGER_HOLLOW_UNLOCKABLE_NAME", "GunslingerHollow");
            LanguageAPI.Add("GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: Vasto Lorde");
            LanguageAPI.Add("GUNSLINGER_HOLLOW_UNLOCKABLE_ACHIEVEMENT_DESC", "What is this form?");

            LanguageAPI.Add("GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerGauntletAchievement");
            LanguageAPI.Add("GUNSLINGER_GAUNTLET_UNLOCKABLE_REWARD_ID", "GunslingerGauntletReward");
            LanguageAPI.Add("GUNSLINGER_GAUNTLET_UNLOCKABLE_NAME", "GunslingerGauntlet");
            LanguageAPI.Add("GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_NAME", "Salvation");
            LanguageAPI.Add("GUNSLINGER_GAUNTLET_UNLOCKABLE_ACHIEVEMENT_DESC", "Obtain all six aspects of existence.");

            LanguageAPI.Add("GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_ID", "GunslingerGambleAchievement");
            LanguageAPI.Add("GUNSLINGER_GAMBLE_UNLOCKABLE_REWARD_ID", "GunslingerGambleReward");
            LanguageAPI.Add("GUNSLINGER_GAMBLE_UNLOCKABLE_NAME", "GunslingerGamble");
            LanguageAPI.Add("GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_NAME", "Gunslinger: Lucky 7");
            LanguageAPI.Add("GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_DESC", "As Gunslinger, succeed a Shrine of Chance 7 times in a row in a single run.");
        }
    }
}
