/*
 * Finds scene objects and assets by name, clones props under a parent, and spawns hostile or
 * allied copies of a player's character as "Dark Spirits" through the game's director. Each spawn
 * builds a temporary CharacterSpawnCard with FromMaster, places it near a target, then adjusts the
 * spawned master and body in the server-side onSpawnedServer callback. Hostile spirits get their
 * own boss group and combat squad, with an elite affix chosen by scene. They can drop a Wicked
 * Ring item when defeated. The spawn card is destroyed once the request has been made.
 */
using RoR2;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Rendering.PostProcessing;

namespace Gunslinger
{
    internal class Utils
    {
        /// <summary>
        /// Resources.FindObjectsOfTypeAll also returns inactive objects and loaded assets. The
        /// first match in array order is returned, and null if there is none.
        /// </summary>
        public static Material FindMaterial(string name)
        {
            Material[] list = Resources.FindObjectsOfTypeAll<Material>();

            for (int i = 0; i < list.Length; i++)
            {
                // Skips objects with any hide flag set, such as hidden internal ones, so only
                // plain named objects can match.
                if (list[i].hideFlags == HideFlags.None)
                {
                    if (list[i].name == name)
                    {
                        return list[i];
                    }
                }
            }
            return null;
        }
        public static PostProcessVolume FindPostProcess(string name)
        {
            PostProcessVolume[] list = Resources.FindObjectsOfTypeAll<PostProcessVolume>();

            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].hideFlags == HideFlags.None)
                {
                    if (list[i].name == name)
                    {
                        return list[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Searches Transforms rather than GameObjects so that inactive objects, which
        /// GameObject.Find skips, can still be found. The match is returned as its GameObject.
        /// </summary>
        public static GameObject FindInActiveObjectByName(string name)
        {
            Transform[] list = Resources.FindObjectsOfTypeAll<Transform>();

            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].hideFlags == HideFlags.None)
                {
                    if (list[i].name == name)
                    {
                        return list[i].gameObject;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null without cloning if either Source or Parent is missing. Otherwise the clone
        /// is parented and activated.
        /// </summary>
        public static GameObject InstantiateProps(GameObject Source, GameObject Parent, Vector3 pos, Quaternion rot, Vector3 scale)
        {
            if (Source && Parent)
            {
                GameObject obj = Object.Instantiate(Source);
                obj.transform.SetParent(Parent.transform);
                obj.transform.position = pos;
                obj.transform.rotation = rot;
                // The local assignments come after the world ones, so pos and rot end up relative
                // to Parent. For example, pos (0,1,0) places the clone one unit above the parent's
                // origin in its space.
                obj.transform.localPosition = pos;
                obj.transform.localRotation = rot;
                obj.transform.localScale = scale;
                obj.SetActive(true);
                return obj;
            }
            return null;
        }
        /// <summary>
        /// Takes the same steps as InstantiateProps: the world position and rotation are set first
        /// and then overwritten by the local values.
        /// </summary>
        public static GameObject InstantiatePropsForceRot(GameObject Source, GameObject Parent, Vector3 pos, Quaternion rot, Vector3 scale)
        {
            if (Source && Parent)
            {
                GameObject obj = Object.Instantiate(Source);
                obj.transform.SetParent(Parent.transform);
                obj.transform.position = pos;
                obj.transform.rotation = rot;
                obj.transform.localPosition = pos;
                obj.transform.localRotation = rot;
                obj.transform.localScale = scale;
                obj.SetActive(true);
                return obj;
            }
            return null;
        }

        /// <summary>
        /// Spawns a temporary ally on the source's team, next to the source's body. It copies the
        /// source's items and takes a quarter of targetBody's stats. The master, body and spawned
        /// object are all destroyed after duration seconds.
        /// </summary>
        public static void CreateDarkSpiritAlly(CharacterMaster srcCharacterMaster, CharacterBody targetBody, Xoroshiro128Plus rng, float duration)
        {
            SpawnCard spawnCard = FromMaster(srcCharacterMaster);
            if (!spawnCard)
                return;
            DirectorCore.MonsterSpawnDistance spawnDist = DirectorCore.MonsterSpawnDistance.Close;
            // Requires the source master to have a body, because its transform is the spawn
            // anchor. The director picks the nearest node within the Close spawn distance range.
            DirectorPlacementRule directorPlacementRule = new DirectorPlacementRule
            {
                spawnOnTarget = srcCharacterMaster.GetBody().gameObject.transform,
                placementMode = DirectorPlacementRule.PlacementMode.NearestNode,
            };
            DirectorCore.GetMonsterSpawnDistance(spawnDist, out directorPlacementRule.minDistance, out directorPlacementRule.maxDistance);
            // ignoreTeamMemberLimit lets the ally spawn even when the team is at its member cap.
            var spawnRequest = new DirectorSpawnRequest(spawnCard, directorPlacementRule, rng)
            {
                teamIndexOverride = srcCharacterMaster.teamIndex,
                ignoreTeamMemberLimit = true
            };
            // Runs on the server once the director has spawned the master. Every change made here
            // is applied before NetworkServer.Spawn below.
            spawnRequest.onSpawnedServer += (SpawnCard.SpawnResult result) =>
            {
                var characterMaster = result.spawnedInstance.GetComponent<CharacterMaster>();
                if (characterMaster)
                {
                    // Object.Destroy with a delay schedules removal after duration seconds, so the
                    // ally expires on its own.
                    Object.Destroy(characterMaster.gameObject, duration);
                    characterMaster.inventory.CopyItemsFrom(srcCharacterMaster.inventory);

                    var characterBody = characterMaster.GetBody();
                    if (characterBody && targetBody)
                    {
                        Object.Destroy(characterBody.gameObject, duration);
                        characterBody.name = "Dark Spirit";
                        characterBody.baseNameToken = "Dark Spirit";
                        // Each stat is a quarter of the target's value, e.g. a baseDamage of 12
                        // gives 3. The target keeps its own.
                        characterBody.maxBarrier = targetBody.maxBarrier * 0.25f;
                        characterBody.baseDamage = targetBody.baseDamage * 0.25f;
                        characterBody.baseArmor = targetBody.baseArmor * 0.25f;
                        characterBody.baseAttackSpeed = targetBody.baseAttackSpeed * 0.25f;
                        characterBody.baseCrit = targetBody.baseCrit * 0.25f;
                        characterBody.baseMaxHealth = targetBody.baseMaxHealth * 0.25f;
                        characterBody.baseMaxShield = targetBody.baseMaxShield * 0.25f;
                        characterBody.baseRegen = targetBody.baseRegen * 0.25f;

                        // Only elite buffs the target currently has are copied. For example, a
                        // target carrying one elite buff gives the ally that same buff.
                        if (targetBody.isElite)
                        {
                            for (int i = 0; i < BuffCatalog.eliteBuffIndices.Length; i++)
                            {
                                var eliteBuff = BuffCatalog.eliteBuffIndices[i];
                                if (targetBody.HasBuff(eliteBuff))
                                {
                                    characterBody.AddBuff(eliteBuff);
                                }
                            }
                        }

                        // Adds a translucent overlay using the matecho material. Its alpha curve
                        // eases from 0.2 at key time 0 to 0 at key time 1.5.
                        var theTransform = characterBody.GetComponent<ModelLocator>().modelTransform;
                        if (theTransform)
                        {
                            var overlay = theTransform.gameObject.AddComponent<TemporaryOverlay>();
                            overlay.duration = 999f;
                            overlay.destroyComponentOnEnd = true;
                            overlay.animateShaderAlpha = true;
                            overlay.alphaCurve = AnimationCurve.EaseInOut(0f, 0.2f, 1.5f, 0f);
                            overlay.originalMaterial = Resources.Load<Material>("materials/matecho");
                            overlay.AddToCharacerModel(theTransform.GetComponent<CharacterModel>());
                        }

                        // Spawns the master across the network after its inventory, stats and
                        // overlay have been set.
                        NetworkServer.Spawn(characterMaster.gameObject);
                    }
                }
            };

            // The returned object also gets the same delayed destroy. The spawn card exists only
            // to serve this request, so it is destroyed right after.
            GameObject gameObject = DirectorCore.instance.TrySpawnObject(spawnRequest);
            Object.Destroy(gameObject, duration);
            Object.Destroy(spawnCard);
        }

        /// <summary>
        /// Spawns one hostile spirit of the source's character on the Monster team, at a random
        /// named spawn point. The spirit gets its own boss group and combat squad. When shouldDrop
        /// is true, defeating a member of that squad drops a Wicked Ring.
        /// </summary>
        public static void CreateDarkSpirit(CharacterMaster srcCharacterMaster, Xoroshiro128Plus rng, bool shouldDrop)
        {
            SpawnCard spawnCard = FromMaster(srcCharacterMaster);
            if (!spawnCard)
                return;
            DirectorCore.MonsterSpawnDistance spawnDist = DirectorCore.MonsterSpawnDistance.Close;
            // SpawnOnTarget returns null unless all five named spawn points exist in the scene.
            DirectorPlacementRule directorPlacementRule = new DirectorPlacementRule
            {
                spawnOnTarget = SpawnOnTarget(),
                placementMode = DirectorPlacementRule.PlacementMode.NearestNode,
            };
            DirectorCore.GetMonsterSpawnDistance(spawnDist, out directorPlacementRule.minDistance, out directorPlacementRule.maxDistance);
            var spawnRequest = new DirectorSpawnRequest(spawnCard, directorPlacementRule, rng)
            {
                teamIndexOverride = TeamIndex.Monster,
                ignoreTeamMemberLimit = true
            };
            // Captured by the callback and checked after TrySpawnObject, so the squad is only
            // networked if the callback has created it by then.
            CombatSquad combatSquad = null;
            spawnRequest.onSpawnedServer += (SpawnCard.SpawnResult result) =>
            {
                // The squad is created on the first spawn result and reused afterwards, so a later
                // callback on the same request would not add another member.
                if (!combatSquad)
                {
                    GameObject bossGroupObject = Object.Instantiate(Resources.Load<GameObject>("prefabs/networkedobjects/BossCombatSquad"));
                    BossGroup bossGroup = bossGroupObject.GetComponent<BossGroup>();
                    // A bossDropChance of 0 stops the boss group's own drop. Any reward comes only
                    // from the defeat handler.
                    bossGroup.bossDropChance = 0f;
                    bossGroup.name = "DarkSpiritBossGroup";
                    bossGroup.bestObservedName = srcCharacterMaster.GetBody().GetDisplayName() + "'s Dark Spirits";
                    bossGroup.bestObservedSubtitle = "Dank Spirits";
                    combatSquad = bossGroupObject.GetComponent<CombatSquad>();
                    combatSquad.name = srcCharacterMaster.name + " Dark Spirits";
                    if (shouldDrop)
                    {
                        combatSquad.onMemberDefeatedServer += CombatSquad_onMemberDefeatedServer;
                    }
                    // SetMemberStats applies the scene affix and stat changes and returns the
                    // body's master, or null if the master or body is missing.
                    var master = SetMemberStats(result.spawnedInstance.GetComponent<CharacterMaster>());
                    combatSquad.AddMember(master);
                    var inventory = master.inventory;
                    inventory.GiveItem(WickedRing.WickedRingItemDef);
                    // The spirit receives a Wicked Ring first and then the source's items. What
                    // happens to the ring depends on how CopyItemsFrom treats existing stacks.
                    inventory.CopyItemsFrom(srcCharacterMaster.inventory);
                }
            };

            DirectorCore.instance.TrySpawnObject(spawnRequest);
            if (combatSquad)
            {
                // The boss group prefab is a networked object, so spawning it here makes the squad
                // and its boss bar visible to clients.
                NetworkServer.Spawn(combatSquad.gameObject);
            }
            Object.Destroy(spawnCard);
        }

        /// <summary>
        /// Drops one Wicked Ring pickup at the defeated body's position, launched 40 units along
        /// its forward direction. Nothing drops if the member or victim body is missing.
        /// </summary>
        private static void CombatSquad_onMemberDefeatedServer(CharacterMaster member, DamageReport damageReport)
        {
            if (member)
            {
                if (damageReport.victimBody)
                {
                    PickupIndex itemIndex = PickupCatalog.FindPickupIndex(WickedRing.WickedRingItemDef.itemIndex);
                    PickupDropletController.CreatePickupDroplet(itemIndex, damageReport.victimBody.gameObject.transform.position, damageReport.victimBody.gameObject.transform.forward * 40f);
                }
            }
        }

        /// <summary>
        /// All five points must be found before one is chosen; if any is missing, the result is
        /// null.
        /// </summary>
        private static Transform SpawnOnTarget()
        {
            Transform spawnPoint1 = GameObject.Find("SpiritSpawnPoint1")?.transform;
            Transform spawnPoint2 = GameObject.Find("SpiritSpawnPoint2")?.transform;
            Transform spawnPoint3 = GameObject.Find("SpiritSpawnPoint3")?.transform;
            Transform spawnPoint4 = GameObject.Find("SpiritSpawnPoint4")?.transform;
            Transform spawnPoint5 = GameObject.Find("SpiritSpawnPoint5")?.transform;
            if (spawnPoint1 && spawnPoint2 && spawnPoint3 && spawnPoint4 && spawnPoint5)
            {
                Transform[] spawnPoints = new Transform[]
                {
                    spawnPoint1,
                     spawnPoint2,
                      spawnPoint3,
                       spawnPoint4,
                        spawnPoint5
                };
                // The integer overload of Random.Range excludes its upper bound, so this gives an
                // index from 0 to 4 with equal chances.
                int index = UnityEngine.Random.Range(0, spawnPoints.Length);
                return spawnPoints[index];
            }
            return null;
        }

        /// <summary>
        /// Picks an elite affix by scene name: frozenwall gives AffixWhite, skymeadow gives
        /// AffixHaunted, and any other scene gives AffixRed. The equipment is set before the body's
        /// stats are changed.
        /// </summary>
        private static CharacterMaster SetMemberStats(CharacterMaster master)
        {
            if (master)
            {
                EquipmentIndex equipmentIndex;
                if (Gunslinger.currentScene == "frozenwall")
                {
                    equipmentIndex = RoR2Content.Equipment.AffixWhite.equipmentIndex;
                }
                else if (Gunslinger.currentScene == "skymeadow")
                {
                    equipmentIndex = RoR2Content.Equipment.AffixHaunted.equipmentIndex;
                }
                else
                {
                    equipmentIndex = RoR2Content.Equipment.AffixRed.equipmentIndex;
                }
                master.inventory.SetEquipmentIndex(equipmentIndex);
                var body = master.GetBody();
                if (body)
                {
                    body.name = "Dark Spirit";
                    // Most stats are divided by three, for example a baseDamage of 12 becomes 4.
                    // Max health is instead multiplied by four, so 110 becomes 440.
                    body.maxBarrier /= 3f;
                    body.baseDamage /= 3f;
                    body.baseArmor /= 3f;
                    body.baseAttackSpeed /= 3f;
                    body.baseCrit /= 3f;
                    body.baseMaxHealth *= 4f;
                    body.baseMaxShield /= 3f;
                    body.baseRegen /= 3f;
                    var theTransform = body.GetComponent<ModelLocator>().modelTransform;
                    if (theTransform)
                    {
                        ItemDisplayRuleSet idrs = theTransform.GetComponent<CharacterModel>().itemDisplayRuleSet;
                        if (idrs)
                        {
                            // Drops this model's reference to the shared item display rules, so
                            // items are not drawn on the spirit's model and every other model
                            // keeps them.
                            theTransform.GetComponent<CharacterModel>().itemDisplayRuleSet = null;
                        }
                        // Uses the same matecho overlay and alpha curve as the allied spirit.
                        var overlay = theTransform.gameObject.AddComponent<TemporaryOverlay>();
                        overlay.duration = 999f;
                        overlay.destroyComponentOnEnd = true;
                        overlay.animateShaderAlpha = true;
                        overlay.alphaCurve = AnimationCurve.EaseInOut(0f, 0.2f, 1.5f, 0f);
                        overlay.originalMaterial = Resources.Load<Material>("materials/matecho");
                        overlay.AddToCharacerModel(theTransform.GetComponent<CharacterModel>());
                    }
                    // Returns the master through the body, and null when there is no body, so the
                    // caller's squad and inventory steps depend on the body existing.
                    return body.master;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Gives every living player three hostile spirits, each with its own combat squad, and
        /// only the third squad drops a Wicked Ring.
        /// </summary>
        public static void PerformInvasion()
        {
            // Counting down means masters that spawning appends to the end of the list do not
            // shift the indices still to be visited.
            for (int i = CharacterMaster.readOnlyInstancesList.Count - 1; i >= 0; i--)
            {
                var master = CharacterMaster.readOnlyInstancesList[i];
                // A player who is dead and has no body gets no spirits.
                if (master.teamIndex == TeamIndex.Player && master.playerCharacterMasterController && master.GetBody())
                {
                    // Seeds the RNG from current health truncated to an integer, so a health of
                    // 87.6 gives seed 87. All three spawns share this generator.
                    var rng = new Xoroshiro128Plus((ulong)master.GetBody().healthComponent.health);
                    CreateDarkSpirit(master, rng, false);
                    CreateDarkSpirit(master, rng, false);
                    CreateDarkSpirit(master, rng, true);
                }
            }
        }

        /// <summary>
        /// Returns null when the master or its body is missing. Otherwise it builds a card that
        /// reproduces the body's character under AI control, and the caller must destroy the card.
        /// </summary>
        public static CharacterSpawnCard FromMaster(CharacterMaster srcCharacterMaster)
        {
            if (!srcCharacterMaster)
            {
                return null;
            }
            var body = srcCharacterMaster.GetBody();
            if (!body)
            {
                return null;
            }

            var spawnCard = ScriptableObject.CreateInstance<CharacterSpawnCard>();
            spawnCard.hullSize = body.hullClassification;
            // Flying bodies use the air node graph and all others use the ground graph, so
            // placement picks nodes the character can use.
            spawnCard.nodeGraphType = body.isFlying ? RoR2.Navigation.MapNodeGroup.GraphType.Air : RoR2.Navigation.MapNodeGroup.GraphType.Ground;
            // Looks up the AI master prefab paired with the body's index instead of using the
            // source's own master prefab.
            spawnCard.prefab = MasterCatalog.GetMasterPrefab(MasterCatalog.FindAiMasterIndexForBody(body.bodyIndex));
            spawnCard.sendOverNetwork = true;
            spawnCard.runtimeLoadout = new Loadout();
            spawnCard.name = srcCharacterMaster.name + " Dark Spirit";
            // A zero credit cost and a fresh, empty Loadout and Inventory give the card no
            // starting items of its own. Items are copied onto the spawned master in the callbacks
            // instead.
            spawnCard.directorCreditCost = 0;
            spawnCard.inventoryToCopy = new Inventory();

            return spawnCard;
        }
    }
}
