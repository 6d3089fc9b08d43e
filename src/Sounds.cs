/*
 * Holds sound event IDs as static readonly uint fields, meant to be passed to AkSoundEngine.
 * VastoLordeEmote posts vastolorderoar and keeps the playing ID that is returned so it can stop
 * that sound later.
 */
using UnityEngine.Events;
using UnityEngine;
using RoR2;
using EntityStates;
using UnityEngine.Networking;

namespace Gunslinger {
    public static class Sounds {

        /// <summary>
        /// Each value is an event ID used as it stands, with no mapping or lookup in this class.
        /// </summary>
        public static readonly uint WraithStep = 148708310;
        public static readonly uint FireMagnum = 292714166;
        public static readonly uint Punch = 645565787;
        public static readonly uint cursefire = 3771665385;
        public static readonly uint GunslingerReload = 3123418358;
        public static readonly uint Critload = 1369101917;
        public static readonly uint Unload = 4248456708;
        public static readonly uint critshot = 517802037;
        public static readonly uint curse = 3314602658;
        public static readonly uint cursepop = 2537411971;
        public static readonly uint deadeye2 = 2767951156;
        public static readonly uint Chamber = 1329445049;
        public static readonly uint Unload1 = 2798178429;
        public static readonly uint Unload2 = 2798178430;
        public static readonly uint Unload3 = 2798178431;
        public static readonly uint glyphinteraction = 1343316751;
        public static readonly uint glyphactive = 2479910619;
        public static readonly uint toteminteraction = 2858026408;
        public static readonly uint totemidle = 709258358;
        /// <summary>
        /// Posted by VastoLordeEmote.OnEnter on the emoting character's game object.
        /// </summary>
        public static readonly uint vastolorderoar = 2317702102;
        public static readonly uint help = 3632828356;
        public static readonly uint fuckyou = 1696937129;
        public static readonly uint mlg = 1098782345;
        public static readonly uint snap = 1022785501;
    }
}
