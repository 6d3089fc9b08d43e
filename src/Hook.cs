/*
 * Hooks into game events to change stats, react to kills, damage, buffs and interactions, and edit
 * each stage as it loads. Hooks() subscribes every handler once, and from then on the game drives
 * all calls. StageSetup places shrines, glyphs, totems, pickups and named spawn-point objects per
 * scene, and WickedInteraction and ShrineSetup react when players later use those objects. Two
 * static values are shared: colorSet is cleared at each stage start and makes Stage_FixedUpdate
 * reapply color grading while it stays false, and glyphInteractionCount decides what the glyph
 * branch does. Networked objects are spawned only when NetworkServer.active is true, while edits
 * to existing scene objects run on every peer.
 */
using System;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;
using RoR2Stage = On.RoR2.Stage;
using RoR2CharacterBody = On.RoR2.CharacterBody;
using UnityEngine.AddressableAssets;
using RoR2.Navigation;
using RoR2.ContentManagement;
using RoR2.UI.MainMenu;
using R2API;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using RoR2BarrelInteraction = On.RoR2.BarrelInteraction;
using RoR2PurchaseInteraction = On.RoR2.PurchaseInteraction;
using static RoR2.Chat;

namespace Gunslinger
{
    /// <summary>
    /// Every member is static, so all handlers share one copy of colorSet and glyphInteractionCount
    /// for the whole process.
    /// </summary>
    internal class Hook
    {
        /// <summary>
        /// StageSetup resets this to false at every stage start. While it stays false,
        /// Stage_FixedUpdate calls ColorFilters.SetColorGrading on each fixed tick. Nothing in this
        /// class sets it to true.
        /// </summary>
        internal static bool colorSet = false;
        #region hooks
        /// <summary>
        /// Attaches every handler with +=. Calling this a second time would attach each handler
        /// twice, so, for example, the stat handler would add its armor and multiplier bonuses
        /// twice for every body. It should therefore run once during plugin start-up.
        /// </summary>
        internal static void Hooks()
        {
            // Raised on every stat recalculation of every body, so the handler must be cheap and
            // must not assume any particular body.
            RecalculateStatsAPI.GetStatCoefficients += RecalculateStatsAPI_GetStatCoefficients;
            // Runs once content packs are assigned, so item display setup happens only after game
            // content has loaded.
            ContentManager.onContentPacksAssigned += LateSetup;
            // The On.* detours below wrap the original methods. Each handler calls orig first, so
            // the game's own behaviour always runs before the extra logic.
            On.RoR2.HealthComponent.TakeDamage += CurseMarkSetup;
            RoR2CharacterBody.OnBuffFirstStackGained += OnCurseMarkGained;
            // A plain event rather than a detour: StageSetup receives the new Stage after it has
            // started and has no orig to call.
            Stage.onStageStartGlobal += StageSetup;
            RoR2Stage.FixedUpdate += Stage_FixedUpdate;
            GlobalEventManager.onCharacterDeathGlobal += ItemEffectSetup;
            RoR2PurchaseInteraction.OnInteractionBegin += ShrineSetup;
            RoR2BarrelInteraction.OnInteractionBegin += WickedInteraction;
            On.RoR2.UI.MainMenu.BaseMainMenuScreen.OnEnter += BaseMainMenuScreen_OnEnter;
        }

        /// <summary>
        /// Adds to the shared coefficient bag that R2API sums across all handlers before the game
        /// computes final stats. Flat "Add" fields add raw points, and "MultAdd" fields add a
        /// fraction of the base value. A base health of 100 with healthMultAdd raised by 0.25, and
        /// no other bonus, ends up at 125. The method only adds to args and never reads the final
        /// stats.
        /// </summary>
        private static void RecalculateStatsAPI_GetStatCoefficients(CharacterBody sender, RecalculateStatsAPI.StatHookEventArgs args)
        {
            // Accursed bodies are renamed. The equality test makes the rename happen only on the
            // first recalculation that sees the buff, and later calls skip it. The object name and
            // baseNameToken both become the same literal string.
            if (sender.HasBuff(Prefabs.accursed))
            {
                if (!sender.name.Equals("Dark Spirit"))
                {
                    sender.name = "Dark Spirit";
                    sender.baseNameToken = "Dark Spirit";
                }
                // The accursed bonuses are fixed amounts: +10 armor and +0.25 on each listed
                // multiplier. They do not depend on how many stacks of the buff the body holds,
                // unlike the wraitharmor bonus below.
                args.armorAdd += 10;
                args.attackSpeedMultAdd += 0.25f;
                args.cooldownMultAdd += 0.25f;
                args.critDamageMultAdd += 0.25f;
                args.damageMultAdd += 0.25f;
                args.healthMultAdd += 0.25f;
                args.moveSpeedMultAdd += 0.25f;
                args.regenMultAdd += 0.25f;
                args.shieldMultAdd += 0.25f;
            }

            // Bodies without an inventory skip all ring logic, including the server-side behaviour
            // attachment.
            if (sender.inventory)
            {
                // The crit bonus is a flat 6 once any ring is held, so three rings still give +6
                // crit chance, not +18.
                float wickedRing = sender.inventory.GetItemCount(WickedRing.WickedRingItemDef);
                if (wickedRing > 0)
                {
                    args.critAdd += 6f;
                }

                // Each recalculation that finds at least one fake ring calls AddHelfireDuration
                // with 999 seconds, broadcasts the fool message naming the body, and removes one
                // stack. A body holding two stacks keeps repeating this on later recalculations
                // until none remain.
                float fakeWickedRing = sender.inventory.GetItemCount(WickedRing.FakeWickedRingItemDef);
                if (fakeWickedRing > 0)
                {
                    sender.AddHelfireDuration(999f);
                    SubjectFormatChatMessage message = new SubjectFormatChatMessage();
                    message.subjectAsCharacterBody = sender;
                    message.baseToken = "FAKE_WICKED_SHRINE_FOOL_MESSAGE";
                    Chat.SendBroadcastChat(message);
                    sender.inventory.RemoveItem(WickedRing.FakeWickedRingItemDef, 1);
                }

                // Attaching the item behaviour happens only on the server. The GetComponent test
                // makes AddItemBehavior run only while no WickedRingBehaviour exists, so the ring
                // count is passed only at that point. A later change in count is not pushed from
                // here while a behaviour is already present.
                if (NetworkServer.active)
                {
                    WickedRingBehaviour ringBehaviour = sender.gameObject.GetComponent<WickedRingBehaviour>();
                    if (!ringBehaviour)
                    {
                        sender.AddItemBehavior<WickedRingBehaviour>(sender.inventory.GetItemCount(WickedRing.WickedRingItemDef));
                    }
                }
                
            }

            // Armor scales with stack count at 5 per stack, so 3 stacks of wraitharmor give +15
            // armor.
            if (sender.HasBuff(Prefabs.wraitharmor))
            {
                args.armorAdd += 5 * sender.GetBuffCount(Prefabs.wraitharmor);
            }

            // Frenzy adds 1.5 to the move-speed multiplier, which is +150% of base speed, however
            // many stacks are held.
            if (sender.HasBuff(Prefabs.frenzy))
            {
                args.moveSpeedMultAdd += 1.5f;
            }
        }

