/*
 * Plays an idle sound loop on the object when it wakes, then on each physics tick stops that loop
 * once the teleporter is charged or an attached BarrelInteraction reports it has been opened.
 * Opening also posts a one-shot interaction sound, which playActivated limits to a single play.
 */
using Chen.GradiusMod.Items.OptionSeed.Components;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace Gunslinger
{
    internal class TotemBehaviour : MonoBehaviour
    {
        bool play = false;
        private BarrelInteraction interaction;
        private bool opened;
        bool playActivated = false;
        private uint ID;
        private void Awake()
        {
            ID = AkSoundEngine.PostEvent(Sounds.totemidle, base.gameObject);
        }
        private void FixedUpdate()
        {
            // The lookup runs on every tick; with no BarrelInteraction present, opened keeps its
            // last value, which starts false.
            interaction = GetComponent<BarrelInteraction>();
            if (interaction)
            {
                opened = interaction.Networkopened;
            }
            if (TeleporterInteraction.instance)
            {
                if (TeleporterInteraction.instance.isCharged)
                {
                    // A charged teleporter also silences the loop.
                    AkSoundEngine.StopPlayingID(ID);
                }
            }
            if (opened)
            {
                AkSoundEngine.StopPlayingID(ID);
                if (!playActivated)
                {
                    playActivated = true;
                    AkSoundEngine.PostEvent(Sounds.toteminteraction, base.gameObject);
                }
            }
        }
    }
}
