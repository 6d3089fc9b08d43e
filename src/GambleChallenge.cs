/*
 * Counts a run's unbroken streak of shrine-of-chance purchases made by the Gunslinger character
 * and grants this achievement when the streak reaches seven. OnInstall subscribes two global event
 * handlers and OnUninstall removes them. Both handlers share the succ counter: each purchase with
 * a false flag raises it, and a purchase with a true flag or the start of a new run resets it.
 */
using UnityEngine;
using RoR2;
using System;
using Gunslinger;

namespace Gunslinger
{
    class GambleChallenge : ModdedUnlockable
    {
        public override string AchievementIdentifier { get; } = "GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_ID";
        public override string UnlockableIdentifier { get; } = "GUNSLINGER_GAMBLE_UNLOCKABLE_REWARD_ID";
        public override string AchievementNameToken { get; } = "GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_NAME";
        public override string UnlockableNameToken { get; } = "GUNSLINGER_GAMBLE_UNLOCKABLE_NAME";
        public override string AchievementDescToken { get; } = "GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_DESC";
        public override Sprite Sprite { get; } = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("dapperportrait");
        public override string PrerequisiteUnlockableIdentifier { get; } = "GUNSLINGER_UNLOCKABLE_REWARD_ID";
        public override BodyIndex LookUpRequiredBodyIndex()
        {
            return BodyCatalog.FindBodyIndex("GunslingerBody");
        }

        /// <summary>
        /// Current streak length, reset to zero by a true flag and at each run start, but not after
        /// granting.
        /// </summary>
        int succ;

        private void ShrineChanceBehavior_onShrineChancePurchaseGlobal(bool flag, Interactor interactor)
        {
            if (interactor)
            {
                CharacterBody cb = interactor.GetComponent<CharacterBody>();
                if (cb)
                {
                    // The body is matched by its name token, and the base class's
                    // meetsBodyRequirement must also hold.
                    if (cb.baseNameToken == "GUNSLINGER_NAME" && base.meetsBodyRequirement)
                    {
                        if (!flag)
                        {
                            succ++;
                            // Testing for equality rather than >= makes Grant fire once per
                            // streak: the seventh count grants, and counts 8, 9 and onward do not
                            // call it again.
                            if (succ == 7)
                            {
                                Grant();

                            }
                        }
                        else
                        {
                            // A purchase with a true flag breaks the streak, so six false
                            // purchases followed by one true purchase bring the count back to
                            // zero.
                            succ = 0;
                        }
                    }
                }
            }
        }

        private void Run_onRunStartGlobal(Run obj)
        {
            succ = 0;
        }

        /// <summary>
        /// The lambda looks up the tokens each time it is invoked, so the text follows the language
        /// active at that moment.
        /// </summary>
        public override System.Func<string> GetHowToUnlock { get; } = () => Language.GetStringFormatted("UNLOCK_VIA_ACHIEVEMENT_FORMAT", new object[]
  {
                Language.GetString("GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_NAME"),
                Language.GetString("GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_DESC")
  });

        public override System.Func<string> GetUnlocked { get; } = () => Language.GetStringFormatted("UNLOCKED_FORMAT", new object[]
            {
                Language.GetString("GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_NAME"),
                Language.GetString("GUNSLINGER_GAMBLE_UNLOCKABLE_ACHIEVEMENT_DESC")
            });

        public override void OnInstall()
        {
            base.OnInstall();
            ShrineChanceBehavior.onShrineChancePurchaseGlobal += ShrineChanceBehavior_onShrineChancePurchaseGlobal;
            Run.onRunStartGlobal += Run_onRunStartGlobal;
        }

        public override void OnUninstall()
        {
            base.OnUninstall();
            // Removing the handlers by the same method references stops them from running after
            // uninstall.
            ShrineChanceBehavior.onShrineChancePurchaseGlobal -= ShrineChanceBehavior_onShrineChancePurchaseGlobal;
            Run.onRunStartGlobal -= Run_onRunStartGlobal;
        }

    }
}
