/*
 * Three MonoBehaviours each read the opened flag of a BarrelInteraction on the same object on
 * every physics tick and change visuals and sound to match. GlyphBehaviour shows a child named
 * "glyph" and starts a sound while any body is within 15 units of an unopened barrel. Once the
 * barrel opens, it hides the glyph, raises Gunslinger.glyphInteractionCount once, and plays a
 * sound and an effect. GameBehaviour and PinkBehaviour wait for the barrel to open and for their
 * gibenItem flag to be set from outside, then play a video or swap child objects and start a
 * sound. PinkBehaviour also broadcasts a chat message when someone walks up.
 */
using R2API;
using MonoMod.Cil;
using RoR2;
using RoR2.Hologram;
using RoR2.Skills;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;
using UnityEngine.Video;
using KinematicCharacterController;
using EntityStates.Croco;
using TILER2;
using RoR2.Projectile;
using EntityStates;
using EntityStates.Assassin;
using static TILER2.MiscUtil;
using System.Linq;
using EntityStates.Assassin.Weapon;
using On.RoR2.UI;
using UnityEngine.Rendering.PostProcessing;
using System.Runtime.CompilerServices;
using System.Dynamic;
using UnityEngine.UI;
using RoR2.Networking;
using System.Security;
using System.Security.Permissions;
using BepInEx;
using BepInEx.Configuration;

namespace Gunslinger
{
    internal class GlyphBehaviour : MonoBehaviour
    {
        private BarrelInteraction interaction;

        private bool opened;

        private bool play = false;

        private bool playActivated = false;

        private uint ID;

        private void FixedUpdate()
        {
            // The component is looked up on every tick, not cached. Without a BarrelInteraction,
            // opened keeps its last value, which starts as false.
            this.interaction = base.GetComponent<BarrelInteraction>();
            if (interaction)
            {
                opened = interaction.Networkopened;
            }
            HurtBox target = this.SearchForTarget();
            if (target && !opened)
            {
                base.gameObject.transform.Find("glyph").gameObject.SetActive(true);
                // play latches so the sound is posted once per approach. The else branch clears it
                // when nobody is near or the barrel is open, so walking away and back starts the
                // sound again.
                if (!play)
                {
                    play = true;
                    ID = AkSoundEngine.PostEvent(Sounds.glyphactive, base.gameObject);
                }
            }
            else
            {
                base.gameObject.transform.Find("glyph").gameObject.SetActive(false);
                // The stored ID is the handle that stops the looping sound; the ID returned by
                // PostEvent above must be kept for this to work.
                AkSoundEngine.StopPlayingID(ID);
                play = false;
            }
            // By this point the branch above has already hidden the glyph for an opened barrel.
            // playActivated makes the counter, sound and effect fire only once for the life of
            // this component.
            if (opened)
            {
                base.gameObject.transform.Find("glyph").gameObject.SetActive(false);
                AkSoundEngine.StopPlayingID(ID);
                if (!playActivated)
                {
                    playActivated = true;
                    // This static counter is shared by every glyph in the game, not kept per
                    // barrel.
                    Gunslinger.glyphInteractionCount++;
                    AkSoundEngine.PostEvent(Sounds.glyphinteraction, base.gameObject);
                    EffectManager.SimpleEffect(VFX.glyphActivateEffect, base.gameObject.transform.position, Quaternion.identity, false);
                }
            }
        }

        /// <summary>
        /// Returns the nearest hurt box within 15 units of this object, from the teams allowed by
        /// the mask, or null when there is none.
        /// </summary>
        private HurtBox SearchForTarget()
        {
            BullseyeSearch bullseyeSearch = new BullseyeSearch();
            bullseyeSearch.searchOrigin = base.gameObject.transform.position;
            bullseyeSearch.searchDirection = base.gameObject.transform.position;
            bullseyeSearch.maxDistanceFilter = 15f;
            bullseyeSearch.teamMaskFilter = TeamMask.AllExcept((TeamIndex)(-1));
            bullseyeSearch.sortMode = BullseyeSearch.SortMode.Distance;
            bullseyeSearch.RefreshCandidates();
            // This removes the object's own hurt boxes, so the barrel can't find itself as the
            // nearest target.
            bullseyeSearch.FilterOutGameObject(base.gameObject);
            return bullseyeSearch.GetResults().FirstOrDefault();
        }
    }
    internal class GameBehaviour : MonoBehaviour
    {
        private BarrelInteraction interaction;

