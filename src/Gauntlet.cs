/*
 * Defines a lunar equipment that, when fired, kills about half of all bodies found around the
 * user, picked at random. Init registers the text tokens, builds the EquipmentDef and its pickup
 * model, and hooks equipment activation. The hook sends only this definition to ActivateGauntlet
 * and passes every other one to the original handler. The finished definition goes into equipDefs,
 * which ContentPacks copies into the content pack, so Init has to run before static content loads.
 */
using R2API;
using RoR2;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using Object = UnityEngine.Object;

namespace Gunslinger
{
    
    internal class Gauntlet
    {
        /// <summary>
        /// ContentPacks.LoadStaticContentAsync reads this list, and GauntletEquip adds the gauntlet
        /// definition to it.
        /// </summary>
        internal static List<EquipmentDef> equipDefs = new List<EquipmentDef>();

        public static EquipmentDef GauntletEquipDef;
        public static GameObject gauntletPickupPrefab;
        
        internal static void Init()
        {

            LanguageAPI.Add("GUNSLINGER_GAUNTLET_ITEM_NAME", "Infinity Gauntlet");
            LanguageAPI.Add("GUNSLINGER_GAUNTLET_ITEM_DESC", "<style=cIsDamage>Kill 50%</style> of <style=cIsHealth>all</style> living beings at random. Recharges every <style=cIsUtility>60s</style>.");
            LanguageAPI.Add("GUNSLINGER_GAUNTLET_ITEM_PICKUP", "Elimite half of all life at random.");
            LanguageAPI.Add("GUNSLINGER_GAUNTLET_ITEM_LORE", "\"I know what it’s like to lose. To feel so desperately that you’re right, yet to fail nonetheless. It’s frightening, turns the legs to jelly.\"" + System.Environment.NewLine + "\"But I ask you to what end? Dread it. Run from it. Destiny arrives all the same. And now it’s here. Or should I say, I am.\"");

            GauntletEquip();
            On.RoR2.EquipmentSlot.PerformEquipmentAction += EquipmentSlot_PerformEquipmentAction;
        }

        private static bool EquipmentSlot_PerformEquipmentAction(On.RoR2.EquipmentSlot.orig_PerformEquipmentAction orig, EquipmentSlot self, EquipmentDef equipmentDef)
        {
            // Compares by reference against the definition built in GauntletEquip, and any other
            // equipment falls through to the game's own behaviour via orig.
            if (equipmentDef == GauntletEquipDef)
            {
                return ActivateGauntlet(self);
            }
            return orig(self, equipmentDef);
        }

        private static bool ActivateGauntlet(EquipmentSlot self)
        {
            // With no body or master there is no position to search from, so the activation
            // reports false and nothing is killed or played.
            if (!self.characterBody || !self.characterBody.master)
            {
                return false;
            }

            AkSoundEngine.PostEvent(Sounds.snap, self.characterBody.gameObject);

            // The search covers every team, so allies are candidates as well as enemies.
            List<HurtBox> targets = SearchForTarget(self.characterBody.transform.position);
            // Shuffles the candidates. OrderBy draws one random key per element, which throws away
            // the distance order the search produced.
            List<HurtBox> enemies = targets.OrderBy(a => RoR2Application.rng.nextNormalizedFloat).ToList();
            // Keeping the even indices takes the ceiling of half the list. With 5 shuffled
            // targets, indices 0, 2 and 4 die, and with 4 targets, indices 0 and 2 die. Where is
            // lazy, so this filter runs inside the loop below.
            IEnumerable<HurtBox> enemyResults = enemies.Where((item, index) => index % 2 == 0);

            foreach (HurtBox enemy in enemyResults)
            {
                HealthComponent component = enemy.healthComponent;
                if (component)
                {
                    // The user's body is passed as both the killer and the inflictor of each kill.
                    component.Suicide(self.characterBody.gameObject, self.characterBody.gameObject, DamageType.Generic);
                }
            }
            // Only a body with this name token plays the snap animation. Other users still get the
            // kills but skip this block.
            if (self.characterBody.baseNameToken == "GUNSLINGER_NAME")
            {
                var modelLocator = self.characterBody.gameObject.GetComponent<ModelLocator>();
                if (modelLocator)
                {
                    var anim = modelLocator.modelTransform.GetComponent<Animator>();
                    if (anim)
                    {
                        anim.SetTrigger("isInevitable");
                    }
                }
            }
            // Returns true even when no target was found, so the activation still counts as used.
            return true;
        }
        
