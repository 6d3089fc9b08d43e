/*
 * Registers the mod's buff definitions, builds four networked interactables and a reworked shrine
 * from bundle and game assets, retunes cloned projectiles, and assembles a custom crosshair,
 * storing each result in a static field for the rest of the mod. CreatePrefabs reads Gunslinger's
 * two asset bundles, characterColor and config entries, so it must run after those are loaded. The
 * pink, glyph, gameboy and totem prefabs share one recipe: clone a bundle object with PrefabAPI,
 * add NetworkIdentity, Highlight, NetworkTransform, BarrelInteraction, EntityLocator and
 * GenericDisplayNameProvider, then attach that prefab's own behaviour component. Language tokens
 * are registered beside the prefab whose interaction and display-name fields refer to them.
 */
using System;
using System.Linq;
using UnityEngine;
using RoR2;
using RoR2.Projectile;
using UnityEngine.AddressableAssets;
using R2API;
using R2API.Networking;
using UnityEngine.Networking;
using RoR2.Hologram;
using RoR2.Navigation;
using RoR2.Orbs;
using RoR2.UI;
using UnityEngine.UI;

namespace Gunslinger
{
	/// <summary>
	/// Static holder for everything CreatePrefabs builds; every field stays null until that method
	/// has run.
	/// </summary>
	internal class Prefabs
	{
		/// <summary>
		/// Each call makes new objects and registers them again under the same names, so this
		/// should run once. Order matters in two places: curseEyePrefab2 is fully tuned and
		/// registered before curseEyePrefab is cloned from it, and the base crosshair is finished
		/// before the optional tinted clone is made from it.
		/// </summary>
		internal static void CreatePrefabs()
		{
			// BuffDef is a ScriptableObject, so it is made with CreateInstance; passing it to
			// ContentAddition.AddBuffDef is what adds it to the game's buff catalog.
			Prefabs.accursed = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.accursed.name = "accursed";
			Prefabs.accursed.iconSprite = null;
			Prefabs.accursed.buffColor = Gunslinger.characterColor;
			// accursed neither stacks nor shows: isHidden keeps it off the buff display, which is
			// why it can have a null icon.
			Prefabs.accursed.canStack = false;
			Prefabs.accursed.isDebuff = false;
			Prefabs.accursed.isHidden = true;
			ContentAddition.AddBuffDef(Prefabs.accursed);
			Prefabs.wraitharmor = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.wraitharmor.name = "Wraith Armor";
			// WaitForCompletion blocks until the addressable texture is loaded; the Texture2D is
			// then passed to Utils.CreateSprite to get the icon.
			Prefabs.wraitharmor.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Junk/Common/texBuffBodyArmorIcon.tif").WaitForCompletion());
			Prefabs.wraitharmor.buffColor = Gunslinger.characterColor;
			// wraitharmor can stack, so its count on a body can exceed one, unlike deadeye, frenzy
			// and curseMark.
			Prefabs.wraitharmor.canStack = true;
			Prefabs.wraitharmor.isDebuff = false;
			Prefabs.wraitharmor.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.wraitharmor);
			Prefabs.deadeye = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.deadeye.name = "Deadeye";
			Prefabs.deadeye.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Base/CritOnUse/texBuffFullCritIcon.tif").WaitForCompletion());
			Prefabs.deadeye.buffColor = Gunslinger.characterColor;
			Prefabs.deadeye.canStack = false;
			Prefabs.deadeye.isDebuff = false;
			Prefabs.deadeye.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.deadeye);
			Prefabs.frenzy = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.frenzy.name = "Wraith Frenzy";
			Prefabs.frenzy.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Base/Common/texMovespeedBuffIcon.tif").WaitForCompletion());
			Prefabs.frenzy.buffColor = Gunslinger.characterColor;
			Prefabs.frenzy.canStack = false;
			Prefabs.frenzy.isDebuff = false;
			Prefabs.frenzy.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.frenzy);
			Prefabs.curseMark = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.curseMark.name = "Curse Mark";
			Prefabs.curseMark.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Base/Merc/texBuffMercExposeIcon.tif").WaitForCompletion());
			Prefabs.curseMark.buffColor = Gunslinger.characterColor;
			Prefabs.curseMark.canStack = false;
			// curseMark is the only buff here flagged as a debuff.
			Prefabs.curseMark.isDebuff = true;
			Prefabs.curseMark.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.curseMark);
			Prefabs.wickedReady = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.wickedReady.name = "Wicked Ring";
			Prefabs.wickedReady.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Base/Bandit2/texBuffBanditSkullIcon.tif").WaitForCompletion());
			// wickedReady and wickedCooldown load the same icon texture; only the tint tells them
			// apart, this purple versus the grey 0.3 one below.
			Prefabs.wickedReady.buffColor = new Color(0.79216f, 0.6902f, 0.95294f);
			Prefabs.wickedReady.canStack = false;
			Prefabs.wickedReady.isDebuff = false;
			Prefabs.wickedReady.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.wickedReady);
			Prefabs.wickedCooldown = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.wickedCooldown.name = "Wicked Ring Cooldown";
			Prefabs.wickedCooldown.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Base/Bandit2/texBuffBanditSkullIcon.tif").WaitForCompletion());
			Prefabs.wickedCooldown.buffColor = new Color(0.3f, 0.3f, 0.3f);
			Prefabs.wickedCooldown.canStack = false;
			Prefabs.wickedCooldown.isDebuff = false;
			Prefabs.wickedCooldown.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.wickedCooldown);
			Prefabs.unloadBuff = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.unloadBuff.name = "Unload Stacks";
			// The icon comes from the mod's own bundle rather than from addressables, so the asset
			// must exist there as a Sprite.
			Prefabs.unloadBuff.iconSprite = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("texBuffUnload");
			Prefabs.unloadBuff.buffColor = Gunslinger.characterColor;
			// Stackable, so the number of unload stacks is held as the buff count.
			Prefabs.unloadBuff.canStack = true;
			Prefabs.unloadBuff.isDebuff = false;
			Prefabs.unloadBuff.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.unloadBuff);
			// A copy of the bundle's node graph is made; the `as NodeGraph` cast yields null if
			// the asset is another ScriptableObject type, and Instantiate then throws.
			Prefabs.wickedGroundNode = UnityEngine.Object.Instantiate<NodeGraph>(Gunslinger.MainAssetBundle2.LoadAsset<ScriptableObject>("frozenwall - wicked_GroundNodeGraph") as NodeGraph);
			// The Commando material is copied rather than edited, so the game's own material is
			// untouched while this one keeps its shader and property names. White _Color leaves
			// the texture untinted and black _EmColor turns emission off.
			Material pinkMaterial = UnityEngine.Object.Instantiate<Material>(Addressables.LoadAssetAsync<Material>("RoR2/Base/Commando/matCommandoDualies.mat").WaitForCompletion());
			pinkMaterial.SetColor("_Color", new Color(1f, 1f, 1f));
			pinkMaterial.SetTexture("_MainTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("pink").GetTexture("_MainTex"));
			pinkMaterial.SetColor("_EmColor", new Color(0f, 0f, 0f));
			pinkMaterial.SetFloat("_NormalStrength", 1f);
			// Copying pinkMaterial carries over its colour, emission and normal settings; only the
			// main texture is swapped.
			Material ukuleleMaterial = UnityEngine.Object.Instantiate<Material>(pinkMaterial);
			ukuleleMaterial.SetTexture("_MainTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("ukulele").GetTexture("_MainTex"));
			// Each message comes as a plain token and a _2P token, matching the game's pattern for
			// subject chat messages; the pink messages need no {0} name slot.
			LanguageAPI.Add("PINK_INTERACTABLE_NAME", "Pink Guy");
			LanguageAPI.Add("PINK_INTERACTABLE_CONTEXT", "Gibe <style=cIsHealing>Ukulele</style> to Pink Guy");
			LanguageAPI.Add("PINK_INTERACTABLE_USE_MESSAGE", "Hey b0ss, can I habe a <style=cIsHealing>Ukulele</style> blease?");
			LanguageAPI.Add("PINK_INTERACTABLE_USE_MESSAGE_2P", "Hey b0ss, can I habe a <style=cIsHealing>Ukulele</style> blease?");
			LanguageAPI.Add("PINK_INTERACTABLE_NO_USE_MESSAGE", "B0ss you don't habe <style=cIsHealing>Ukulele</style>.");
			LanguageAPI.Add("PINK_INTERACTABLE_NO_USE_MESSAGE_2P", "B0ss you don't habe <style=cIsHealing>Ukulele</style>.");
			// The third argument registers the clone as a network prefab; its name must not clash
			// with any other registered prefab.
			Prefabs.pink = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("pink"), "GunslingerPinkPrefab", true);
			// NetworkIdentity lets the object be spawned across the network and gives
			// NetworkTransform an identity to sync under.
			Prefabs.pink.AddComponent<NetworkIdentity>();
			Highlight pinkHighlight = Prefabs.pink.AddComponent<Highlight>();
			NetworkTransform pinkNetworkTransform = Prefabs.pink.AddComponent<NetworkTransform>();
			// Transform state is sent every 0.1 s (10 times a second) with all three rotation
			// axes; when the remote copy drifts more than 5 units it snaps instead of
			// interpolating. The glyph, gameboy and totem use the same values.
			pinkNetworkTransform.sendInterval = 0.1f;
			pinkNetworkTransform.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			pinkNetworkTransform.movementTheshold = 0.001f;
			pinkNetworkTransform.velocityThreshold = 0.0001f;
			pinkNetworkTransform.snapThreshold = 5f;
			pinkNetworkTransform.interpolateMovement = 1f;
			pinkNetworkTransform.interpolateRotation = 1f;
			// BarrelInteraction gives a named, highlightable interactable; gold and experience
			// rewards are zeroed, so interacting grants neither.
			BarrelInteraction pinkInteraction = Prefabs.pink.AddComponent<BarrelInteraction>();
			pinkInteraction.goldReward = 0;
			pinkInteraction.expReward = 0U;
			pinkInteraction.displayNameToken = "PINK_INTERACTABLE_NAME";
			pinkInteraction.contextToken = "PINK_INTERACTABLE_CONTEXT";
			// Transform.Find returns null for a missing child and .gameObject then throws, so the
			// bundle prefab must have children named pinkidle, pinkplaying and ukulele.
			GameObject pinkIdle = Prefabs.pink.transform.Find("pinkidle").gameObject;
			pinkIdle.AddComponent<NetworkIdentity>();
			MeshRenderer pinkIdleRenderer = pinkIdle.GetComponent<MeshRenderer>();
			MeshRenderer pinkPlayingRenderer = Prefabs.pink.transform.Find("pinkplaying").gameObject.GetComponent<MeshRenderer>();
			MeshRenderer ukuleleRenderer = Prefabs.pink.transform.Find("ukulele").gameObject.GetComponent<MeshRenderer>();
			pinkIdleRenderer.material = pinkMaterial;
			pinkPlayingRenderer.material = pinkMaterial;
			ukuleleRenderer.material = ukuleleMaterial;
			// Only pinkidle stays active in the prefab; the playing pose and ukulele start hidden,
			// and the highlight outlines the idle mesh.
			Prefabs.pink.transform.Find("pinkplaying").gameObject.SetActive(false);
			Prefabs.pink.transform.Find("ukulele").gameObject.SetActive(false);
			pinkHighlight.targetRenderer = pinkIdleRenderer;
			// The EntityLocator on the mesh child points at the root, so a hit on the child's
			// collider resolves to the whole interactable.
			EntityLocator pinkEntityLocator = pinkIdle.AddComponent<EntityLocator>();
			pinkEntityLocator.entity = Prefabs.pink;
			GenericDisplayNameProvider pinkDisplayName = Prefabs.pink.AddComponent<GenericDisplayNameProvider>();
			pinkDisplayName.displayToken = "PINK_INTERACTABLE_NAME";
			Prefabs.pink.AddComponent<PinkBehaviour>();
			// The {0} in the glyph and later totem and shrine messages is the acting player's
			// name; the _2P forms address that player directly and have no slot.
			LanguageAPI.Add("GLYPH_INTERACTABLE_NAME", "Wicked Glyph");
			LanguageAPI.Add("GLYPH_INTERACTABLE_CONTEXT", "Commune With Wicked Glyph");
			LanguageAPI.Add("GLYPH_INTERACTABLE_USE_MESSAGE", "<style=cIsHealth>{0} communed with the last glyph. The Wicked King awaits.</style>");
			LanguageAPI.Add("GLYPH_INTERACTABLE_USE_MESSAGE_2P", "<style=cIsHealth>You communed with the last glyph. The Wicked King awaits.</style>");
			LanguageAPI.Add("GLYPH_INTERACTABLE_REMAINING_USE_MESSAGE", "<style=cIsHealth>{0} communed with a glyph. Find the others if you wish to meet The Wicked King.</style>");
			LanguageAPI.Add("GLYPH_INTERACTABLE_REMAINING_USE_MESSAGE_2P", "<style=cIsHealth>You communed with a glyph. Find the others if you wish to meet The Wicked King.</style>");
			// Same recipe as pink, with the glyph mesh child kept in wickedGlyphMesh for later
			// use.
			Prefabs.wickedGlyph = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("glyphIdle"), "GunslingerGlyphPrefab", true);
			Prefabs.wickedGlyph.AddComponent<NetworkIdentity>();
			Highlight glyphHighlight = Prefabs.wickedGlyph.AddComponent<Highlight>();
			NetworkTransform glyphNetworkTransform = Prefabs.wickedGlyph.AddComponent<NetworkTransform>();
			glyphNetworkTransform.sendInterval = 0.1f;
			glyphNetworkTransform.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			glyphNetworkTransform.movementTheshold = 0.001f;
			glyphNetworkTransform.velocityThreshold = 0.0001f;
			glyphNetworkTransform.snapThreshold = 5f;
			glyphNetworkTransform.interpolateMovement = 1f;
			glyphNetworkTransform.interpolateRotation = 1f;
			BarrelInteraction glyphInteraction = Prefabs.wickedGlyph.AddComponent<BarrelInteraction>();
			glyphInteraction.goldReward = 0;
			glyphInteraction.expReward = 0U;
			glyphInteraction.displayNameToken = "GLYPH_INTERACTABLE_NAME";
			glyphInteraction.contextToken = "GLYPH_INTERACTABLE_CONTEXT";
			Prefabs.wickedGlyphMesh = Prefabs.wickedGlyph.transform.Find("glyph").gameObject;
			Prefabs.wickedGlyphMesh.AddComponent<NetworkIdentity>();
			Prefabs.wickedGlyphMesh.transform.SetParent(Prefabs.wickedGlyph.transform);
			glyphHighlight.targetRenderer = Prefabs.wickedGlyphMesh.GetComponent<MeshRenderer>();
			EntityLocator glyphEntityLocator = Prefabs.wickedGlyphMesh.AddComponent<EntityLocator>();
			glyphEntityLocator.entity = Prefabs.wickedGlyph;
			GenericDisplayNameProvider glyphDisplayName = Prefabs.wickedGlyph.AddComponent<GenericDisplayNameProvider>();
			glyphDisplayName.displayToken = "GLYPH_INTERACTABLE_NAME";
			Prefabs.wickedGlyph.AddComponent<GlyphBehaviour>();
			// Same material recipe as pinkMaterial, with the gameboy texture.
			Material gameboyMaterial = UnityEngine.Object.Instantiate<Material>(Addressables.LoadAssetAsync<Material>("RoR2/Base/Commando/matCommandoDualies.mat").WaitForCompletion());
			gameboyMaterial.SetColor("_Color", new Color(1f, 1f, 1f));
			gameboyMaterial.SetTexture("_MainTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("gameboy").GetTexture("_MainTex"));
			gameboyMaterial.SetColor("_EmColor", new Color(0f, 0f, 0f));
			gameboyMaterial.SetFloat("_NormalStrength", 1f);
			LanguageAPI.Add("GAMEBOY_INTERACTABLE_NAME", "Game Boy");
			LanguageAPI.Add("GAMEBOY_INTERACTABLE_CONTEXT", "Insert <style=cIsHealing>Fuel Cell</style>");
			// Same recipe as the other interactables; its single mesh child is named gameboy, like
			// the bundle asset.
			Prefabs.gameboy = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("gameboy"), "GunslingerGameBoyPrefab", true);
			Prefabs.gameboy.AddComponent<NetworkIdentity>();
			Highlight gameboyHighlight = Prefabs.gameboy.AddComponent<Highlight>();
			NetworkTransform gameboyNetworkTransform = Prefabs.gameboy.AddComponent<NetworkTransform>();
			gameboyNetworkTransform.sendInterval = 0.1f;
			gameboyNetworkTransform.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			gameboyNetworkTransform.movementTheshold = 0.001f;
			gameboyNetworkTransform.velocityThreshold = 0.0001f;
			gameboyNetworkTransform.snapThreshold = 5f;
			gameboyNetworkTransform.interpolateMovement = 1f;
			gameboyNetworkTransform.interpolateRotation = 1f;
			BarrelInteraction gameboyInteraction = Prefabs.gameboy.AddComponent<BarrelInteraction>();
			gameboyInteraction.goldReward = 0;
			gameboyInteraction.expReward = 0U;
			gameboyInteraction.displayNameToken = "GAMEBOY_INTERACTABLE_NAME";
			gameboyInteraction.contextToken = "GAMEBOY_INTERACTABLE_CONTEXT";
			GameObject gameboyMesh = Prefabs.gameboy.transform.Find("gameboy").gameObject;
			gameboyMesh.AddComponent<NetworkIdentity>();
			MeshRenderer gameboyRenderer = gameboyMesh.GetComponent<MeshRenderer>();
			gameboyRenderer.material = gameboyMaterial;
			gameboyHighlight.targetRenderer = gameboyRenderer;
			EntityLocator gameboyEntityLocator = gameboyMesh.AddComponent<EntityLocator>();
			gameboyEntityLocator.entity = Prefabs.gameboy;
			GenericDisplayNameProvider gameboyDisplayName = Prefabs.gameboy.AddComponent<GenericDisplayNameProvider>();
			gameboyDisplayName.displayToken = "GAMEBOY_INTERACTABLE_NAME";
			Prefabs.gameboy.AddComponent<GameBehaviour>();
			LanguageAPI.Add("TOTEM_INTERACTABLE_NAME", "Wicked Totem");
			LanguageAPI.Add("TOTEM_INTERACTABLE_CONTEXT", "Cleanse Wicked Totem");
			LanguageAPI.Add("TOTEM_INTERACTABLE_USE_MESSAGE", "<style=cIsHealth>{0} cleansed the totem. The Wicked King awaits.</style>");
			LanguageAPI.Add("TOTEM_INTERACTABLE_USE_MESSAGE_2P", "<style=cIsHealth>You cleansed the totem. The Wicked King awaits.</style>");
			// Same recipe, with the totem mesh child kept in wickedTotemMesh.
			Prefabs.wickedTotem = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("toteminteractable"), "GunslingerTotemPrefab", true);
			Prefabs.wickedTotem.AddComponent<NetworkIdentity>();
			Highlight totemHighlight = Prefabs.wickedTotem.AddComponent<Highlight>();
			NetworkTransform totemNetworkTransform = Prefabs.wickedTotem.AddComponent<NetworkTransform>();
			totemNetworkTransform.sendInterval = 0.1f;
			totemNetworkTransform.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			totemNetworkTransform.movementTheshold = 0.001f;
			totemNetworkTransform.velocityThreshold = 0.0001f;
			totemNetworkTransform.snapThreshold = 5f;
			totemNetworkTransform.interpolateMovement = 1f;
			totemNetworkTransform.interpolateRotation = 1f;
			BarrelInteraction totemInteraction = Prefabs.wickedTotem.AddComponent<BarrelInteraction>();
			totemInteraction.goldReward = 0;
			totemInteraction.expReward = 0U;
			totemInteraction.displayNameToken = "TOTEM_INTERACTABLE_NAME";
			totemInteraction.contextToken = "TOTEM_INTERACTABLE_CONTEXT";
			Prefabs.wickedTotemMesh = Prefabs.wickedTotem.transform.Find("totem").gameObject;
			Prefabs.wickedTotemMesh.AddComponent<NetworkIdentity>();
			totemHighlight.targetRenderer = Prefabs.wickedTotemMesh.GetComponent<MeshRenderer>();
			EntityLocator totemEntityLocator = Prefabs.wickedTotemMesh.AddComponent<EntityLocator>();
			totemEntityLocator.entity = Prefabs.wickedTotem;
			GenericDisplayNameProvider totemDisplayName = Prefabs.wickedTotem.AddComponent<GenericDisplayNameProvider>();
			totemDisplayName.displayToken = "TOTEM_INTERACTABLE_NAME";
			Prefabs.wickedTotem.AddComponent<TotemBehaviour>();
			Prefabs.wickedGroundNode = UnityEngine.Object.Instantiate<NodeGraph>(Gunslinger.MainAssetBundle2.LoadAsset<ScriptableObject>("frozenwall - wicked_GroundNodeGraph") as NodeGraph);
			// Cloning the blood shrine keeps its purchase, hologram, dither, display-name and
			// highlight components; they are fetched here, before its children are destroyed.
			Prefabs.wickedShrinePrefab = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/ShrineBlood/ShrineBlood.prefab").WaitForCompletion(), "WickedShrine", true);
			DitherModel shrineDither = Prefabs.wickedShrinePrefab.GetComponent<DitherModel>();
			PurchaseInteraction shrinePurchase = Prefabs.wickedShrinePrefab.GetComponent<PurchaseInteraction>();
			HologramProjector shrineHologram = Prefabs.wickedShrinePrefab.GetComponent<HologramProjector>();
			GenericDisplayNameProvider shrineDisplayName = Prefabs.wickedShrinePrefab.GetComponent<GenericDisplayNameProvider>();
			ShrineBloodBehavior shrineBlood = Prefabs.wickedShrinePrefab.GetComponent<ShrineBloodBehavior>();
			Highlight shrineHighlight = Prefabs.wickedShrinePrefab.GetComponent<Highlight>();
			// The shrine clone keeps its ShrineBloodBehavior reference in shrineBlood, which is
			// still written below after this Destroy call; Object.Destroy is deferred to the end
			// of the frame, so those writes land on a component that is then removed.
			UnityEngine.Object.Destroy(Prefabs.wickedShrinePrefab.GetComponent<ShrineBloodBehavior>());
			// Destroy is deferred to the end of the frame, so the children stay in place while
			// this loop walks the transform; the shrine's old model is replaced by the king model
			// below.
			foreach (Transform child in Prefabs.wickedShrinePrefab.transform)
			{
				UnityEngine.Object.Destroy(child.gameObject);
			}
			LanguageAPI.Add("WICKED_SHRINE_INTERACTABLE_NAME", "Wicked King");
			LanguageAPI.Add("WICKED_SHRINE_INTERACTABLE_CONTEXT", "Offer to Wicked King");
			LanguageAPI.Add("WICKED_SHRINE_USE_MESSAGE", "<style=cIsHealth>{0}'s sacrifice accepted. The Dark Spirits have been summoned.</style>");
			LanguageAPI.Add("WICKED_SHRINE_USE_MESSAGE_2P", "<style=cIsHealth>Your sacrifice was accepted. The Dark Spirits have been summoned.</style>");
			LanguageAPI.Add("FAKE_WICKED_SHRINE_USE_MESSAGE", "<style=cIsHealth>Go ahead. Take it.</style>");
			LanguageAPI.Add("FAKE_WICKED_SHRINE_USE_MESSAGE_2P", "<style=cIsHealth>Go ahead. Take it.</style>");
			LanguageAPI.Add("FAKE_WICKED_SHRINE_FOOL_MESSAGE", string.Concat(new string[]
			{
				"<style=cIsHealth>You fools.</style>",
				Environment.NewLine,
				"<style=cIsHealth>Did you really thought I would give you such power for free?</style>",
				Environment.NewLine,
				"<style=cIsHealth>What a grand and intoxicating innocence.</style>"
			}));
			LanguageAPI.Add("FAKE_WICKED_SHRINE_FOOL_MESSAGE_2P", string.Concat(new string[]
			{
				"<style=cIsHealth>You fool.</style>",
				Environment.NewLine,
				"<style=cIsHealth>Did you really thought I would give you such power for free?</style>",
				Environment.NewLine,
				"<style=cIsHealth>What a grand and intoxicating innocence.</style>"
			}));
			// A copy of the "king" asset is made, so the NetworkIdentity and EntityLocator added
			// here leave the loaded bundle asset as it was; the copy keeps the asset's name.
			GameObject kingModel = UnityEngine.Object.Instantiate(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("king"));
			// Instantiate names the copy "king(Clone)"; resetting it to "king" is what lets the
			// Find("king") lookup for the highlight target succeed.
			kingModel.name = "king";
			kingModel.AddComponent<NetworkIdentity>();
			// As with the interactables, hits on the king model's collider resolve to the shrine
			// root.
			kingModel.AddComponent<EntityLocator>().entity = Prefabs.wickedShrinePrefab;
			kingModel.transform.SetParent(Prefabs.wickedShrinePrefab.transform);
			kingModel.transform.localPosition = Vector3.zero;
			// The dither bounds come from the king model's MeshCollider, so the asset must carry
			// one; renderers is cleared because the old model's renderers are being destroyed.
			shrineDither.bounds = kingModel.GetComponent<MeshCollider>();
			shrineDither.renderers = null;
			// What 25 is charged in comes from the cloned shrine's cost type, which this code
			// leaves unchanged.
			shrinePurchase.cost = 25;
			shrinePurchase.displayNameToken = "WICKED_SHRINE_INTERACTABLE_NAME";
			shrinePurchase.contextToken = "WICKED_SHRINE_INTERACTABLE_CONTEXT";
			GameObject hologramPivot = new GameObject("hologramPivot");
			hologramPivot.transform.SetParent(Prefabs.wickedShrinePrefab.transform);
			// The hologram pivot sits 4 units above and 2 units forward of the shrine root, in the
			// shrine's local space.
			hologramPivot.transform.localPosition = new Vector3(0f, 4f, 2f);
			shrineHologram.hologramPivot = hologramPivot.transform;
			shrineDisplayName.displayToken = "WICKED_SHRINE_INTERACTABLE_NAME";
			shrineBlood.maxPurchaseCount = 1;
			shrineBlood.goldToPaidHpRatio = 0f;
			shrineHighlight.targetRenderer = Prefabs.wickedShrinePrefab.transform.Find("king").gameObject.GetComponent<MeshRenderer>();
			// darkMat is the game's addressable material itself, not a copy, so any edit to it
			// changes it everywhere it is used.
			Prefabs.darkMat = Addressables.LoadAssetAsync<Material>("RoR2/InDev/matEcho.mat").WaitForCompletion();
			// The curse eye starts as a clone of the Captain tazer; removing
			// ProjectileStickOnImpact stops it sticking to what it hits.
			Prefabs.curseEyePrefab2 = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/Captain/CaptainTazer.prefab").WaitForCompletion(), "CurseEyeProjectile2", true);
			UnityEngine.Object.Destroy(Prefabs.curseEyePrefab2.GetComponent<ProjectileStickOnImpact>());
			ProjectileImpactExplosion eyeExplosion = Prefabs.curseEyePrefab2.GetComponent<ProjectileImpactExplosion>();
			// The eye ends on hitting world geometry or after 3 s; at 380 units per second that
			// caps its flight at 3 × 380 = 1140 units. It explodes at once on impact with a 9-unit
			// blast.
			eyeExplosion.destroyOnWorld = true;
			eyeExplosion.lifetime = 3f;
			eyeExplosion.lifetimeAfterImpact = 0f;
			eyeExplosion.blastRadius = 9f;
			eyeExplosion.impactEffect = Addressables.LoadAssetAsync<GameObject>("RoR2/Base/GreaterWisp/OmniExplosionVFXGreaterWisp.prefab").WaitForCompletion();
			ProjectileSimple eyeProjectileSimple = Prefabs.curseEyePrefab2.GetComponent<ProjectileSimple>();
			eyeProjectileSimple.desiredForwardSpeed = 380f;
			ProjectileController eyeController = Prefabs.curseEyePrefab2.GetComponent<ProjectileController>();
			// An empty GameObject stands as the ghost, so no visible model follows the projectile.
			eyeController.ghostPrefab = new GameObject();
			ProjectileDamage eyeDamage = Prefabs.curseEyePrefab2.GetComponent<ProjectileDamage>();
			eyeDamage.damageType = DamageType.Generic;
			ContentAddition.AddProjectile(Prefabs.curseEyePrefab2);
			// curseEyePrefab inherits every setting above from curseEyePrefab2; only the damage
			// type differs, SlowOnHit here versus Generic there.
			Prefabs.curseEyePrefab = PrefabAPI.InstantiateClone(Prefabs.curseEyePrefab2, "CurseEyeProjectile", true);
			ProjectileDamage slowingEyeDamage = Prefabs.curseEyePrefab.GetComponent<ProjectileDamage>();
			slowingEyeDamage.damageType = DamageType.SlowOnHit;
			ContentAddition.AddProjectile(Prefabs.curseEyePrefab);
			// The curse orb starts from the BFG beam sphere; ProjectileDeployToOwner is removed
			// from the clone.
			Prefabs.curseOrbPrefab = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/BFG/BeamSphere.prefab").WaitForCompletion(), "CurseOrbProjectile", true);
			UnityEngine.Object.Destroy(Prefabs.curseOrbPrefab.GetComponent<ProjectileDeployToOwner>());
			ProjectileProximityBeamController orbBeam = Prefabs.curseOrbPrefab.GetComponent<ProjectileProximityBeamController>();
			// orbExplosion and orbImpactExplosion are the same ProjectileImpactExplosion, fetched
			// twice; both blast settings below apply to one component.
			ProjectileImpactExplosion orbExplosion = Prefabs.curseOrbPrefab.GetComponent<ProjectileImpactExplosion>();
			ProjectileSimple orbProjectileSimple = Prefabs.curseOrbPrefab.GetComponent<ProjectileSimple>();
			ProjectileImpactExplosion orbImpactExplosion = Prefabs.curseOrbPrefab.GetComponent<ProjectileImpactExplosion>();
			ProjectileController orbController = Prefabs.curseOrbPrefab.GetComponent<ProjectileController>();
			ProjectileDamage orbDamage = Prefabs.curseOrbPrefab.GetComponent<ProjectileDamage>();
			// The beam ticks every 0.05 s, 20 times a second, at 0.042 of base damage, about 20 ×
			// 0.042 = 0.84 of base damage per second per target; proc coefficient 0 means its
			// ticks trigger no procs.
			orbBeam.damageCoefficient = 0.042f;
			orbBeam.attackInterval = 0.05f;
			orbBeam.procCoefficient = 0f;
			orbExplosion.blastDamageCoefficient = 1f;
			// At 25 units per second the orb is slow, unlike the 380 of the eye.
			orbProjectileSimple.desiredForwardSpeed = 25f;
			orbImpactExplosion.blastProcCoefficient = 0.5f;
			orbController.procCoefficient = 0.5f;
			orbDamage.damageType = DamageType.Nullify;
			// Gravity is turned on for the orb, and AntiGravityForce gets the same Rigidbody with
			// a 0.7 coefficient to counter part of that gravity.
			Rigidbody orbRigidbody = Prefabs.curseOrbPrefab.GetComponent<Rigidbody>();
			orbRigidbody.useGravity = true;
			AntiGravityForce antiGravityForce = Prefabs.curseOrbPrefab.AddComponent<AntiGravityForce>();
			antiGravityForce.antiGravityCoefficient = 0.7f;
			antiGravityForce.rb = orbRigidbody;
			ContentAddition.AddProjectile(Prefabs.curseOrbPrefab);
			// A copy of the bundle material is tinted, so the white colour does not alter the
			// bundle asset.
			Material crosshairMaterial = UnityEngine.Object.Instantiate<Material>(Gunslinger.MainAssetBundle.LoadAsset<Material>("CrosshairMat"));
			crosshairMaterial.SetColor("_Color", Color.white);
			// The crosshair is UI only, so the clone is not registered for networking.
			Prefabs.crosshairPrefab = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/UI/StandardCrosshair.prefab").WaitForCompletion(), "GunslingerCrosshair", false);
			// The standard image and child graphics are removed; emptying spriteSpreadPositions
			// keeps CrosshairController from moving any of the destroyed children.
			UnityEngine.Object.Destroy(Prefabs.crosshairPrefab.GetComponent<RawImage>());
			foreach (Transform child in Prefabs.crosshairPrefab.transform)
			{
				UnityEngine.Object.Destroy(child.gameObject);
			}
			Prefabs.crosshairPrefab.GetComponent<CrosshairController>().spriteSpreadPositions = Array.Empty<CrosshairController.SpritePosition>();
			// Creating the object with a RectTransform makes it a UI element, so the `as
			// RectTransform` cast below is never null.
			GameObject crosshairImage = new GameObject("CrosshairImage", new Type[]
			{
				typeof(RectTransform)
			});
			RectTransform rectTransform = crosshairImage.transform as RectTransform;
			rectTransform.localPosition = new Vector2(0f, 0f);
			// Width and height both come from crosshairSize, so the image is square; the config
			// value is read once here, and later changes do not resize this prefab.
			rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, Gunslinger.crosshairSize.Value);
			rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, Gunslinger.crosshairSize.Value);
			crosshairImage.transform.SetParent(Prefabs.crosshairPrefab.transform);
			Image image = crosshairImage.AddComponent<Image>();
			image.sprite = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("crosshair");
			image.material = crosshairMaterial;
			// GunslingerCrosshairController is added on top of the existing CrosshairController,
			// which is kept.
			Prefabs.crosshairPrefab.AddComponent<GunslingerCrosshairController>();
			// enableNewVegasMode is also read once, at creation; the tinted clone exists only when
			// it is on.
			if (Gunslinger.enableNewVegasMode.Value)
			{
				GameObject newVegasCrosshair = PrefabAPI.InstantiateClone(Prefabs.crosshairPrefab, "idkhoworwhy", true);
				// The amber tint is set on the material shared by the clone's Image, which is
				// crosshairMaterial unless cloning copied it; if shared, the base crosshair is tinted
				// too.
				newVegasCrosshair.transform.GetComponentInChildren<Image>().material.SetColor("_Color", new Color(1f, 0.71373f, 0.25882f));
			}
		}
		/// <summary>
		/// The four interactable prefabs; these clones carry the added networking and interaction
		/// components, which the bundle assets lack.
		/// </summary>
		internal static GameObject pink;
		internal static GameObject wickedGlyph;
		internal static GameObject gameboy;
		internal static GameObject wickedTotem;
		/// <summary>
		/// Mesh children of the totem and glyph prefabs, kept so they can be reached without
		/// another Find.
		/// </summary>
		internal static GameObject wickedTotemMesh;
		internal static GameObject wickedGlyphMesh;
		internal static NodeGraph wickedAirNode;
		/// <summary>
		/// A copy of the bundle's ground node graph, so changes to it leave the bundle asset as
		/// loaded.
		/// </summary>
		internal static NodeGraph wickedGroundNode;
		/// <summary>
		/// The king shrine built from the blood shrine, with a 25 cost and one purchase.
		/// </summary>
		internal static GameObject wickedShrinePrefab;
		/// <summary>
		/// Buff definitions, each registered with ContentAddition before it is stored here.
		/// </summary>
		internal static BuffDef wraitharmor;
		internal static BuffDef deadeye;
		internal static BuffDef frenzy;
		internal static BuffDef curseMark;
		internal static BuffDef wickedReady;
		internal static BuffDef wickedCooldown;
		internal static BuffDef unloadBuff;
		internal static BuffDef accursed;
		internal static Material darkMat;
		/// <summary>
		/// Slow beam orb with partial gravity and Nullify damage.
		/// </summary>
		internal static GameObject curseOrbPrefab;
		/// <summary>
		/// Slowing variant of the curse eye, cloned from curseEyePrefab2.
		/// </summary>
		internal static GameObject curseEyePrefab;
		internal static GameObject unloadProjectile;
		internal static GameObject unloadProjectileGhost;
		/// <summary>
		/// Generic-damage curse eye, the base that curseEyePrefab copies.
		/// </summary>
		internal static GameObject curseEyePrefab2;
		/// <summary>
		/// Non-networked UI crosshair with a single square image sized from config.
		/// </summary>
		internal static GameObject crosshairPrefab;
	}
}
