/*
 * Builds the table of where item and equipment models attach to the Gunslinger character's body.
 * Three vanilla survivor bodies are scanned first, and each non-null follower prefab in their
 * display rules is cached by lowercase name. The per-item rules then look prefabs up in that cache
 * by name, so PopulateDisplays must run before SetIDRS. RegisterDisplays creates an empty
 * ItemDisplayRuleSet and hands it to the character's CharacterModel, and SetIDRS later fills that
 * same object in place, so RegisterDisplays must also come before SetIDRS. All state lives in
 * static fields shared across these steps.
 */
using R2API;
using RoR2;
using System.Collections.Generic;
using UnityEngine;

namespace Gunslinger {
    /// <summary>
    /// Holds no instance data; everything goes through static fields that must be filled in the
    /// order PopulateDisplays, RegisterDisplays, SetIDRS.
    /// </summary>
    internal class ItemDisplays {
        #region private
        /// <summary>
        /// Maps a lowercase prefab name to the prefab. Only PopulateFromBody writes it and only
        /// LoadDisplay reads it. Keys are stored lowercased so lookups ignore case: "DisplayBear"
        /// and "displaybear" reach the same entry. It is never cleared, so populating again only
        /// adds names not seen before.
        /// </summary>
        private static Dictionary<string, GameObject> itemDisplayPrefabs = new Dictionary<string, GameObject>();
        #endregion
        #region internal
        /// <summary>
        /// The rule set given to the character model. It is null until RegisterDisplays runs, and
        /// SetIDRS writes into it without checking for null.
        /// </summary>
        internal static ItemDisplayRuleSet itemDisplayRuleSet;
        /// <summary>
        /// Working list that SetIDRS allocates anew on each call and then copies into the rule set
        /// as an array. The New*IDRS helpers append to it, so they only work after SetIDRS has
        /// allocated it.
        /// </summary>
        internal static List<ItemDisplayRuleSet.KeyAssetRuleGroup> itemDisplayRules;
        #endregion

        /// <summary>
        /// The call order decides which prefab wins when two bodies use prefabs with the same name.
        /// The first body to supply a name keeps it, so Commando's entries take precedence over
        /// Croco's, and Croco's over Mage's.
        /// </summary>
        internal static void PopulateDisplays() {
            // Populate ItemDisplay prefabs from other vanilla characters
            PopulateFromBody("Commando");
            PopulateFromBody("Croco");
            // Any prefab name that none of these three bodies uses cannot be found later by
            // LoadDisplay.
            PopulateFromBody("Mage");
        }