        /// <summary>
        /// Runs the original stage tick first, then reapplies color grading on every fixed update
        /// for as long as colorSet is false. The cost therefore repeats each tick until the flag
        /// changes.
        /// </summary>
        private static void Stage_FixedUpdate(RoR2Stage.orig_FixedUpdate orig, Stage self)
        {
            orig(self);
            if (!colorSet)
            {
                ColorFilters.SetColorGrading();
            }
        }

        /// <summary>
        /// The menu grading is applied after the original OnEnter, so it is set after the menu
        /// screen's own entry logic has run.
        /// </summary>
        private static void BaseMainMenuScreen_OnEnter(On.RoR2.UI.MainMenu.BaseMainMenuScreen.orig_OnEnter orig, BaseMainMenuScreen self, MainMenuController mainMenuController)
        {
            orig(self, mainMenuController);
            ColorFilters.SetMainMenuColorGrading();
        }

        /// <summary>
        /// Read, and never changed here, by the glyph branch of WickedInteraction. Values 0 to 3
        /// produce the remaining-uses message, exactly 4 activates the shrine, and any other value
        /// does nothing.
        /// </summary>
        internal static int glyphInteractionCount { get; set; }

        /// <summary>
        /// Runs after the original barrel open and then dispatches on displayNameToken. The four
        /// token checks are separate ifs with distinct strings, so at most one branch acts for a
        /// given barrel. Barrels with any other token are left as the original code handled them.
        /// </summary>
        private static void WickedInteraction(RoR2BarrelInteraction.orig_OnInteractionBegin orig, BarrelInteraction self, Interactor interactor)
        {
            orig(self, interactor);

            // These are Unity object checks, so a destroyed barrel or interactor is treated as
            // absent and the whole handler does nothing.
            if (self && interactor)
            {
                #region totem open
                // Opening a totem scans every loaded Transform, including inactive ones, because
                // Resources.FindObjectsOfTypeAll also returns disabled objects. The HideFlags.None
                // test skips objects flagged as hidden. The scan runs even when the interactor has
                // no CharacterBody; only the chat message needs one.
                if (self.displayNameToken == "TOTEM_INTERACTABLE_NAME")
                {
                    CharacterBody body = interactor.gameObject.GetComponent<CharacterBody>();

                    Transform[] objs = Resources.FindObjectsOfTypeAll<Transform>();
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i].hideFlags == HideFlags.None)
                        {
                            string name = objs[i].name;
                            // ShrineBlock is switched off only if it is currently active, while
                            // ClosedSet is switched off unconditionally. Either way both end up
                            // inactive, and if several objects share a name each one is affected.
                            if (name == "ShrineBlock")
                            {
                                if (objs[i].gameObject.activeSelf)
                                {
                                    objs[i].gameObject.SetActive(false);
                                }
                            }
                            if (name == "ClosedSet")
                            {
                                objs[i].gameObject.SetActive(false);
                            }
                        }
                    }
                    // The use message is broadcast only for bodies that have a master, so a
                    // masterless interactor still opens the totem but is not announced.
                    if (body)
                    {
                        if (body.master)
                        {
                            SubjectFormatChatMessage message = new SubjectFormatChatMessage();
                            message.subjectAsCharacterBody = body;
                            message.baseToken = "TOTEM_INTERACTABLE_USE_MESSAGE";
                            Chat.SendBroadcastChat(message);
                        }
                    }
                }
                #endregion
                #region glyph open
                // The counter is read once into a local, so the branch below sees a single
                // consistent value for this interaction.
                if (self.displayNameToken == "GLYPH_INTERACTABLE_NAME")
                {
                    CharacterBody body = interactor.gameObject.GetComponent<CharacterBody>();
                    int glyphInteraction = glyphInteractionCount;

                    if (body)
                    {
                        if (body.master)
                        {
                            // For example, a count of 2 only broadcasts the remaining-uses
                            // message, and a count of 4 reveals the shrine and broadcasts the use
                            // message. Counts above 4 fall through both tests and do nothing.
                            if(glyphInteraction < 4)
                            {
                                SubjectFormatChatMessage message = new SubjectFormatChatMessage();
                                message.subjectAsCharacterBody = body;
                                message.baseToken = "GLYPH_INTERACTABLE_REMAINING_USE_MESSAGE";
                                Chat.SendBroadcastChat(message);
                            }
                            else if (glyphInteraction == 4)
                            {
                                // The skymeadow branch of StageSetup spawns its shrine with
                                // SetActive(false). This call looks up an inactive object named
                                // "WickedShrine(Clone)" and switches it on.
                                Utils.FindInActiveObjectByName("WickedShrine(Clone)").SetActive(true);
                                SubjectFormatChatMessage message = new SubjectFormatChatMessage();
                                message.subjectAsCharacterBody = body;
                                message.baseToken = "GLYPH_INTERACTABLE_USE_MESSAGE";
                                Chat.SendBroadcastChat(message);
                            }
                            
                        }
                    }
                }
                #endregion
                #region pink item use
                // The pink barrel costs one Chain Lightning stack. With at least one stack, a
                // single stack is removed and the barrel's PinkBehaviour, if any, gets gibenItem
                // set. With none, the barrel is set back to unopened so it can be used again, a
                // sound is posted on the barrel, and a refusal message is broadcast.
                if (self.displayNameToken == "PINK_INTERACTABLE_NAME")
                {
                    CharacterBody body = interactor.gameObject.GetComponent<CharacterBody>();

                    if (body)
                    {
                        if (body.master)
                        {
                            if (body.inventory)
                            {
                                ItemDef chainLightning = RoR2Content.Items.ChainLightning;
                                int chainLightningCount = body.inventory.GetItemCount(chainLightning);

                                if (chainLightningCount > 0)
                                {
                                    body.inventory.RemoveItem(chainLightning, 1);
                                    PinkBehaviour itemBehaviour = self.GetComponent<PinkBehaviour>();
                                    if (itemBehaviour)
                                    {
                                        itemBehaviour.gibenItem = true;
                                    }
                                }
                                else
                                {
                                    // Writing Networkopened goes through the networked field's
                                    // setter, so resetting it to false re-enables the barrel for
                                    // the next interaction.
                                    self.Networkopened = false;
                                    AkSoundEngine.PostEvent(Sounds.fuckyou, self.gameObject);
                                    SubjectFormatChatMessage message = new SubjectFormatChatMessage();
                                    message.subjectAsCharacterBody = body;
                                    message.baseToken = "PINK_INTERACTABLE_NO_USE_MESSAGE";
                                    Chat.SendBroadcastChat(message);
                                }

                            }

                        }
                    }
                }
                #endregion
                #region gameboy item use
                // This follows the same pattern as the pink barrel, but it costs one Equipment
                // Magazine and flags GameBehaviour. On failure it only reopens the barrel and
                // plays a sound, with no chat message.
                if (self.displayNameToken == "GAMEBOY_INTERACTABLE_NAME")
                {
                    CharacterBody body = interactor.gameObject.GetComponent<CharacterBody>();

                    if (body)
                    {
                        if (body.master)
                        {
                            if (body.inventory)
                            {
                                ItemDef eqMag = RoR2Content.Items.EquipmentMagazine;
                                int eqMagCount = body.inventory.GetItemCount(eqMag);

                                if (eqMagCount > 0)
                                {
                                    body.inventory.RemoveItem(eqMag, 1);
                                    GameBehaviour itemBehaviour = self.GetComponent<GameBehaviour>();
                                    if (itemBehaviour)
                                    {
                                        itemBehaviour.gibenItem = true;
                                    }
                                }
                                else
                                {
                                    self.Networkopened = false;
                                    AkSoundEngine.PostEvent(Sounds.Chamber, self.gameObject);

                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Runs after the original purchase logic. Only shrines with the wicked token are handled,
        /// and the stage's base scene name chooses the outcome. Four scenes start an invasion with
        /// a use message, two scenes drop a fake ring, and any other scene does nothing.
        /// Stage.instance must exist when this runs.
        /// </summary>
        private static void ShrineSetup(RoR2PurchaseInteraction.orig_OnInteractionBegin orig, PurchaseInteraction self, Interactor interactor)
        {
            orig(self, interactor);

            if (self && interactor)
            {
                #region ring purchase
                if (self.displayNameToken == "WICKED_SHRINE_INTERACTABLE_NAME")
                {
                    CharacterBody body = interactor.gameObject.GetComponent<CharacterBody>();

                    switch (Stage.instance.sceneDef.baseSceneName)
                    {
                        case "frozenwall":
                        case "dampcavesimple":
                        case "skymeadow":
                        case "snowyforest":
                            // The invasion and message both require the buyer to have a body with
                            // a master. A purchase by anything else still runs the original
                            // purchase but triggers nothing here.
                            if (body)
                            {
                                if (body.master)
                                {
                                    Utils.PerformInvasion();
                                    SubjectFormatChatMessage message = new SubjectFormatChatMessage();
                                    message.subjectAsCharacterBody = body;
                                    message.baseToken = "WICKED_SHRINE_USE_MESSAGE";
                                    Chat.SendBroadcastChat(message);
                                }
                            }
                            break;
                        case "golemplains":
                        case "blackbeach":
                            if (body)
                            {
                                if (body.master)
                                {
                                    // The fake ring's item index is turned into a pickup index and
                                    // launched as a droplet. It starts at the shrine's
                                    // hologramPivot child and moves at 10 units per second along
                                    // the shrine's forward direction, so the prefab must contain a
                                    // child with that exact name.
                                    PickupIndex pickupIndex = PickupCatalog.FindPickupIndex(WickedRing.FakeWickedRingItemDef.itemIndex);
                                    PickupDropletController.CreatePickupDroplet(pickupIndex, self.gameObject.transform.Find("hologramPivot").transform.position, self.gameObject.transform.forward * 10f);
                                    SubjectFormatChatMessage message = new SubjectFormatChatMessage();
                                    message.subjectAsCharacterBody = body;
                                    message.baseToken = "FAKE_WICKED_SHRINE_USE_MESSAGE";
                                    Chat.SendBroadcastChat(message);
                                }
                            }
                            break;
                    }
                }
                #endregion
            }
        }
        #endregion

        /// <summary>
        /// Runs for every death in the run. Only kills where the attacker and victim both have an
        /// object, a master and a body are considered, and the attacker's master inventory supplies
        /// the ring count.
        /// </summary>
        private static void ItemEffectSetup(DamageReport damageReport)
        {
            if (damageReport.attacker && damageReport.victim)
            {
                if (damageReport.attackerMaster && damageReport.victimMaster)
                {
                    if (damageReport.attackerBody && damageReport.victimBody)
                    {
                        Inventory attackerInv = damageReport.attackerMaster ? damageReport.attackerMaster.inventory : null;

                        int wickedRingCount = attackerInv.GetItemCount(WickedRing.WickedRingItemDef);
                        if (wickedRingCount > 0)
                        {
                            // The proc needs both a critical killing blow and the wickedReady
                            // buff. A non-crit kill, or a kill while on cooldown, leaves every
                            // buff as it was.
                            if (damageReport.damageInfo.crit && damageReport.attackerBody.HasBuff(Prefabs.wickedReady))
                            {
                                damageReport.attackerBody.RemoveBuff(Prefabs.wickedReady);

                                // The loop adds ten separate timed stacks with durations of 1
                                // through 10 seconds. The cooldown stack count therefore drops by
                                // one each second, from 10 to 0.
                                for (int i = 1; i <= 10f; i++)
                                {
                                    damageReport.attackerBody.AddTimedBuff(Prefabs.wickedCooldown, i);
                                }

                                // The generator is seeded from the attacker's current health
                                // truncated to an integer, so 123.7 health gives seed 123. Two
                                // procs at the same whole health produce the same random sequence.
                                Xoroshiro128Plus rng = new Xoroshiro128Plus((ulong)damageReport.attackerBody.healthComponent.health);
                                // The last argument is 30 per ring stack, so two rings pass 60.
                                Utils.CreateDarkSpiritAlly(
                                    damageReport.attackerMaster,
                                    damageReport.victimBody,
                                    rng,
                                    30 * wickedRingCount);
                            }
                        }
                    }
                }
            }
        }
        #region Stage
        /// <summary>
        /// Runs on every peer at each stage start. It first resets colorSet and the skin-effect
        /// flag and reapplies the distortion material to the spirit effect's particle renderer. It
        /// then edits the scene for the current map. Networked objects are instantiated and spawned
        /// only on the server, while renames, material swaps and activation changes on existing
        /// scene objects run locally on each peer.
        /// </summary>
        private static void StageSetup(Stage stage)
        {
            colorSet = false;
            GunslingerMain.skinEffectOn = false;
            Renderer spiritMaterial = VFX.reiatsuEffect.GetComponentInChildren<ParticleSystemRenderer>();
            // WaitForCompletion blocks until the asset is loaded, so the material is assigned
            // before the stage branches run. Each asset load below does the same.
            spiritMaterial.material = Addressables.LoadAssetAsync<Material>("RoR2/Base/bazaar/matSeerPortalDistortion.mat").WaitForCompletion();

            // Without a SceneDef, only the resets above happen and every scene branch is skipped.
            SceneDef sceneDef = stage.sceneDef;

            if (sceneDef)
            {
                #region snowyforest
                if (sceneDef.baseSceneName == "snowyforest")
                {
                    // The five spawn points are plain local GameObjects with only a name and a
                    // position. They are created on every peer and are never network-spawned.
                    GameObject SpiritSpawnPoint = new GameObject("SpiritSpawnPoint1");
                    SpiritSpawnPoint.transform.position = new Vector3(-214.1676f, 47.2f, 263.636f);

                    GameObject SpiritSpawnPoint2 = new GameObject("SpiritSpawnPoint2");
                    SpiritSpawnPoint2.transform.position = new Vector3(-210.1676f, 47.2f, 259.636f);

                    GameObject SpiritSpawnPoint3 = new GameObject("SpiritSpawnPoint3");
                    SpiritSpawnPoint3.transform.position = new Vector3(-215.1676f, 47.2f, 268.636f);

                    GameObject SpiritSpawnPoint4 = new GameObject("SpiritSpawnPoint4");
                    SpiritSpawnPoint4.transform.position = new Vector3(-220.1676f, 47.2f, 261.636f);

                    GameObject SpiritSpawnPoint5 = new GameObject("SpiritSpawnPoint5");
                    SpiritSpawnPoint5.transform.position = new Vector3(-217.1676f, 47.2f, 265.636f);

                    Material trimSheetMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/Common/TrimSheets/matTrimSheetMetalHeavySnow.mat").WaitForCompletion();
                    Material snowyiceMaterial = Addressables.LoadAssetAsync<Material>("RoR2/DLC1/snowyforest/matSFIce.mat").WaitForCompletion();

                    // The shrine is created only on the server and only while the disableKing
                    // setting is off.
                    if (NetworkServer.active)
                    {
                        if (!Gunslinger.disableKing.Value)
                        {
                            GameObject wickedShrine4 = UnityEngine.Object.Instantiate(Prefabs.wickedShrinePrefab, new Vector3(-213.1676f, 47.2f, 258.636f), Quaternion.identity);
                            // The shrine is instantiated with no rotation, then given unit scale
                            // and turned 180 degrees about the vertical axis.
                            wickedShrine4.transform.localScale = Vector3.one;
                            wickedShrine4.transform.rotation = Quaternion.Euler(0, 180, 0);
                            // GetComponentInChildren returns the first Renderer found, so only
                            // that renderer gets the new material.
                            wickedShrine4.GetComponentInChildren<Renderer>().material = trimSheetMaterial;

                            NetworkServer.Spawn(wickedShrine4);
                        }
                    }

                    // The scene scan sees inactive objects too. The HideFlags.None filter skips
                    // hidden ones, and every object with a matching name is edited, not just the
                    // first.
                    Transform[] objs = Resources.FindObjectsOfTypeAll<Transform>();
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i].hideFlags == HideFlags.None)
                        {
                            string name = objs[i].name;
                            if (name == "BbRuinGateDoor1_LOD0 (1)" || name == "BbRuinGateDoor2_LOD0 (1)")
                            {
                                objs[i].gameObject.SetActive(false);
                            }
                            // The ice door is moved, tilted and scaled by 2.4, and its mesh is
                            // replaced with the first loaded mesh named RootVineMesh. If no such
                            // mesh is loaded, Array.Find returns null and the door gets no mesh.
                            // The old MeshCollider is destroyed and a new one is added after the
                            // swap.
                            if (name == "SFRuinGateDoorIce_LOD0")
                            {
                                objs[i].localPosition = new Vector3(-0.821f, 0.2f, 0);
                                objs[i].localRotation = Quaternion.Euler(45, 95, 0);
                                objs[i].localScale = Vector3.one * 2.4f;
                                objs[i].gameObject.GetComponent<MeshFilter>().mesh = Array.Find(Resources.FindObjectsOfTypeAll<Mesh>(), element => element.name == "RootVineMesh");

                                GameObject iceDoorGO = objs[i].gameObject;
                                GameObject.Destroy(iceDoorGO.GetComponent<MeshCollider>());
                                iceDoorGO.AddComponent<MeshCollider>();
                            }
                            // StalagmiteGroup is stretched five times along its local z axis, and
                            // each child MeshRenderer gets the snowy ice material.
                            if (name == "StalagmiteGroup")
                            {
                                objs[i].localPosition = new Vector3(0, -1, -15);
                                objs[i].localRotation = Quaternion.Euler(355, 0, 0);
                                objs[i].localScale = new Vector3(1, 1, 5);
                                MeshRenderer[] stalagmiteRenderers = objs[i].gameObject.GetComponentsInChildren<MeshRenderer>();
                                foreach (MeshRenderer element in stalagmiteRenderers)
                                {
                                    element.material = snowyiceMaterial;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region goolake
                if (sceneDef.baseSceneName == "goolake")
                {
                    if (NetworkServer.active)
                    {
                        // The pickup is placed only on the server, at a fixed spot, doubled in
                        // size, then network-spawned so clients receive it.
                        GameObject GBPickup = UnityEngine.Object.Instantiate(Prefabs.gameboy, new Vector3(57f, -34.7f, -40f), Quaternion.Euler(350f, 196f, 0f));
                        GBPickup.transform.localScale = Vector3.one * 2f;
                        NetworkServer.Spawn(GBPickup);
                    }
                }
                #endregion
                #region swap spv
                // This test uses NetworkManager.networkSceneName rather than the SceneDef's
                // baseSceneName. Random.Range with int bounds excludes the upper bound, so the
                // roll is 0 to 99, and values below 20 give a 20 in 100 chance.
                if (NetworkManager.networkSceneName == "blackbeach")
                {
                    int rng = UnityEngine.Random.Range(0, 100);
                    if (rng < 20)
                    {
                        Material blackbeachMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/blackbeach/matBbTerrainLight.mat").WaitForCompletion();

                        if (NetworkServer.active)
                        {
                            if (!Gunslinger.disableKing.Value)
                            {
                                GameObject WickedShrine = UnityEngine.Object.Instantiate(Prefabs.wickedShrinePrefab, new Vector3(-54.7315f, -56f, -234.5f), Quaternion.identity);
                                // Rotating about the shrine's own position turns it in place by
                                // 110 degrees around the world vertical axis without moving it.
                                WickedShrine.transform.RotateAround(WickedShrine.transform.position, Vector3.up, 110f);
                                PurchaseInteraction purchase = WickedShrine.GetComponent<PurchaseInteraction>();
                                // Setting the cost to 0 makes this shrine free to use.
                                purchase.cost = 0;
                                WickedShrine.GetComponentInChildren<Renderer>().material = blackbeachMaterial;

                                NetworkServer.Spawn(WickedShrine);
                            }
                        }

                        // The scan hides ShrineBlock, ShrineFloor and StalagmiteGroup only when
                        // the roll succeeded. It runs on each peer using that peer's own roll.
                        Transform[] objs = Resources.FindObjectsOfTypeAll<Transform>();
                        for (int i = 0; i < objs.Length; i++)
                        {
                            if (objs[i].hideFlags == HideFlags.None)
                            {
                                string name = objs[i].name;
                                if (name == "ShrineBlock" || name == "ShrineFloor" || name == "StalagmiteGroup")
                                {
                                    objs[i].gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
                // This is the same 20 in 100 roll and free shrine as the blackbeach branch, with a
                // different position, material and tilt.
                if (NetworkManager.networkSceneName == "golemplains2")
                {
                    int rng = UnityEngine.Random.Range(0, 100);
                    if (rng < 20)
                    {
                        Material golemMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/golemplains/matGPTerrainBlender.mat").WaitForCompletion();

                        if (NetworkServer.active)
                        {
                            if (!Gunslinger.disableKing.Value)
                            {
                                GameObject WickedShrine = UnityEngine.Object.Instantiate(Prefabs.wickedShrinePrefab, new Vector3(31.77893f, 82.65f, -62.2f), Quaternion.identity);
                                WickedShrine.transform.RotateAround(WickedShrine.transform.position, Vector3.right, 355);
                                PurchaseInteraction purchase = WickedShrine.GetComponent<PurchaseInteraction>();
                                purchase.cost = 0;
                                WickedShrine.GetComponentInChildren<Renderer>().material = golemMaterial;

                                NetworkServer.Spawn(WickedShrine);
                            }
                        }

                        Transform[] objs = Resources.FindObjectsOfTypeAll<Transform>();
                        for (int i = 0; i < objs.Length; i++)
                        {
                            if (objs[i].hideFlags == HideFlags.None)
                            {
                                string name = objs[i].name;
                                if (name == "ShrineBlock" || name == "ShrineFloor" || name == "StalagmiteGroup")
                                {
                                    objs[i].gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Wisp
                if (sceneDef.baseSceneName == "wispgraveyard")
                {
                    // Geyser is looked up even if inactive, and the copy below is made from it.
                    // The copy is only made on the server.
                    GameObject GeyserObject = Utils.FindInActiveObjectByName("Geyser");

                    if (NetworkServer.active)
                    {
                        // The copied geyser is turned 270 degrees about the world x axis in place.
                        // Its first JumpVolume then launches players with a fixed velocity of -30
                        // on x and 70 on y.
                        GameObject GeyserSpawn = UnityEngine.Object.Instantiate(GeyserObject, new Vector3(-140f, -6.5f, 130f), Quaternion.identity);
                        GeyserSpawn.transform.RotateAround(GeyserSpawn.transform.position, Vector3.right, 270);
                        JumpVolume geyserForce = GeyserSpawn.GetComponentInChildren<JumpVolume>();
                        geyserForce.jumpVelocity = new Vector3(-30, 70, 0);

                        // The pink pickup is turned 90 degrees in place about the vertical axis.
                        // Both objects are network-spawned after all their transforms and values
                        // are set.
                        GameObject PinkPickup = UnityEngine.Object.Instantiate(Prefabs.pink, new Vector3(-403f, 151.2f, 211.2618f), Quaternion.identity);
                        PinkPickup.transform.RotateAround(PinkPickup.transform.position, Vector3.up, 90);

                        NetworkServer.Spawn(GeyserSpawn);
                        NetworkServer.Spawn(PinkPickup);
                    }
                }
                #endregion
                #region PT, Skymeadow
                if (sceneDef.baseSceneName == "skymeadow")
                {
                    Material hillRockMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/skymeadow/matSMTerrainDistant.mat").WaitForCompletion();

                    // All five skymeadow spawn points share one position.
                    GameObject SpiritSpawnPoint = new GameObject("SpiritSpawnPoint1");
                    SpiritSpawnPoint.transform.position = new Vector3(-148.2059f, 119.4923f, 178.9749f);

                    GameObject SpiritSpawnPoint2 = new GameObject("SpiritSpawnPoint2");
                    SpiritSpawnPoint2.transform.position = new Vector3(-148.2059f, 119.4923f, 178.9749f);

                    GameObject SpiritSpawnPoint3 = new GameObject("SpiritSpawnPoint3");
                    SpiritSpawnPoint3.transform.position = new Vector3(-148.2059f, 119.4923f, 178.9749f);

                    GameObject SpiritSpawnPoint4 = new GameObject("SpiritSpawnPoint4");
                    SpiritSpawnPoint4.transform.position = new Vector3(-148.2059f, 119.4923f, 178.9749f);

                    GameObject SpiritSpawnPoint5 = new GameObject("SpiritSpawnPoint5");
                    SpiritSpawnPoint5.transform.position = new Vector3(-148.2059f, 119.4923f, 178.9749f);

                    Vector3 glyphPos = new Vector3(143.2821f, -63.13431f, -216.8692f);
                    Vector3 glyphPos2 = new Vector3(-144.9393f, 146.756f, 179.5078f);
                    Vector3 glyphPos3 = new Vector3(12.21771f, 116.3605f, -240.0954f);
                    Vector3 glyphPos4 = new Vector3(41.78796f, 52.98631f, 226.3381f);
                    Vector3 glyphPos5 = new Vector3(35, -58, -195);

                    if (NetworkServer.active)
                    {
                        if (!Gunslinger.disableKing.Value)
                        {
                            // This shrine costs 40 and starts deactivated before it is spawned. It
                            // stays hidden until the glyph branch of WickedInteraction activates
                            // it when glyphInteractionCount is exactly 4.
                            GameObject WickedShrine = UnityEngine.Object.Instantiate(Prefabs.wickedShrinePrefab, new Vector3(-68.4841f, 119.2f, 182f), Quaternion.identity);
                            WickedShrine.transform.RotateAround(WickedShrine.transform.position, Vector3.right, 345f);
                            PurchaseInteraction wickedPI = WickedShrine.GetComponent<PurchaseInteraction>();
                            wickedPI.cost = 40;
                            WickedShrine.GetComponentInChildren<Renderer>().material = hillRockMaterial;
                            WickedShrine.SetActive(false);

                            // Five glyph copies are spawned at the fixed positions above, each
                            // with no rotation.
                            NetworkServer.Spawn(UnityEngine.Object.Instantiate(Prefabs.wickedGlyph, glyphPos, Quaternion.identity));
                            NetworkServer.Spawn(UnityEngine.Object.Instantiate(Prefabs.wickedGlyph, glyphPos2, Quaternion.identity));
                            NetworkServer.Spawn(UnityEngine.Object.Instantiate(Prefabs.wickedGlyph, glyphPos3, Quaternion.identity));
                            NetworkServer.Spawn(UnityEngine.Object.Instantiate(Prefabs.wickedGlyph, glyphPos4, Quaternion.identity));
                            NetworkServer.Spawn(UnityEngine.Object.Instantiate(Prefabs.wickedGlyph, glyphPos5, Quaternion.identity));

                            NetworkServer.Spawn(WickedShrine);
                        }
                    }

                    Transform[] objs = Resources.FindObjectsOfTypeAll<Transform>();
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i].hideFlags == HideFlags.None)
                        {
                            string name = objs[i].name;
                            // The scene scan hides gate doors, stalagmites and the default shrine
                            // block and floor. It also switches on three objects by name, which
                            // works because the scan includes inactive objects.
                            if (name == "BbRuinGateDoor1_LOD0" || name == "BbRuinGateDoor2_LOD0" || name == "StalagmiteGroup" || name == "ShrineBlock" || name == "ShrineFloor")
                            {
                                objs[i].gameObject.SetActive(false);
                            }
                            if (name == "PT Option 2" || name == "PT Option 2 Jump" || name == "Underground")
                            {
                                objs[i].gameObject.SetActive(true);
                            }
                        }
                    }
                }
                #endregion
                #region swap spv4 + pt cave
                // The dampcavesimple spawn points 4 and 5 share one position.
                if (sceneDef.baseSceneName == "dampcavesimple")
                {
                    GameObject spawn1 = new GameObject("SpiritSpawnPoint1");
                    spawn1.transform.position = new Vector3(-83.674f, -143.4636f, -597.4891f);

                    GameObject spawn2 = new GameObject("SpiritSpawnPoint2");
                    spawn2.transform.position = new Vector3(-142.1578f, -134.6656f, -540.7115f);

                    GameObject spawn3 = new GameObject("SpiritSpawnPoint3");
                    spawn3.transform.position = new Vector3(-155.3085f, -136.9436f, -622.4033f);

                    GameObject spawn4 = new GameObject("SpiritSpawnPoint4");
                    spawn4.transform.position = new Vector3(-124.3795f, -136.2455f, -588.1602f);

                    GameObject spawn5 = new GameObject("SpiritSpawnPoint5");
                    spawn5.transform.position = new Vector3(-124.3795f, -136.2455f, -588.1602f);

                    Material columnMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/dampcavesimple/matDCTerrainSmallColumn.mat").WaitForCompletion();
                    Material bubbleMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/SlowOnHit/matBaubleTimestopDistortion.mat").WaitForCompletion();
                    // GameObject.Find only returns active objects, so the pillar must be active at
                    // stage start to be cloned below.
                    GameObject harborPillar = GameObject.Find("DCHeroPillar");
                    Material coralMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/dampcave/matDCCoralActive.mat").WaitForCompletion();
                    // This loads the same asset path as coralMaterial, so both variables end up
                    // with the same material.
                    Material pteMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/dampcave/matDCCoralActive.mat").WaitForCompletion();

                    if (NetworkServer.active)
                    {
                        if (!Gunslinger.disableKing.Value)
                        {
                            GameObject WickedShrine = UnityEngine.Object.Instantiate(Prefabs.wickedShrinePrefab, new Vector3(-200f, -134.2f, -572.2396f), Quaternion.identity);
                            WickedShrine.transform.rotation.Set(0, 0, 0, 0);
                            WickedShrine.transform.RotateAround(WickedShrine.transform.position, Vector3.up, 95);
                            PurchaseInteraction purchase = WickedShrine.GetComponent<PurchaseInteraction>();
                            // This shrine costs 35 and is turned 95 degrees about the world
                            // vertical axis in place.
                            purchase.cost = 35;
                            WickedShrine.GetComponentInChildren<Renderer>().material = coralMaterial;
                            // A copy of the scene pillar is placed at the shrine and parented to it at
                            // half scale, so it moves with the shrine.
                            UnityEngine.Object.Instantiate(harborPillar, WickedShrine.transform.position, Quaternion.identity, WickedShrine.transform).transform.localScale = Vector3.one * 0.5f;

                            NetworkServer.Spawn(WickedShrine);
                        }
                    }

                    Transform[] objs = Resources.FindObjectsOfTypeAll<Transform>();
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i].hideFlags == HideFlags.None)
                        {
                            string name = objs[i].name;
                            // Unlike the other scenes, here ShrineBlock and ShrineFloor are
                            // switched on and given the bubble and column materials.
                            if (name == "ShrineBlock")
                            {
                                objs[i].gameObject.SetActive(true);
                                objs[i].gameObject.GetComponent<Renderer>().material = bubbleMaterial;
                            }
                            if (name == "ShrineFloor")
                            {
                                objs[i].gameObject.SetActive(true);
                                objs[i].gameObject.GetComponent<Renderer>().material = columnMaterial;
                            }

                        }
                    }

                    // GameObject.Find sees only active objects, so this step depends on an active
                    // StalagmiteGroup being present. Every child MeshRenderer gets the coral
                    // material.
                    MeshRenderer[] renderers = GameObject.Find("StalagmiteGroup").transform.GetComponentsInChildren<MeshRenderer>();
                    foreach (MeshRenderer element in renderers)
                    {
                        element.material = pteMaterial;
                    }
                    Vector3 pos1 = new Vector3(5f, -112.4f, -301f);
                    Vector3 pos2 = new Vector3(-119f, -124.9f, -87f);
                    Vector3 pos3 = new Vector3(78f, -85f, -193f);
                    Vector3 pos4 = new Vector3(140f, -177.45f, -161f);
                    Vector3 pos5 = new Vector3(22f, -159.2f, -196);

                    Vector3[] positions = { pos1, pos2, pos3, pos4, pos5 };

                    // get rng
                    int rng = UnityEngine.Random.Range(0, positions.Length);
                    // Random.Range with int bounds excludes the upper bound, so the index is 0 to
                    // 4 and each of the five positions is equally likely. A roll of 2 places the
                    // totem at (78, -85, -193). Each peer rolls separately.
                    Vector3 pos = positions[rng];
                    Material ventMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/dampcave/matDCHeatvent1.mat").WaitForCompletion();
                    // The material is set on the totem mesh prefab itself, on every peer. Totems
                    // instantiated later from that prefab then carry the vent material.
                    Prefabs.wickedTotemMesh.GetComponent<Renderer>().material = ventMaterial;
                    if (NetworkServer.active)
                    {
                        if (!Gunslinger.disableKing.Value)
                        {
                            // The totem gets a fixed 255-degree yaw, and a TotemBehaviour is added
                            // on the server before spawning.
                            GameObject wickedTotem = UnityEngine.Object.Instantiate(Prefabs.wickedTotem, pos, Quaternion.identity);
                            wickedTotem.transform.localRotation = Quaternion.Euler(0, 255, 0);
                            wickedTotem.AddComponent<TotemBehaviour>();
                            NetworkServer.Spawn(wickedTotem);
                        }
                    }


                }
                #endregion
                #region frozenwall
                // The whole frozenwall rework depends on the disableHarbor setting, and the shrine
                // inside also needs disableKing to be off and the server to be active.
                if (sceneDef.baseSceneName == "frozenwall")
                {
                    if (!Gunslinger.disableHarbor.Value)
                    {
                        Material glassMat = Addressables.LoadAssetAsync<Material>("RoR2/Base/Brother/matBrotherGlassDistortion.mat").WaitForCompletion();
                        Material pillarMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/frozenwall/matFWSnowyIcePillars.mat").WaitForCompletion();
                        Material snowMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Base/frozenwall/matFWSnow.mat").WaitForCompletion();

                        // The holder and HumanCrate2Mesh are found once, before the scan. Most
                        // clones below are parented under the holder, and the crate is the source
                        // for two extra copies.
                        GameObject parentGO = GameObject.Find("HOLDER: Artifact Formula Area");

                        GameObject cachedGO = GameObject.Find("HumanCrate2Mesh");

                        // The Transform array is captured before any cloning, so copies made
                        // inside the loop are not visited again. If several objects share a
                        // matched name, each one produces its own full set of clones.
                        Transform[] objs = Resources.FindObjectsOfTypeAll<Transform>();
                        for (int i = 0; i < objs.Length; i++)
                        {
                            if (objs[i].hideFlags == HideFlags.None)
                            {
                                string name = objs[i].name;

                                if (name == "Scaffolding, Across Crates")
                                {
                                    // Two copies of the scaffolding are placed at fixed positions
                                    // and rotations under the holder, each scaled by 3.
                                    GameObject ziplineSegment = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-230.0018f, 13f, -180.3628f), Quaternion.Euler(356.92f, 180, 0), parentGO.transform);
                                    ziplineSegment.transform.localScale = Vector3.one * 3;
                                    GameObject ziplineSegmentSnd = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-390.0018f, -7f, -175.3628f), Quaternion.Euler(0, 270, 0), parentGO.transform);
                                    ziplineSegmentSnd.transform.localScale = Vector3.one * 3;
                                }

                                if (name == "FWSimpleGrass")
                                {
                                    GameObject FWSimpleGrass = objs[i].gameObject;
                                    // Several grass copies are placed under the holder. Most keep
                                    // unit scale, and a few are stretched, for example (3, 3, 2).
                                    GameObject duplicate = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-780.0018f, 30f, 135.3628f), Quaternion.identity, parentGO.transform);
                                    duplicate.transform.localScale = Vector3.one;
                                    GameObject duplicateTwo = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-785.0018f, 29.2f, 135.3628f), Quaternion.identity, parentGO.transform);
                                    duplicateTwo.transform.localScale = Vector3.one;
                                    GameObject duplicateThree = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-782.0018f, 28.3f, 140.3628f), Quaternion.identity, parentGO.transform);
                                    duplicateThree.transform.localScale = new Vector3(1, 2, 1);
                                    GameObject duplicateFour = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-915.0018f, 80.2f, 136.3628f), Quaternion.identity, parentGO.transform);
                                    duplicateFour.transform.localScale = Vector3.one;
                                    GameObject duplicateFive = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-914.0018f, 80.2f, 137.3628f), Quaternion.identity, parentGO.transform);
                                    duplicateFive.transform.localScale = Vector3.one;
                                    GameObject duplicateSix = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-955.0018f, 79.6f, 135.3628f), Quaternion.identity, parentGO.transform);
                                    duplicateSix.transform.localScale = Vector3.one;
                                    GameObject duplicateEight = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-1015, 52, 222), Quaternion.identity, parentGO.transform);
                                    duplicateEight.transform.localScale = new Vector3(3, 3, 2);
                                    GameObject duplicateNine = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-998, 69, 170), Quaternion.identity, parentGO.transform);
                                    duplicateNine.transform.localScale = Vector3.one;
                                    GameObject duplicateTen = UnityEngine.Object.Instantiate(FWSimpleGrass, new Vector3(-1001, 68.4f, 172), Quaternion.identity, parentGO.transform);
                                    duplicateTen.transform.localScale = new Vector3(3, 2, 2);

                                }

                                if (name == "spmBbDryBush")
                                {
                                    GameObject PlantObject = objs[i].gameObject;
                                    // Dry-bush copies are placed at fixed positions under the
                                    // holder, all at unit scale.
                                    GameObject Plant3 = UnityEngine.Object.Instantiate(PlantObject, new Vector3(-763.0018f, 35.4f, 110.3628f), Quaternion.identity, parentGO.transform);
                                    Plant3.transform.localScale = Vector3.one;
                                    GameObject Plant4 = UnityEngine.Object.Instantiate(PlantObject, new Vector3(-955.0018f, 87f, 110.3628f), Quaternion.identity, parentGO.transform);
                                    Plant4.transform.localScale = Vector3.one;
                                    GameObject Plant5 = UnityEngine.Object.Instantiate(PlantObject, new Vector3(-800.0018f, 23.3f, 165.3628f), Quaternion.identity, parentGO.transform);
                                    Plant5.transform.localScale = Vector3.one;
                                    GameObject Plant6 = UnityEngine.Object.Instantiate(PlantObject, new Vector3(-1110.0018f, 75.4f, 160.3628f), Quaternion.identity, parentGO.transform);
                                    Plant6.transform.localScale = Vector3.one;
                                    GameObject PlantSix = UnityEngine.Object.Instantiate(PlantObject, new Vector3(-1015.0018f, 52.7f, 220f), Quaternion.identity, parentGO.transform);
                                    PlantSix.transform.localScale = Vector3.one;
                                    GameObject Plant7 = UnityEngine.Object.Instantiate(PlantObject, new Vector3(-1015, 52, 222), Quaternion.identity, parentGO.transform);
                                    Plant7.transform.localScale = Vector3.one;
                                }

                                if (name == "PERMUTATION: LShapeScaffolding")
                                {
                                    GameObject duplicateElevator = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-418.0018f, -27f, -110f), Quaternion.Euler(0, 265f, 0), parentGO.transform);
                                    // A negative x scale mirrors the copied scaffolding on its x
                                    // axis while it is scaled by 3.
                                    duplicateElevator.transform.localScale = new Vector3(-3, 3, 3);

                                }

                                if (name == "PERMUTATION: StaircaseScaffolding")
                                {
                                    // The copy is forced active, and HumanWaterContainer1(9) is
                                    // then removed with DestroyImmediate. That removes it in this
                                    // frame rather than at the end of the frame.
                                    GameObject elevator = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-350.0018f, 25, -165f), Quaternion.Euler(0, 267, 0), parentGO.transform);
                                    elevator.transform.localScale = Vector3.one * 3;
                                    elevator.SetActive(true);
                                    if (elevator)
                                    {
                                        UnityEngine.Object.DestroyImmediate(GameObject.Find("HumanWaterContainer1(9)"));
                                    }
                                }

                                if (name == "HumanShippingContainer1 (4)")
                                {
                                    // A shipping container copy gets a crate copy as its child.
                                    // Because SetParent keeps the world position by default, the
                                    // local position and scale are set again afterwards so the
                                    // crate sits 1.5 units along the container's local negative x
                                    // axis.
                                    GameObject elevatorCage = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-600f, -30, 100), Quaternion.Euler(355, 0, 270), parentGO.transform);
                                    elevatorCage.transform.localScale = Vector3.one;
                                    GameObject crateAlt = UnityEngine.Object.Instantiate(cachedGO, new Vector3(-1.5f, 0, 0), Quaternion.identity);
                                    crateAlt.transform.SetParent(elevatorCage.transform);
                                    crateAlt.transform.localScale = Vector3.one;
                                    crateAlt.transform.localPosition = new Vector3(-1.5f, 0, 0);

                                    // A second crate copy is placed at double scale, turned on all
                                    // three axes, under the holder.
                                    GameObject ridebulance = UnityEngine.Object.Instantiate(cachedGO, new Vector3(-710f, -32f, 332f), Quaternion.Euler(80, 319, 180), parentGO.transform);
                                    ridebulance.transform.localScale = new Vector3(2, 2, 2);
                                }

                                if (name == "Scaffolding, Crate Support")
                                {
                                    GameObject scaffoldingCrateSupport = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-566.0018f, -32f, 0), Quaternion.Euler(270, 340, 0), parentGO.transform);
                                    scaffoldingCrateSupport.transform.localScale = new Vector3(3, 3, 1);
                                    // One SurfaceDef is created for each match and shared by both
                                    // support copies. Those copies use the glass material and
                                    // report shallow-water footsteps with the water footstep
                                    // effect.
                                    SurfaceDef waterDef = ScriptableObject.CreateInstance<SurfaceDef>();
                                    waterDef.approximateColor = Color.clear;
                                    waterDef.footstepEffectPrefab = Addressables.LoadAssetAsync<GameObject>("RoR2/Base/Common/VFX/WaterFootstep.prefab").WaitForCompletion();
                                    waterDef.materialSwitchString = "water_shallow";

                                    MeshRenderer[] objRenderers = scaffoldingCrateSupport.transform.GetComponentsInChildren<MeshRenderer>();
                                    foreach (MeshRenderer element in objRenderers)
                                    {
                                        element.material = glassMat;
                                    }
                                    SurfaceDefProvider[] surfaceSwitch = scaffoldingCrateSupport.transform.GetComponentsInChildren<SurfaceDefProvider>();
                                    foreach (SurfaceDefProvider element in surfaceSwitch)
                                    {
                                        element.surfaceDef = waterDef;
                                    }


                                    GameObject scaffoldingCrateSupportTwo = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-625.0018f, -32f, 165), Quaternion.Euler(270, 340, 0), parentGO.transform);
                                    scaffoldingCrateSupportTwo.transform.localScale = new Vector3(3, 5, 1);
                                    MeshRenderer[] objRendererstwo = scaffoldingCrateSupportTwo.transform.GetComponentsInChildren<MeshRenderer>();
                                    foreach (MeshRenderer element in objRendererstwo)
                                    {
                                        element.material = glassMat;
                                    }
                                    SurfaceDefProvider[] surfaceSwitchTwo = scaffoldingCrateSupportTwo.transform.GetComponentsInChildren<SurfaceDefProvider>();
                                    foreach (SurfaceDefProvider element in surfaceSwitchTwo)
                                    {
                                        element.surfaceDef = waterDef;
                                    }
                                }

                                if (name == "HumanCellTowerSnowy")
                                {
                                    GameObject cellliving = UnityEngine.Object.Instantiate(objs[i].gameObject, new Vector3(-350f, 28f, -270f), Quaternion.Euler(270f, 0, 0), parentGO.transform);
                                    cellliving.transform.localScale = Vector3.one;
                                }

                                if (name == "ShrineBlock")
                                {
                                    objs[i].gameObject.SetActive(false);
                                }
                                if (name == "ShrineFloor")
                                {
                                    objs[i].gameObject.SetActive(false);
                                }

                                if (name == "SceneInfo")
                                {
                                    SceneInfo info = objs[i].gameObject.GetComponent<SceneInfo>();
                                    if (info)
                                    {
                                        // The scene's ground node graph is replaced with a copy of
                                        // wickedGroundNode. The prefab asset itself is therefore
                                        // never modified by scene use.
                                        info.groundNodes = UnityEngine.Object.Instantiate<NodeGraph>(Prefabs.wickedGroundNode);
                                    }
                                }

                                if (name == "ZONE: Outer Limit")
                                {
                                    // The outer limit zone gets a fixed, much larger scale so that
                                    // it covers the added areas.
                                    objs[i].localScale = new Vector3(2000.227f, 342.4217f, 1126.383f);
                                }
                            }
                        }

                        // These five frozenwall spawn points sit at distinct positions. Like the
                        // others, they are local objects with only a name.
                        GameObject spawn1 = new GameObject("SpiritSpawnPoint1");
                        spawn1.transform.position = new Vector3(-950f, 80, 138f);
                        GameObject spawn2 = new GameObject("SpiritSpawnPoint2");
                        spawn2.transform.position = new Vector3(-1012f, 58, 207);
                        GameObject spawn3 = new GameObject("SpiritSpawnPoint3");
                        spawn3.transform.position = new Vector3(-1010, 71, 175);
                        GameObject spawn4 = new GameObject("SpiritSpawnPoint4");
                        spawn4.transform.position = new Vector3(-975, 50, 223);
                        GameObject spawn5 = new GameObject("SpiritSpawnPoint5");
                        spawn5.transform.position = new Vector3(-1017, 82, 131);


                        if (NetworkServer.active)
                        {
                            if (!Gunslinger.disableKing.Value)
                            {
                                // The shrine is parented under the holder and tilted in place by
                                // 10 degrees about the vertical axis and 2 degrees about x.
                                GameObject WickedShrine = UnityEngine.Object.Instantiate(Prefabs.wickedShrinePrefab, new Vector3(-996.0018f, 104.69992f, 60.3628f), Quaternion.identity, parentGO.transform);
                                WickedShrine.transform.localScale = Vector3.one;
                                WickedShrine.transform.RotateAround(WickedShrine.transform.position, Vector3.up, 10);
                                WickedShrine.transform.RotateAround(WickedShrine.transform.position, Vector3.right, 2f);
                                WickedShrine.GetComponentInChildren<Renderer>().material = pillarMaterial;


                                NetworkServer.Spawn(WickedShrine);
                            }
                        }


                        // As in dampcavesimple, this relies on an active StalagmiteGroup. Each
                        // child renderer gets the snow material.
                        MeshRenderer[] renderers = GameObject.Find("StalagmiteGroup").transform.GetComponentsInChildren<MeshRenderer>();
                        foreach (MeshRenderer element in renderers)
                        {
                            element.material = snowMaterial;
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region curse mark

        /// <summary>
        /// Called whenever any buff gains its first stack. Only the curse mark matters here, and
        /// CurseMarkBehaviour is added at most once per body because of the GetComponent check.
        /// </summary>
        private static void OnCurseMarkGained(RoR2CharacterBody.orig_OnBuffFirstStackGained orig, CharacterBody self, BuffDef buffDef)
        {
            orig(self, buffDef);

            if (buffDef == Prefabs.curseMark)
            {
                var markBehaviour = self.GetComponent<CurseMarkBehaviour>();

                if (!markBehaviour)
                {
                    self.gameObject.AddComponent<CurseMarkBehaviour>();
                }
            }
        }


        /// <summary>
        /// Runs after the original damage has been applied. Only victims that hold the curse mark
        /// and are hit by an attacker whose object name contains GunslingerBody are affected. The
        /// mark is cleared and a 0 to 99 roll may kill the victim, crediting the attacker.
        /// </summary>
        private static void CurseMarkSetup(On.RoR2.HealthComponent.orig_TakeDamage orig, HealthComponent self, DamageInfo damageInfo)
        {
            orig(self, damageInfo);

            // This assumes the HealthComponent has a body, since it is read without a check.
            if (self.body.HasBuff(Prefabs.curseMark))
            {
                if (damageInfo.attacker && damageInfo.attacker.name.Contains("GunslingerBody"))
                {
                    var attacker = damageInfo.attacker.GetComponent<CharacterBody>();

                    if (attacker)
                    {
                        self.body.ClearTimedBuffs(Prefabs.curseMark);
                        int rng = UnityEngine.Random.Range(0, 100);
                        // A roll of 15 or less kills non-boss victims, which is 16 of 100
                        // outcomes. A roll of 3 or less kills bosses, which is 4 of 100. The
                        // isBoss tests are opposite, so at most one Suicide call runs per hit.
                        if (rng <= 15 && !self.body.isBoss)
                        {
                            self.body.healthComponent.Suicide(attacker.gameObject, attacker.gameObject, DamageType.Generic);
                        }
                        if (rng <= 3 && self.body.isBoss)
                        {
                            self.body.healthComponent.Suicide(attacker.gameObject, attacker.gameObject, DamageType.Generic);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The content pack array is ignored. Assignment only serves as the signal to build the
        /// item display rules.
        /// </summary>
        private static void LateSetup(HG.ReadOnlyArray<ReadOnlyContentPack> obj) => ItemDisplays.SetIDRS();
    }
}