        private static List<HurtBox> SearchForTarget(Vector3 pos)
        {
            
            // Any hurt box on any team within 5000 units is a candidate. Sorting by distance only
            // sets the order before the shuffle.
            BullseyeSearch search = new BullseyeSearch
            {
                searchOrigin = pos,
                searchDirection = pos,
                maxDistanceFilter = 5000,
                teamMaskFilter = TeamMask.all,
                sortMode = BullseyeSearch.SortMode.Distance
            };
            search.RefreshCandidates();

            return search.GetResults().ToList();
        }
        private static void GauntletEquip()
        {
            // Clones Commando's first renderer material, so the colour, texture and emission
            // changes below stay on the copy and leave Commando's material untouched.
            var gauntletMaterial = Object.Instantiate(Resources.Load<GameObject>("Prefabs/CharacterBodies/CommandoBody").GetComponentInChildren<CharacterModel>().baseRendererInfos[0].defaultMaterial);
            gauntletMaterial.SetColor("_Color", Color.white);
            gauntletMaterial.SetTexture("_MainTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("gauntlet").GetTexture("_MainTex"));
            gauntletMaterial.SetColor("_EmColor", Color.white);
            gauntletMaterial.SetFloat("_EmPower", 1.8f);
            gauntletMaterial.SetTexture("_EmTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("gauntlet").GetTexture("_EmissionMap"));
            gauntletMaterial.SetFloat("_NormalStrength", 1);
            gauntletMaterial.SetTexture("_NormalTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("gauntlet").GetTexture("_BumpMap"));

            gauntletPickupPrefab = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("gauntlet");
            // Adds a NetworkIdentity, which Unity's networking layer needs on any object it
            // tracks.
            gauntletPickupPrefab.AddComponent<NetworkIdentity>();

            var renderer = gauntletPickupPrefab.GetComponent<Renderer>();
            renderer.material = gauntletMaterial;

            var meshRenderers = gauntletPickupPrefab.GetComponentsInChildren<MeshRenderer>();
            CharacterModel.RendererInfo[] rendererInfos = new CharacterModel.RendererInfo[meshRenderers.Length];
            for (int i = 0; i < meshRenderers.Length; i++)
            {
                rendererInfos[i] = new CharacterModel.RendererInfo
                {
                    defaultMaterial = gauntletMaterial,
                    renderer = meshRenderers[i],
                    defaultShadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On,
                    ignoreOverlays = false
                };
            }
            
            GauntletEquipDef = ScriptableObject.CreateInstance<EquipmentDef>();
            GauntletEquipDef.name = "InfinityGauntlet";
            GauntletEquipDef.colorIndex = ColorCatalog.ColorIndex.LunarItemDark;
            GauntletEquipDef.appearsInMultiPlayer = true;
            GauntletEquipDef.appearsInSinglePlayer = true;
            GauntletEquipDef.canDrop = true;
            // Matches the 60s recharge given in the description text registered in Init.
            GauntletEquipDef.cooldown = 60f;
            GauntletEquipDef.enigmaCompatible = true;
            GauntletEquipDef.isLunar = true;
            GauntletEquipDef.isBoss = false;
            GauntletEquipDef.unlockableDef = Achievements.gunslingerGauntletDef;
            GauntletEquipDef.pickupModelPrefab = gauntletPickupPrefab;
            GauntletEquipDef.pickupIconSprite = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("gauntlet");
            // These tokens resolve to the strings registered through LanguageAPI in Init.
            GauntletEquipDef.nameToken = "GUNSLINGER_GAUNTLET_ITEM_NAME";
            GauntletEquipDef.descriptionToken = "GUNSLINGER_GAUNTLET_ITEM_DESC";
            GauntletEquipDef.pickupToken = "GUNSLINGER_GAUNTLET_ITEM_PICKUP";
            GauntletEquipDef.loreToken = "GUNSLINGER_GAUNTLET_ITEM_LORE";

            equipDefs.Add(GauntletEquipDef);
        }
    }
}