        /// <summary>
        /// Loads one vanilla body prefab and walks every rule in its display rule set, caching each
        /// non-null follower prefab under its lowercase name unless that name is already cached.
        /// None of the steps is checked, so a missing body, ModelLocator, model or CharacterModel
        /// shows up as a NullReferenceException here.
        /// </summary>
        private static void PopulateFromBody(string bodyName) {
            // Populate ItemDisplay prefabs that aren't collected yet
            GameObject charBody = Resources.Load<GameObject>("Prefabs/CharacterBodies/" + bodyName + "Body");
            // The loaded path joins the body name into a resource path, so "Mage" gives
            // "Prefabs/CharacterBodies/MageBody". The rule set is not on the body object itself
            // but on the CharacterModel of the model transform that the body's ModelLocator points
            // to.
            ItemDisplayRuleSet bodyRuleSet = charBody.GetComponent<ModelLocator>().modelTransform.GetComponent<CharacterModel>().itemDisplayRuleSet;

            // Each key asset group stands for one item or equipment. A group can hold more than
            // one rule, so the inner loop inspects every rule in it.
            foreach (var idrs in bodyRuleSet.keyAssetRuleGroups) {
                ItemDisplayRule[] rules = idrs.displayRuleGroup.rules;
                for (int i = 0; i < rules.Length; i++) {
                    GameObject prefab = rules[i].followerPrefab;
                    // Unity's overloaded bool test skips rules whose follower prefab is null or
                    // destroyed, so rules that attach no prefab add nothing to the cache.
                    if (prefab) {
                        string prefabName = prefab.name;
                        // The name is lowercased so the key matches the one LoadDisplay computes
                        // from a mixed-case request. For example, "DisplaySyringeCluster" is
                        // stored as "displaysyringecluster".
                        string prefabNameLower = prefabName?.ToLower();
                        // The first writer wins. An existing key is left alone, so a same-named
                        // prefab from a later body does not replace the one cached from an earlier
                        // body.
                        if (!itemDisplayPrefabs.ContainsKey(prefabNameLower)) {
                            itemDisplayPrefabs[prefabNameLower] = prefab;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the empty rule set and attaches it to the Gunslinger model right away. Its rule
        /// groups are only filled in by SetIDRS, which reaches this same object through the static
        /// field, so this must run before SetIDRS.
        /// </summary>
        public static void RegisterDisplays() {
            // Register ItemDisplayRuleSet to character body
            itemDisplayRuleSet = ScriptableObject.CreateInstance<ItemDisplayRuleSet>();
            // The name only labels the created ScriptableObject; nothing in this class looks it
            // up.
            itemDisplayRuleSet.name = "GunslingerIDRS";
            GameObject characterBody = Gunslinger.characterPrefab;
            // GetComponentInChildren finds the ModelLocator on the body prefab or on any of its
            // children. Its modelTransform leads to the model object that carries the
            // CharacterModel.
            GameObject model = characterBody.GetComponentInChildren<ModelLocator>().modelTransform.gameObject;
            CharacterModel charModel = model.GetComponent<CharacterModel>();
            // From here on the character model holds a reference to this object. Groups that
            // SetIDRS writes into it later take effect without assigning it again.
            charModel.itemDisplayRuleSet = itemDisplayRuleSet;
        }

        /// <summary>
        /// Rebuilds the rule list from nothing, copies it into the rule set as an array, and then
        /// generates runtime values. Each call below appends exactly one group containing one rule.
        /// Its arguments are the key asset, the display prefab name looked up in the cache, the
        /// name of the model child to parent to, and the local position, Euler angles in degrees,
        /// and scale relative to that child.
        /// </summary>
        public static void SetIDRS() {
            // Add the rules to the IDRS
            itemDisplayRules = new List<ItemDisplayRuleSet.KeyAssetRuleGroup>();
            // When the flag is off, no group is added. The rule set then receives an empty array,
            // but runtime values are still generated. The flag is read only here, so a later
            // change takes effect only when SetIDRS runs again.
            if (Gunslinger.enableIDRS.Value) {
                #region Items
                // Prefab names must match, ignoring case, a name cached from the three scanned
                // bodies. A name none of them used makes LoadDisplay return null, and the rule is
                // still added with that null follower prefab.
                NewItemIDRS(RoR2Content.Items.Syringe, "DisplaySyringeCluster", "head", new Vector3(0.0383f, 0.0245f, 0.0119f), new Vector3(51.0738f, 170.5927f, 66.7559f), new Vector3(0.1233f, 0.1233f, 0.1233f));
                NewItemIDRS(RoR2Content.Items.Bear, "DisplayBear", "chest", new Vector3(0.1142f, 0.2394f, -0.2283f), new Vector3(349.0085f, 175.6983f, 356.8343f), new Vector3(0.1394f, 0.1418f, 0.1418f));
                NewItemIDRS(RoR2Content.Items.CritGlasses, "DisplayGlasses", "head", new Vector3(-0.0006f, 0.3386f, 0.0284f), new Vector3(317.0797f, 1.1201f, 0.2455f), new Vector3(0.4103f, 0.4103f, 0.4103f));
                NewItemIDRS(RoR2Content.Items.Hoof, "DisplayHoof", "calfL", new Vector3(-0.0015f, 0.2373f, -0.0542f), new Vector3(72.4744f, 351.3484f, 352.3457f), new Vector3(0.1141f, 0.1255f, 0.1141f));
                // A negative scale on all three axes, here -0.0312 each, inverts the prefab
                // through its origin, which gives its mirror image at that size.
                NewItemIDRS(RoR2Content.Items.Mushroom, "DisplayMushroom", "chest", new Vector3(-0.1905f, 0.2416f, 0.1321f), new Vector3(286.9896f, 147.0471f, 183.6266f), new Vector3(-0.0312f, -0.0312f, -0.0312f));
                NewItemIDRS(RoR2Content.Items.Crowbar, "DisplayCrowbar", "chest", new Vector3(0.1547f, 0.0873f, -0.2283f), new Vector3(15.9365f, 153.6872f, 12.5162f), new Vector3(0.2986f, 0.2986f, 0.2986f));
                NewItemIDRS(RoR2Content.Items.BleedOnHit, "DisplayTriTip", "upper_armR", new Vector3(-0.1324f, 0.1556f, -0.0159f), new Vector3(354.9158f, 92.2499f, 287.4464f), new Vector3(0.4431f, 0.4431f, 0.4431f));
                NewItemIDRS(RoR2Content.Items.WardOnLevel, "DisplayWarbanner", "pelvis", new Vector3(0.0044f, -0.0326f, 0.2218f), new Vector3(292.4168f, 175.5301f, 271.8872f), new Vector3(0.2913f, 0.2913f, 0.2913f));
                NewItemIDRS(RoR2Content.Items.HealWhileSafe, "DisplaySnail", "pelvis", new Vector3(-0.0053f, 0.1278f, -0.0225f), new Vector3(288.7206f, 3.1166f, 358.0306f), new Vector3(0.077f, 0.077f, 0.077f));
                NewItemIDRS(RoR2Content.Items.PersonalShield, "DisplayShieldGenerator", "chest", new Vector3(-0.0087f, 0.1958f, 0.1506f), new Vector3(270f, 0f, 0f), new Vector3(0.2389f, 0.2389f, 0.2389f));
                NewItemIDRS(RoR2Content.Items.Medkit, "DisplayMedkit", "pelvis", new Vector3(0.1462f, 0.0679f, -0.1588f), new Vector3(84.016f, 333.8676f, 10.5669f), new Vector3(0.7271f, 0.7271f, 0.7271f));
                NewItemIDRS(RoR2Content.Items.IgniteOnKill, "DisplayGasoline", "pelvis", new Vector3(-0.2529f, 0.3173f, 0.1388f), new Vector3(79.5777f, 113.7316f, 90.939f), new Vector3(1f, 1f, 1f));
                NewItemIDRS(RoR2Content.Items.StunChanceOnHit, "DisplayStunGrenade", "pelvis", new Vector3(0.2148f, -0.0354f, -0.057f), new Vector3(82.4649f, 5.4081f, 173.4012f), new Vector3(0.6664f, 0.6664f, 0.6664f));
                NewItemIDRS(RoR2Content.Items.Firework, "DisplayFirework", "head", new Vector3(0.0985f, 0.3017f, -0.1774f), new Vector3(296.5273f, 178.5764f, 182.0575f), new Vector3(0.0992f, 0.0974f, 0.0992f));
                NewItemIDRS(RoR2Content.Items.SprintBonus, "DisplaySoda", "pelvis", new Vector3(0.289f, 0.0422f, -0.0044f), new Vector3(75.1219f, 210.1752f, 210.321f), new Vector3(0.1743f, 0.2461f, 0.2461f));
                NewItemIDRS(RoR2Content.Items.SecondarySkillMagazine, "DisplayDoubleMag", "pelvis", new Vector3(-0.0982f, -0.0506f, -0.1449f), new Vector3(307.9631f, 105.8244f, 185.1466f), new Vector3(0.05f, 0.05f, 0.05f));
                // The child name here is "MuzzleMagnum" rather than a body part, so this display
                // follows that transform wherever it moves on the model.
                NewItemIDRS(RoR2Content.Items.StickyBomb, "DisplayStickyBomb", "MuzzleMagnum", new Vector3(-0.0317f, 0.1081f, -0.0044f), new Vector3(357.1387f, 2.933f, 16.2795f), new Vector3(0.3842f, 0.3842f, 0.3842f));
                NewItemIDRS(RoR2Content.Items.TreasureCache, "DisplayKey", "pelvis", new Vector3(-0.2414f, -0.0522f, 0.0097f), new Vector3(35.5396f, 351.3678f, 282.8914f), new Vector3(0.8695f, 0.8695f, 0.8695f));
                NewItemIDRS(RoR2Content.Items.BossDamageBonus, "DisplayAPRound", "lower_armL", new Vector3(0.6452f, -0.218f, 0.3197f), new Vector3(311.5542f, 250.9014f, 239.4312f), new Vector3(0.4056f, 0.4056f, 0.4056f));
                NewItemIDRS(RoR2Content.Items.BarrierOnKill, "DisplayBrooch", "chest", new Vector3(-0.0858f, 0.3514f, 0.1153f), new Vector3(55.2475f, 354.0777f, 1.1f), new Vector3(0.3784f, 0.3784f, 0.3784f));
                NewItemIDRS(RoR2Content.Items.NearbyDamageBonus, "DisplayDiamond", "MuzzleMagnum", new Vector3(0.1555f, -0.4993f, 0.0419f), new Vector3(19.8029f, 244.8358f, 176.8845f), new Vector3(0.0864f, 0.1465f, 0.098f));
                NewItemIDRS(RoR2Content.Items.FlatHealth, "DisplaySteakCurved", "upper_armR", new Vector3(-0.0638f, 0.1602f, 0.0407f), new Vector3(359.429f, 300.6145f, 259.8911f), new Vector3(0.0943f, 0.0943f, 0.0943f));
                NewItemIDRS(RoR2Content.Items.ArmorPlate, "DisplayRepulsionArmorPlate", "calfR", new Vector3(-0.0216f, 0.272f, 0.0009f), new Vector3(84.1783f, 21.2303f, 24.278f), new Vector3(0.1801f, 0.1801f, 0.1801f));
                NewItemIDRS(RoR2Content.Items.Missile, "DisplayMissileLauncher", "chest", new Vector3(0.4038f, 0.6757f, 0.0002f), new Vector3(18.4943f, 355.5844f, 316.0963f), new Vector3(0.1102f, 0.1114f, 0.1102f));
                NewItemIDRS(RoR2Content.Items.ExplodeOnDeath, "DisplayWilloWisp", "pelvis", new Vector3(0.203f, -0.0341f, -0.1173f), new Vector3(359.5491f, 178.9578f, 185.8925f), new Vector3(0.0514f, 0.0514f, 0.0514f));
                // Only the z scale is negative here, so the prefab is mirrored along that one axis
                // while x and y keep their orientation.
                NewItemIDRS(RoR2Content.Items.Feather, "DisplayFeather", "head", new Vector3(-0.0979f, 0.2283f, -0.0988f), new Vector3(34.2927f, 290.4327f, 21.6622f), new Vector3(0.0201f, 0.0238f, -0.0075f));
                NewItemIDRS(RoR2Content.Items.ChainLightning, "DisplayUkulele", "stomach", new Vector3(-0.0257f, 0.1198f, -0.2424f), new Vector3(2.2719f, 178.4187f, 329.713f), new Vector3(0.7f, 0.7f, 0.7f));
                NewItemIDRS(RoR2Content.Items.Seed, "DisplaySeed", "pelvis", new Vector3(-0.1838f, -0.0183f, -0.0016f), new Vector3(2.181f, 354.3946f, 22.8658f), new Vector3(0.0673f, 0.0673f, 0.0673f));
                NewItemIDRS(RoR2Content.Items.AttackSpeedOnCrit, "DisplayWolfPelt", "head", new Vector3(-0.02f, 0.2329f, 0.0326f), new Vector3(342.6654f, 0.0368f, 2.2534f), new Vector3(0.6408f, 0.6408f, 0.6125f));
                NewItemIDRS(RoR2Content.Items.SprintOutOfCombat, "DisplayWhip", "chest", new Vector3(0.2323f, 0.2437f, -0.058f), new Vector3(354.2937f, 179.7062f, 1.7849f), new Vector3(0.4381f, 0.4381f, 0.4381f));
                NewItemIDRS(RoR2Content.Items.Phasing, "DisplayStealthkit", "calfR", new Vector3(-0.0139f, 0.3681f, -0.0646f), new Vector3(65.4972f, 11.5211f, 8.2527f), new Vector3(0.1833f, 0.1833f, 0.1833f));
                NewItemIDRS(RoR2Content.Items.HealOnCrit, "DisplayScythe", "chest", new Vector3(-0.0419f, 0.2871f, -0.2446f), new Vector3(303.1429f, 72.2834f, 294.2945f), new Vector3(0.2518f, 0.2518f, 0.2518f));
                NewItemIDRS(RoR2Content.Items.EquipmentMagazine, "DisplayBattery", "chest", new Vector3(0.1656f, 0.3871f, -0.2404f), new Vector3(25.9047f, 349.6753f, 355.0652f), new Vector3(0.2361f, 0.2361f, 0.0978f));
                NewItemIDRS(RoR2Content.Items.Infusion, "DisplayInfusion", "pelvis", new Vector3(0.0468f, -0.0527f, -0.2233f), new Vector3(347.4475f, 347.6975f, 183.2464f), new Vector3(0.3352f, 0.3352f, 0.3352f));
                NewItemIDRS(RoR2Content.Items.Bandolier, "DisplayBandolier", "chest", new Vector3(0.0333f, 0.1719f, -0.0092f), new Vector3(39.6447f, 97.7148f, 85.623f), new Vector3(0.7167f, 0.7167f, 0.7167f));
                NewItemIDRS(RoR2Content.Items.WarCryOnMultiKill, "DisplayPauldron", "chest", new Vector3(0.1989f, 0.4004f, -0.0234f), new Vector3(306.1517f, 287.6544f, 350.5502f), new Vector3(0.6335f, 0.6335f, 0.6335f));
                NewItemIDRS(RoR2Content.Items.SprintArmor, "DisplayBuckler", "chest", new Vector3(-0.0064f, 0.2679f, -0.1755f), new Vector3(345.7286f, 178.2051f, 181.3259f), new Vector3(0.2248f, 0.2248f, 0.2248f));
                NewItemIDRS(RoR2Content.Items.IceRing, "DisplayIceRing", "handR", new Vector3(0.0095f, 0.1349f, 0.0202f), new Vector3(296.4983f, 180.399f, 156.1703f), new Vector3(0.2203f, 0.2203f, 0.2203f));
                NewItemIDRS(RoR2Content.Items.FireRing, "DisplayFireRing", "handL", new Vector3(-0.0063f, 0.0649f, 0.0022f), new Vector3(278.4086f, 57.3656f, 322.5022f), new Vector3(0.157f, 0.157f, 0.157f));
                NewItemIDRS(RoR2Content.Items.SlowOnHit, "DisplayBauble", "MuzzleMagnum", new Vector3(0.0076f, 0.0476f, 0.0555f), new Vector3(355.4733f, 70.4876f, 142.8936f), new Vector3(0.3772f, 0.3772f, 0.3772f));
                NewItemIDRS(RoR2Content.Items.JumpBoost, "DisplayWaxBird", "head", new Vector3(-0.1686f, -0.1205f, 0.1512f), new Vector3(320.464f, 1.0817f, 0.3227f), new Vector3(0.6655f, 0.6655f, 0.6655f));
                NewItemIDRS(RoR2Content.Items.ExecuteLowHealthElite, "DisplayGuillotine", "head", new Vector3(0.1233f, 0.2717f, -0.0818f), new Vector3(44.9302f, 183.6244f, 258.0809f), new Vector3(0.0493f, 0.0493f, 0.0493f));
                NewItemIDRS(RoR2Content.Items.EnergizedOnEquipmentUse, "DisplayWarHorn", "pelvis", new Vector3(-0.0026f, 0.0501f, 0.2011f), new Vector3(1f, 1f, 1f), new Vector3(0.3467f, 0.3467f, 0.3467f));
                NewItemIDRS(RoR2Content.Items.TPHealingNova, "DisplayGlowFlower", "head", new Vector3(0.0827f, 0.3607f, -0.0595f), new Vector3(326.0936f, 61.6888f, 331.2949f), new Vector3(0.1348f, 0.1348f, 0.1348f));
                NewItemIDRS(RoR2Content.Items.Thorns, "DisplayRazorwireLeft", "upper_armL", new Vector3(-0.0464f, 0.109f, -0.0004f), new Vector3(273.8343f, 187.4188f, 155.5713f), new Vector3(0.4963f, 0.4963f, 0.4963f));
                NewItemIDRS(RoR2Content.Items.BonusGoldPackOnKill, "DisplayTome", "pelvis", new Vector3(0.1313f, -0.0058f, 0.1801f), new Vector3(0.2934f, 25.7256f, 176.9417f), new Vector3(0.0481f, 0.0481f, 0.0481f));
                NewItemIDRS(RoR2Content.Items.Squid, "DisplaySquidTurret", "head", new Vector3(0.0003f, 0.1914f, -0.0471f), new Vector3(78.6961f, 358.106f, 1.6247f), new Vector3(0.0709f, 0.1229f, 0.0645f));
                NewItemIDRS(RoR2Content.Items.DeathMark, "DisplayDeathMark", "handL", new Vector3(-0.004f, 0.0909f, -0.0475f), new Vector3(57.0611f, 219.1816f, 227.1131f), new Vector3(0.0288f, 0.0288f, 0.0288f));
                NewItemIDRS(RoR2Content.Items.Behemoth, "DisplayBehemoth", "MuzzleMagnum", new Vector3(0.1966f, -0.2355f, 0.0619f), new Vector3(341.1956f, 77.4745f, 179.6597f), new Vector3(0.057f, 0.057f, 0.057f));
                // A uniform scale of -1 keeps the prefab's own size but mirrors it through its
                // origin.
                NewItemIDRS(RoR2Content.Items.Dagger, "DisplayDagger", "chest", new Vector3(-0.194f, 0.324f, -0.1851f), new Vector3(74.6209f, 187.4766f, 156.9357f), new Vector3(-1f, -1f, -1f));
                NewItemIDRS(RoR2Content.Items.Icicle, "DisplayFrostRelic", "chest", new Vector3(-0.0126f, 0.3967f, -0.469f), new Vector3(90f, 358.5309f, 0f), new Vector3(1f, 1f, 1f));
                NewItemIDRS(RoR2Content.Items.GhostOnKill, "DisplayMask", "pelvis", new Vector3(0.046f, -0.1515f, -0.1159f), new Vector3(7.8452f, 160.5723f, 162.4233f), new Vector3(0.3901f, 0.3901f, 0.3901f));
                NewItemIDRS(RoR2Content.Items.FallBoots, "DisplayGravBoots", "head", new Vector3(0.0002f, 0.0087f, 0.0251f), new Vector3(1f, 1f, 1f), new Vector3(0.202f, 0.202f, 0.202f));
                NewItemIDRS(RoR2Content.Items.NovaOnHeal, "DisplayDevilHorns", "head", new Vector3(-0.0487f, 0.31f, -0.0646f), new Vector3(292.3098f, 69.6756f, 147.9989f), new Vector3(0.5575f, 0.4554f, 0.4779f));
                NewItemIDRS(RoR2Content.Items.ShockNearby, "DisplayTeslaCoil", "upper_armL", new Vector3(0.0721f, 0.0019f, -0.0275f), new Vector3(10.032f, 357.1811f, 236.0394f), new Vector3(0.3656f, 0.3656f, 0.3656f));
                NewItemIDRS(RoR2Content.Items.Clover, "DisplayClover", "handR", new Vector3(0.0088f, 0.0684f, 0.0234f), new Vector3(66.5669f, 44.7846f, 50.8304f), new Vector3(0.3153f, 0.3153f, 0.3153f));
                NewItemIDRS(RoR2Content.Items.BounceNearby, "DisplayHook", "chest", new Vector3(-0.1612f, 0.3632f, -0.2229f), new Vector3(55.3543f, 161.1134f, 248.0271f), new Vector3(0.5648f, 0.2873f, 0.2873f));
                NewItemIDRS(RoR2Content.Items.AlienHead, "DisplayAlienHead", "pelvis", new Vector3(0.2632f, 0.1267f, -0.2267f), new Vector3(71.9034f, 126.1949f, 154.8937f), new Vector3(1f, 1f, 1f));
                // "base" is used as the attach point here, with offsets close to one unit, much
                // farther out than the small offsets used on limbs and head.
                NewItemIDRS(RoR2Content.Items.Talisman, "DisplayTalisman", "base", new Vector3(0.9127f, 0.4493f, -0.9652f), new Vector3(270f, 0f, 0f), new Vector3(1f, 1f, 1f));
                NewItemIDRS(RoR2Content.Items.ExtraLife, "DisplayHippo", "head", new Vector3(0.0868f, 0.3334f, -0.027f), new Vector3(295.3262f, 53.0338f, 329.6327f), new Vector3(0.0835f, 0.0835f, 0.1035f));
                NewItemIDRS(RoR2Content.Items.UtilitySkillMagazine, "DisplayAfterburnerShoulderRing", "chest", new Vector3(0.012f, 0.2276f, 0.0332f), new Vector3(61.8179f, 178.9089f, 175.5194f), new Vector3(0.5979f, 0.9747f, 0.5979f));
                NewItemIDRS(RoR2Content.Items.HeadHunter, "DisplaySkullCrown", "head", new Vector3(-0.0039f, -0.0196f, 0.0184f), new Vector3(359.2328f, 84.3393f, 348.9311f), new Vector3(0.3484f, 0.1229f, 0.1229f));
                NewItemIDRS(RoR2Content.Items.KillEliteFrenzy, "DisplayBrainstalk", "head", new Vector3(-0.004f, 0.293f, -0.0886f), new Vector3(320.2896f, 1.0835f, 0.3189f), new Vector3(0.19f, 0.19f, 0.19f));
                NewItemIDRS(RoR2Content.Items.IncreaseHealing, "DisplayAntler", "head", new Vector3(0.0454f, 0.2929f, -0.1045f), new Vector3(6.2687f, 96.8542f, 323.2356f), new Vector3(0.3188f, 0.3188f, 0.3188f));
                NewItemIDRS(RoR2Content.Items.BarrierOnOverHeal, "DisplayAegis", "lower_armL", new Vector3(-0.0044f, 0.3726f, -0.0022f), new Vector3(278.7088f, 336.1185f, 218.3511f), new Vector3(0.2737f, 0.2737f, 0.2737f));
                NewItemIDRS(RoR2Content.Items.ArmorReductionOnHit, "DisplayWarhammer", "pelvis", new Vector3(-0.2356f, -0.1176f, 0.0072f), new Vector3(27.383f, 200.1326f, 78.7062f), new Vector3(0.1025f, 0.1025f, 0.1025f));
                // This entry parents to a child named "Magnum", which is different from the
                // "MuzzleMagnum" child used by other entries.
                NewItemIDRS(RoR2Content.Items.LaserTurbine, "DisplayLaserTurbine", "Magnum", new Vector3(0.0029f, 0.0434f, 0.0303f), new Vector3(86.6418f, 98.199f, 277.6614f), new Vector3(0.1369f, 0.1369f, 0.1369f));
                NewItemIDRS(RoR2Content.Items.Plant, "DisplayInterstellarDeskPlant", "head", new Vector3(0.0004f, 0.312f, -0.1018f), new Vector3(316.489f, 179.1085f, 181.3141f), new Vector3(0.115f, 0.115f, 0.115f));
                // This display prefab comes straight from WickedRing instead of the cache, so no
                // vanilla body has to supply it. WickedRing's item def and prefab must already be
                // set when SetIDRS runs; otherwise this group is added with a null key asset or a
                // null prefab.
                NewCustomItemIDRS(WickedRing.WickedRingItemDef, WickedRing.ringDisplayPrefab, "handL", new Vector3(-0.0026f, 0.135f, 0.0165f), new Vector3(270f, 180f, 0f), new Vector3(-0.005f, -0.005f, -0.005f));
                NewItemIDRS(RoR2Content.Items.Knurl, "DisplayKnurl", "head", new Vector3(-0.0844f, 0.2294f, 0.026f), new Vector3(1.9733f, 148.9236f, 328.9646f), new Vector3(0.0365f, 0.0365f, 0.0365f));
                NewItemIDRS(RoR2Content.Items.BeetleGland, "DisplayBeetleGland", "handL", new Vector3(0.0031f, 0.0659f, -0.051f), new Vector3(5.6253f, 51.2236f, 11.9255f), new Vector3(0.0764f, 0.0764f, 0.0764f));
                NewItemIDRS(RoR2Content.Items.TitanGoldDuringTP, "DisplayGoldHeart", "calfR", new Vector3(0.0064f, 0.077f, 0.1473f), new Vector3(346.9973f, 57.4921f, 264.2779f), new Vector3(0.1129f, 0.1129f, 0.1129f));
                NewItemIDRS(RoR2Content.Items.SprintWisp, "DisplayBrokenMask", "thighL", new Vector3(0.0051f, 0.3673f, 0.0935f), new Vector3(351.8723f, 0.2959f, 0.8376f), new Vector3(0.1692f, 0.1692f, 0.1647f));
                NewItemIDRS(RoR2Content.Items.Pearl, "DisplayPearl", "pelvis", new Vector3(0.0015f, -0.3694f, -0.0022f), new Vector3(47.3217f, 269.9741f, 271.0676f), new Vector3(0.1914f, 0.1914f, 0.1914f));
                // Uses the same child and position as the previous entry but with a negated scale,
                // so this prefab appears mirrored at the spot the other pearl occupies.
                NewItemIDRS(RoR2Content.Items.ShinyPearl, "DisplayShinyPearl", "pelvis", new Vector3(0.0015f, -0.3694f, -0.0022f), new Vector3(43.4049f, 122.3666f, 90.9642f), new Vector3(-0.1934f, -0.1934f, -0.1934f));
                NewItemIDRS(RoR2Content.Items.NovaOnLowHealth, "DisplayJellyGuts", "head", new Vector3(-0.0063f, -0.0072f, -0.1299f), new Vector3(324.227f, 1.0477f, 0.4012f), new Vector3(0.0866f, 0.0623f, 0.0727f));
                NewItemIDRS(RoR2Content.Items.FireballsOnHit, "DisplayFireballsOnHit", "head", new Vector3(-0.114f, 0.1149f, 0.1269f), new Vector3(346.7499f, 329.9808f, 100.2824f), new Vector3(0.0498f, 0.0498f, 0.0498f));
                NewItemIDRS(RoR2Content.Items.BleedOnHitAndExplode, "DisplayBleedOnHitAndExplode", "head", new Vector3(0.1126f, 0.0855f, 0.1196f), new Vector3(81.5788f, 261.691f, 226.2818f), new Vector3(0.0249f, 0.0249f, 0.0249f));
                NewItemIDRS(RoR2Content.Items.SiphonOnLowHealth, "DisplaySiphonOnLowHealth", "pelvis", new Vector3(0.1249f, 0.0364f, 0.1403f), new Vector3(10.8268f, 206.9514f, 164.1801f), new Vector3(0.093f, 0.093f, 0.093f));
                NewItemIDRS(RoR2Content.Items.LightningStrikeOnHit, "DisplayChargedPerforator", "head", new Vector3(0.088f, 0.1089f, 0.1126f), new Vector3(3.7284f, 112.8537f, 257.9116f), new Vector3(0.7566f, 0.7566f, 0.7566f));
                NewItemIDRS(RoR2Content.Items.ParentEgg, "DisplayParentEgg", "head", new Vector3(0.0161f, 0.387f, 0.0537f), new Vector3(320.4207f, 359.7897f, 0.1606f), new Vector3(0.0577f, 0.0577f, 0.0577f));
                NewItemIDRS(RoR2Content.Items.LunarDagger, "DisplayLunarDagger", "handL", new Vector3(0.0312f, 0.0342f, -0.1148f), new Vector3(9.3936f, 167.4427f, 2.6218f), new Vector3(0.5765f, 0.5765f, 0.5765f));
                NewItemIDRS(RoR2Content.Items.GoldOnHit, "DisplayBoneCrown", "head", new Vector3(0.0009f, 0.1911f, -0.0261f), new Vector3(315.0926f, 1.1466f, 0.1966f), new Vector3(1.1039f, 1.0904f, 1.0904f));
                // ShieldOnly is added twice, here and on the next line. Each call appends its own
                // group, so the array holds two separate groups for this item, each with a single
                // rule.
                NewItemIDRS(RoR2Content.Items.ShieldOnly, "DisplayShieldBug", "head", new Vector3(-0.0411f, 0.3897f, -0.0521f), new Vector3(41.0546f, 232.6941f, 358.6545f), new Vector3(0.1696f, 0.1696f, 0.1696f));
                // Differs from the previous rule in position and angles, and its scale is the
                // negation of that rule's, so this copy is the mirror image.
                NewItemIDRS(RoR2Content.Items.ShieldOnly, "DisplayShieldBug", "head", new Vector3(0.0335f, 0.3899f, -0.0522f), new Vector3(316.7762f, 302.0434f, 186.9701f), new Vector3(-0.1696f, -0.1696f, -0.1696f));
                NewItemIDRS(RoR2Content.Items.RepeatHeal, "DisplayCorpseFlower", "chest", new Vector3(-0.0965f, 0.2397f, 0.1667f), new Vector3(83.67f, 335.3274f, 350.3906f), new Vector3(0.1682f, 0.1682f, 0.1682f));
                NewItemIDRS(RoR2Content.Items.AutoCastEquipment, "DisplayFossil", "pelvis", new Vector3(-0.1004f, -0.0255f, 0.2317f), new Vector3(0.4625f, 254.0352f, 346.3007f), new Vector3(0.4075f, 0.4075f, 0.4075f));
                NewItemIDRS(RoR2Content.Items.LunarUtilityReplacement, "DisplayBirdFoot", "head", new Vector3(-0.039f, 0.0757f, -0.1831f), new Vector3(358.5375f, 279.4012f, 43.1918f), new Vector3(0.5342f, 0.4535f, 0.4535f));
                NewItemIDRS(RoR2Content.Items.LunarPrimaryReplacement, "DisplayBirdEye", "head", new Vector3(-0.0009f, 0.2198f, 0.0916f), new Vector3(287.3476f, 177.851f, 182.8736f), new Vector3(0.1941f, 0.1941f, 0.1941f));
                NewItemIDRS(RoR2Content.Items.LunarTrinket, "DisplayBeads", "handR", new Vector3(0.0217f, -0.0288f, -0.0142f), new Vector3(341.6771f, 192.3135f, 95.8356f), new Vector3(0.7957f, 0.7957f, 0.7957f));
                NewItemIDRS(RoR2Content.Items.MonstersOnShrineUse, "DisplayMonstersOnShrineUse", "chest", new Vector3(-0.08f, 0.4459f, -0.1897f), new Vector3(40.8104f, 261.4948f, 336.8729f), new Vector3(0.2606f, 0.2606f, 0.2606f));
                NewItemIDRS(RoR2Content.Items.RandomDamageZone, "DisplayRandomDamageZone", "chest", new Vector3(-0.0135f, 0.2798f, -0.2851f), new Vector3(353.5078f, 1.0087f, 0.8194f), new Vector3(0.1137f, 0.1137f, 0.1137f));
                NewItemIDRS(RoR2Content.Items.LunarSecondaryReplacement, "DisplayBirdClaw", "lower_armR", new Vector3(-0.0171f, 0.1479f, -0.0428f), new Vector3(346.4784f, 171.501f, 242.2916f), new Vector3(0.5583f, 0.3918f, 0.504f));
                #endregion
                #region Equips
                // Equipment goes through NewEquipIDRS, which keys the group on an EquipmentDef
                // instead of an ItemDef. Both helpers draw on the same prefab cache.
                NewEquipIDRS(RoR2Content.Equipment.CommandMissile, "DisplayMissileRack", "chest", new Vector3(-0.0278f, 0.1568f, -0.239f), new Vector3(87.0621f, 0f, 178.2322f), new Vector3(0.6288f, 0.6288f, 0.6288f));
                NewEquipIDRS(RoR2Content.Equipment.Fruit, "DisplayFruit", "chest", new Vector3(0.0184f, 0.2726f, 0.0542f), new Vector3(38.5884f, 267.749f, 55.1067f), new Vector3(0.1933f, 0.1933f, 0.1933f));
                NewEquipIDRS(RoR2Content.Equipment.Meteor, "DisplayMeteor", "base", new Vector3(-0.6739f, 0.7211f, -1.0416f), new Vector3(1f, 1f, 1f), new Vector3(1f, 1f, 1f));
                // AffixRed is added twice, here and on the next line. This produces two groups
                // with the same key asset, and the second one's scale is the negation of the
                // first.
                NewEquipIDRS(RoR2Content.Equipment.AffixRed, "DisplayEliteHorn", "head", new Vector3(0.0204f, 0.3145f, -0.042f), new Vector3(84.0373f, 324.0368f, 280.6566f), new Vector3(0.074f, 0.0563f, 0.1002f));
                NewEquipIDRS(RoR2Content.Equipment.AffixRed, "DisplayEliteHorn", "head", new Vector3(-0.0121f, 0.3113f, -0.0541f), new Vector3(277.6098f, 211.2792f, 105.6108f), new Vector3(-0.074f, -0.0563f, -0.1002f));
                NewEquipIDRS(RoR2Content.Equipment.AffixBlue, "DisplayEliteRhinoHorn", "head", new Vector3(-0.0009f, 0.251f, -0.0432f), new Vector3(289.4036f, 2.1598f, 358.9171f), new Vector3(0.285f, 0.285f, 0.285f));
                // This entry and the next share the child and the angles, but they differ in
                // position and scale.
                NewEquipIDRS(RoR2Content.Equipment.AffixWhite, "DisplayEliteIceCrown", "MuzzleMagnum", new Vector3(0.0526f, -0.2219f, 0.0275f), new Vector3(289.4761f, 259.2191f, 208.8345f), new Vector3(0.0126f, 0.0136f, 0.0579f));
                NewEquipIDRS(RoR2Content.Equipment.AffixPoison, "DisplayEliteUrchinCrown", "MuzzleMagnum", new Vector3(0.0084f, -0.0292f, -0.0009f), new Vector3(289.4761f, 259.2191f, 208.8345f), new Vector3(0.0208f, 0.0225f, 0.0817f));
                NewEquipIDRS(RoR2Content.Equipment.Blackhole, "DisplayGravCube", "base", new Vector3(-0.8135f, -0.0334f, -0.9624f), new Vector3(1f, 1f, 1f), new Vector3(1.3706f, 1.3706f, 1.3706f));
                NewEquipIDRS(RoR2Content.Equipment.CritOnUse, "DisplayNeuralImplant", "head", new Vector3(0.011f, 0.277f, 0.2513f), new Vector3(337.034f, 0.9819f, 0.6307f), new Vector3(0.2523f, 0.2523f, 0.2523f));
                NewEquipIDRS(RoR2Content.Equipment.DroneBackup, "DisplayRadio", "pelvis", new Vector3(-0.1516f, -0.0904f, -0.1864f), new Vector3(358.8635f, 217.3082f, 172.4966f), new Vector3(0.36f, 0.36f, 0.36f));
                NewEquipIDRS(RoR2Content.Equipment.BFG, "DisplayBFG", "chest", new Vector3(0.1936f, 0.3708f, -0.0852f), new Vector3(6.7749f, 13.6503f, 320.6385f), new Vector3(0.2446f, 0.2446f, 0.2446f));
                NewEquipIDRS(RoR2Content.Equipment.Jetpack, "DisplayBugWings", "chest", new Vector3(-0.0059f, 0.2339f, -0.1829f), new Vector3(348.5288f, 1.0278f, 0.6968f), new Vector3(0.1298f, 0.1298f, 0.1298f));
                NewEquipIDRS(RoR2Content.Equipment.Lightning, "DisplayLightningArmRight", "upper_armR", new Vector3(-0.0772f, 0.0232f, 0.2732f), new Vector3(1.3585f, 352.4321f, 165.398f), new Vector3(0.7517f, 0.7517f, 0.7517f));
                NewEquipIDRS(RoR2Content.Equipment.GoldGat, "DisplayGoldGat", "chest", new Vector3(0.2108f, 0.502f, -0.1499f), new Vector3(26.8435f, 106.9748f, 323.6808f), new Vector3(0.0814f, 0.0814f, 0.0814f));
                NewEquipIDRS(RoR2Content.Equipment.BurnNearby, "DisplayPotion", "thighL", new Vector3(0.1162f, 0.1138f, -0.0625f), new Vector3(359.4615f, 273.0565f, 157.016f), new Vector3(0.0532f, 0.0532f, 0.0532f));
                NewEquipIDRS(RoR2Content.Equipment.Scanner, "DisplayScanner", "chest", new Vector3(-0.1509f, 0.3197f, -0.0624f), new Vector3(314.4129f, 249.314f, 121.9179f), new Vector3(0.213f, 0.213f, 0.213f));
                NewEquipIDRS(RoR2Content.Equipment.CrippleWard, "DisplayEffigy", "head", new Vector3(0.0058f, 0.0667f, -0.2122f), new Vector3(7.0532f, 1.0291f, 1.0949f), new Vector3(0.4382f, 0.4382f, 0.4382f));
                NewEquipIDRS(RoR2Content.Equipment.Gateway, "DisplayVase", "chest", new Vector3(0.1532f, 0.363f, -0.191f), new Vector3(288.0714f, 359.48f, 351.7923f), new Vector3(0.1699f, 0.3722f, 0.1746f));
                NewEquipIDRS(RoR2Content.Equipment.Tonic, "DisplayTonic", "pelvis", new Vector3(0.2297f, 0.0072f, -0.067f), new Vector3(351.2227f, 329.8194f, 168.4083f), new Vector3(0.1493f, 0.1493f, 0.1493f));
                NewEquipIDRS(RoR2Content.Equipment.QuestVolatileBattery, "DisplayBatteryArray", "chest", new Vector3(0.1877f, 0.4136f, -0.289f), new Vector3(28.3027f, 338.679f, 0.3686f), new Vector3(0.2427f, 0.2427f, 0.2427f));
                NewEquipIDRS(RoR2Content.Equipment.Cleanse, "DisplayWaterPack", "chest", new Vector3(-0.0068f, 0.039f, -0.2498f), new Vector3(1.3606f, 181.8454f, 358.614f), new Vector3(0.1439f, 0.1439f, 0.1439f));
                NewEquipIDRS(RoR2Content.Equipment.FireBallDash, "DisplayEgg", "pelvis", new Vector3(0.1283f, -0.1052f, -0.0786f), new Vector3(56.0658f, 235.5132f, 224.1021f), new Vector3(0.1247f, 0.1247f, 0.1247f));
                NewEquipIDRS(RoR2Content.Equipment.AffixHaunted, "DisplayEliteStealthCrown", "head", new Vector3(-0.003f, 0.2511f, -0.0821f), new Vector3(52.4083f, 358.7381f, 178.1452f), new Vector3(0.0406f, 0.0406f, 0.0406f));
                NewEquipIDRS(RoR2Content.Equipment.GainArmor, "DisplayElephantFigure", "head", new Vector3(-0.1374f, 0.2273f, -0.1226f), new Vector3(307.3149f, 348.1147f, 3.9345f), new Vector3(0.4068f, 0.4068f, 0.4068f));
                NewEquipIDRS(RoR2Content.Equipment.Recycle, "DisplayRecycler", "pelvis", new Vector3(-0.0058f, -0.0146f, 0.3116f), new Vector3(355.6963f, 90.3662f, 154.9716f), new Vector3(0.1098f, 0.1098f, 0.1098f));
                NewEquipIDRS(RoR2Content.Equipment.LifestealOnHit, "DisplayLifestealOnHit", "head", new Vector3(0.1006f, 0.1987f, 0.1008f), new Vector3(343.3297f, 221.1729f, 218.7002f), new Vector3(0.0366f, 0.0366f, 0.0366f));
                NewEquipIDRS(RoR2Content.Equipment.TeamWarCry, "DisplayTeamWarCry", "pelvis", new Vector3(-0.0073f, -0.0359f, -0.2332f), new Vector3(358.8216f, 176.5682f, 178.0372f), new Vector3(0.0369f, 0.0369f, 0.0369f));
                // The negative uniform scale mirrors this display, as on the other negatively
                // scaled entries above.
                NewEquipIDRS(RoR2Content.Equipment.DeathProjectile, "DisplayDeathProjectile", "chest", new Vector3(-0.2451f, 0.2395f, -0.245f), new Vector3(8.4598f, 29.605f, 185.4835f), new Vector3(-0.0736f, -0.0736f, -0.0736f));
                #endregion
            }
            // Assign the fully defined rules
            itemDisplayRuleSet.keyAssetRuleGroups = itemDisplayRules.ToArray();
            // Assign the runtime values
            itemDisplayRuleSet.GenerateRuntimeValues();
        }

        /// <summary>
        /// Works like NewItemIDRS but receives the prefab object itself instead of a name to look
        /// up. It is for a display prefab that none of the scanned bodies provides.
        /// </summary>
        private static void NewCustomItemIDRS(ItemDef itemDef, GameObject itemPrefab, string childName, Vector3 localPos, Vector3 localAngles, Vector3 localScale) {
            // Populate the new item's IDR
            itemDisplayRules.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup {
                keyAsset = itemDef,
                displayRuleGroup = new DisplayRuleGroup {
                    rules = new[] {
                                new ItemDisplayRule
                        {
                            // ParentedPrefab attaches followerPrefab to the model child named
                            // childName using the given local transform. limbMask None leaves
                            // every limb visible.
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = itemPrefab,
                            childName = childName,
                            localPos = localPos,
                            localAngles = localAngles,
                            localScale = localScale,
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Wraps one rule in one group and appends it to itemDisplayRules. The prefab is resolved
        /// by LoadDisplay at the moment of this call, so the cache must already be filled. If
        /// SetIDRS has not allocated the list yet, the Add call throws. To give an item more than
        /// one rule, the callers invoke this again, which creates a further group instead of
        /// extending this one.
        /// </summary>
        private static void NewItemIDRS(ItemDef itemDef, string itemName, string childName, Vector3 localPos, Vector3 localAngles, Vector3 localScale) {
            // Populate the new item's IDR
            itemDisplayRules.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup {
                keyAsset = itemDef,
                displayRuleGroup = new DisplayRuleGroup {
                    rules = new[] {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = LoadDisplay(itemName),
                            childName = childName,
                            localPos = localPos,
                            localAngles = localAngles,
                            localScale = localScale,
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The equipment twin of NewItemIDRS; only the type of the key asset differs. A change to
        /// the rule layout has to be made in NewCustomItemIDRS, NewItemIDRS and NewEquipIDRS alike
        /// to keep them consistent.
        /// </summary>
        private static void NewEquipIDRS(EquipmentDef equipDef, string equipName, string childName, Vector3 localPos, Vector3 localAngles, Vector3 localScale) {
            // Populate the new equip's IDR
            itemDisplayRules.Add(new ItemDisplayRuleSet.KeyAssetRuleGroup {
                keyAsset = equipDef,
                displayRuleGroup = new DisplayRuleGroup {
                    rules = new[] {
                        new ItemDisplayRule
                        {
                            ruleType = ItemDisplayRuleType.ParentedPrefab,
                            followerPrefab = LoadDisplay(equipName),
                            childName = childName,
                            localPos = localPos,
                            localAngles = localAngles,
                            localScale = localScale,
                            limbMask = LimbFlags.None
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Returns the cached prefab for name regardless of case. It returns null when the name was
        /// never cached or when the cached object has since been destroyed, because Unity's bool
        /// test is false for a destroyed object. name must not be null, since ToLower is called on
        /// it. For example, "DisplayBear" is looked up as "displaybear". The method is internal, so
        /// other classes in the assembly can fetch cached prefabs too.
        /// </summary>
        internal static GameObject LoadDisplay(string name) {
            // Handle if no item found
            if (itemDisplayPrefabs.ContainsKey(name.ToLower()))
                if(itemDisplayPrefabs[name.ToLower()])
                    return itemDisplayPrefabs[name.ToLower()];

            // NewItemIDRS and NewEquipIDRS pass this null on as the follower prefab without
            // checking it.
            return null;
        }
    }
}
