/*
 * Declares the identifiers, name and description tokens, sprite and text callbacks that one modded
 * achievement and its unlockable provide.
 */
using System;
using UnityEngine;

namespace Gunslinger
{
    internal interface IModdedUnlockableDataProvider
    {
        string AchievementIdentifier { get; }

        string UnlockableIdentifier { get; }

        string AchievementNameToken { get; }

        string PrerequisiteUnlockableIdentifier { get; }

        string UnlockableNameToken { get; }

        string AchievementDescToken { get; }

        Sprite Sprite { get; }

        Func<string> GetHowToUnlock { get; }

        Func<string> GetUnlocked { get; }
    }
}