        private bool opened;

        private bool play = false;

        private bool playActivated = false;

        private uint ID;

        /// <summary>
        /// gibenItem is set from outside this class; until it is true, opening the barrel plays
        /// nothing.
        /// </summary>
        internal bool gibenItem = false;

        private void FixedUpdate()
        {
            this.interaction = base.GetComponent<BarrelInteraction>();
            if (interaction)
            {
                opened = interaction.Networkopened;
            }
            // While the barrel is closed, playActivated is reset and the sound stopped, so each
            // new opening can start the video and sound again.
            if (!opened)
            {
                playActivated = false;
                AkSoundEngine.StopPlayingID(ID);
            }
            if (TeleporterInteraction.instance)
            {
                // A charged teleporter stops the sound; the flag stays, so it is not played again.
                if (TeleporterInteraction.instance.isCharged)
                {
                    AkSoundEngine.StopPlayingID(ID);
                }
            }
            if (opened)
            {
                if (gibenItem)
                {
                    if (!playActivated)
                    {
                        playActivated = true;
                        // The video and the sound start together once per opening. The sound's ID
                        // is kept so the closed and charged-teleporter branches can stop it.
                        GameObject video = base.gameObject.transform.Find("video").gameObject;
                        if (video)
                        {
                            VideoPlayer playerVideo = video.GetComponent<VideoPlayer>();
                            if (playerVideo)
                            {
                                playerVideo.Play();
                            }
                        }
                        ID = AkSoundEngine.PostEvent(Sounds.mlg, base.gameObject);
                    }
                }
            }
        }
    }
    internal class PinkBehaviour : MonoBehaviour
    {
        private BarrelInteraction interaction;

        private bool opened;

        private bool play = false;

        private bool playActivated = false;

        private uint ID;

        internal bool gibenItem = false;

        private void FixedUpdate()
        {
            this.interaction = base.GetComponent<BarrelInteraction>();
            if (interaction)
            {
                opened = interaction.Networkopened;
            }
            if (!opened)
            {
                playActivated = false;
                AkSoundEngine.StopPlayingID(ID);
            }
            if (TeleporterInteraction.instance)
            {
                // A charged teleporter stops the music, and playActivated stays true, so the music
                // isn't restarted while the barrel stays open.
                if (TeleporterInteraction.instance.isCharged)
                {
                    AkSoundEngine.StopPlayingID(ID);
                }
            }
            HurtBox target = this.SearchForTarget();
            // The broadcast goes out once per approach. play resets whenever nobody is within 15
            // units, so each new approach sends the message again.
            if (target && !opened)
            {
                if (!play)
                {
                    play = true;
                    Chat.SubjectFormatChatMessage message = new Chat.SubjectFormatChatMessage
                    {
                        baseToken = "PINK_INTERACTABLE_USE_MESSAGE"
                    };
                    Chat.SendBroadcastChat(message);
                }
            }
            else
            {
                play = false;
            }
            if (opened)
            {
                if (gibenItem)
                {
                    // These child swaps repeat on every tick while the barrel is open and
                    // gibenItem is set; the sound is posted only once per opening.
                    base.gameObject.transform.Find("pinkidle").gameObject.SetActive(false);
                    base.gameObject.transform.Find("pinkplaying").gameObject.SetActive(true);
                    base.gameObject.transform.Find("ukulele").gameObject.SetActive(true);
                    if(!playActivated)
                    {
                        playActivated = true;
                        ID = AkSoundEngine.PostEvent(Sounds.help, base.gameObject);
                    }
                }
            }
        }

        private HurtBox SearchForTarget()
        {
            BullseyeSearch bullseyeSearch = new BullseyeSearch();
            bullseyeSearch.searchOrigin = base.gameObject.transform.position;
            bullseyeSearch.searchDirection = base.gameObject.transform.position;
            bullseyeSearch.maxDistanceFilter = 15f;
            bullseyeSearch.teamMaskFilter = TeamMask.AllExcept((TeamIndex)(-1));
            bullseyeSearch.sortMode = BullseyeSearch.SortMode.Distance;
            bullseyeSearch.RefreshCandidates();
            bullseyeSearch.FilterOutGameObject(base.gameObject);
            return bullseyeSearch.GetResults().FirstOrDefault();
        }
    }
}
