/*
 * Registers the Wicked Ring's name, description, pickup and lore tokens, then calls
 * WickedRingItem(). WickedRingBehaviour, attached per body, keeps the ring's ready buff in step
 * with its cooldown buff on every tick.
 */
using R2API;
using RoR2;
using System;
using System.Collections.Generic;
using TILER2;
using UnityEngine;
using UnityEngine.Networking;
using static TILER2.MiscUtil;

namespace Gunslinger
{
    internal partial class WickedRing
    {
        public static ItemDef WickedRingItemDef;

        public static ItemDef FakeWickedRingItemDef;

        public static GameObject ringPickupPrefab;

        public static GameObject ringDisplayPrefab;

        internal static List<ItemDef> itemDefs = new List<ItemDef>();

        internal static void Init()
        {
            // The lore is built as paragraphs separated by blank lines and is registered under the
            // lore token below.
            string text = "Order: \"Wicked Ring\"" + Environment.NewLine + Environment.NewLine;
            text += "Tracking Number: 790******" + Environment.NewLine + Environment.NewLine;
            text += "Estimated Delivery: 02/02/2056" + Environment.NewLine + Environment.NewLine;
            text += "Shipping Method:  <style=cIsHealth>High Priority/Fragile</style>" + Environment.NewLine + Environment.NewLine;
            text += "Shipping Address: 1414 East, Fillmore, Venus" + Environment.NewLine + Environment.NewLine;
            text += "Shipping Details:" + Environment.NewLine + Environment.NewLine;
            text += Environment.NewLine + Environment.NewLine;
            text += "With how many rings he had, you would think more would have been found, eh? Nope, just this one. The King used to sacrifice one of his own sons to imbue the ring with dark spirits. He claimed that the spirits warded away any ill omen. The King lived until he was 104, so hey, maybe he was right." + Environment.NewLine + Environment.NewLine;
            text += "As the last remaining Wicked Ring, I expect a hefty sum." + Environment.NewLine + Environment.NewLine;
            LanguageAPI.Add("GUNSLINGER_RING_ITEM_NAME", ("Wicked Ring"));
            LanguageAPI.Add("GUNSLINGER_RING_ITEM_DESC", "<style=cIsDamage>+6% Critical Strike Chance.</style> Killing enemies with a '<style=cIsDamage>Critical Strike</style>' <style=cIsDamage>spawns your dark spirit</style> with <style=cIsDamage>25% stats</style> of the killed enemy. Recharges every <style=cIsUtility>10</style>. Lasts <style=cIsDamage>30s</style> <style=cStack>(+30s per stack)</style>.");
            LanguageAPI.Add("GUNSLINGER_RING_ITEM_PICKUP", "Killing an enemy with a 'Critical Strike' summons your dark spirit.");
            LanguageAPI.Add("GUNSLINGER_RING_ITEM_LORE", text);
            // The language tokens are added before this call, so they already exist when the item
            // is set up.
            WickedRingItem();
        }
    }
    public class WickedRingBehaviour : RoR2.CharacterBody.ItemBehavior
    {
        /// <summary>
        /// The cooldown buff takes priority. With neither buff present, ready is added; with both
        /// present, ready is removed. For example, when cooldown is applied while ready is up,
        /// ready disappears on the next tick, and it returns on the first tick after cooldown
        /// expires.
        /// </summary>
        private void FixedUpdate()
        {
            bool cooldown = body.HasBuff(Gunslinger.wickedCooldown);
            bool ready = body.HasBuff(Gunslinger.wickedReady);
            if (!cooldown && !ready)
            {
                body.AddBuff(Gunslinger.wickedReady);
            }
            if (ready && cooldown)
            {
                body.RemoveBuff(Gunslinger.wickedReady);
            }
        }
    }
}
