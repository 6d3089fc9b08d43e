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
	internal class Prefabs
	{
		internal static void CreatePrefabs()
		{
			Prefabs.accursed = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.accursed.name = "accursed";
			Prefabs.accursed.iconSprite = null;
			Prefabs.accursed.buffColor = Gunslinger.characterColor;
			Prefabs.accursed.canStack = false;
			Prefabs.accursed.isDebuff = false;
			Prefabs.accursed.isHidden = true;
			ContentAddition.AddBuffDef(Prefabs.accursed);
			Prefabs.wraitharmor = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.wraitharmor.name = "Wraith Armor";
			Prefabs.wraitharmor.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Junk/Common/texBuffBodyArmorIcon.tif").WaitForCompletion());
			Prefabs.wraitharmor.buffColor = Gunslinger.characterColor;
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
			Prefabs.curseMark.isDebuff = true;
			Prefabs.curseMark.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.curseMark);
			Prefabs.wickedReady = ScriptableObject.CreateInstance<BuffDef>();
			Prefabs.wickedReady.name = "Wicked Ring";
			Prefabs.wickedReady.iconSprite = Utils.CreateSprite(Addressables.LoadAssetAsync<Texture2D>("RoR2/Base/Bandit2/texBuffBanditSkullIcon.tif").WaitForCompletion());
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
			Prefabs.unloadBuff.iconSprite = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("texBuffUnload");
			Prefabs.unloadBuff.buffColor = Gunslinger.characterColor;
			Prefabs.unloadBuff.canStack = true;
			Prefabs.unloadBuff.isDebuff = false;
			Prefabs.unloadBuff.eliteDef = null;
			ContentAddition.AddBuffDef(Prefabs.unloadBuff);
			Prefabs.wickedGroundNode = UnityEngine.Object.Instantiate<NodeGraph>(Gunslinger.MainAssetBundle2.LoadAsset<ScriptableObject>("frozenwall - wicked_GroundNodeGraph") as NodeGraph);
			Material material = UnityEngine.Object.Instantiate<Material>(Addressables.LoadAssetAsync<Material>("RoR2/Base/Commando/matCommandoDualies.mat").WaitForCompletion());
			material.SetColor("_Color", new Color(1f, 1f, 1f));
			material.SetTexture("_MainTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("pink").GetTexture("_MainTex"));
			material.SetColor("_EmColor", new Color(0f, 0f, 0f));
			material.SetFloat("_NormalStrength", 1f);
			Material material2 = UnityEngine.Object.Instantiate<Material>(material);
			material2.SetTexture("_MainTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("ukulele").GetTexture("_MainTex"));
			LanguageAPI.Add("PINK_INTERACTABLE_NAME", "Pink Guy");
			LanguageAPI.Add("PINK_INTERACTABLE_CONTEXT", "Gibe <style=cIsHealing>Ukulele</style> to Pink Guy");
			LanguageAPI.Add("PINK_INTERACTABLE_USE_MESSAGE", "Hey b0ss, can I habe a <style=cIsHealing>Ukulele</style> blease?");
			LanguageAPI.Add("PINK_INTERACTABLE_USE_MESSAGE_2P", "Hey b0ss, can I habe a <style=cIsHealing>Ukulele</style> blease?");
			LanguageAPI.Add("PINK_INTERACTABLE_NO_USE_MESSAGE", "B0ss you don't habe <style=cIsHealing>Ukulele</style>.");
			LanguageAPI.Add("PINK_INTERACTABLE_NO_USE_MESSAGE_2P", "B0ss you don't habe <style=cIsHealing>Ukulele</style>.");
			Prefabs.pink = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("pink"), "GunslingerPinkPrefab", true);
			// A network identity and transform sync let the server position the prop for clients;
			// the same settings are repeated for the glyph, console and totem.
			Prefabs.pink.AddComponent<NetworkIdentity>();
			Highlight highlight = Prefabs.pink.AddComponent<Highlight>();
			NetworkTransform networkTransform = Prefabs.pink.AddComponent<NetworkTransform>();
			networkTransform.sendInterval = 0.1f;
			networkTransform.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			networkTransform.movementTheshold = 0.001f;
			networkTransform.velocityThreshold = 0.0001f;
			// Snaps instead of interpolating when the remote position is off by more than 5 units.
			networkTransform.snapThreshold = 5f;
			networkTransform.interpolateMovement = 1f;
			networkTransform.interpolateRotation = 1f;
			BarrelInteraction barrelInteraction = Prefabs.pink.AddComponent<BarrelInteraction>();
			// No gold or experience reward, so the barrel interaction only serves as a use prompt.
			barrelInteraction.goldReward = 0;
			barrelInteraction.expReward = 0U;
			barrelInteraction.displayNameToken = "PINK_INTERACTABLE_NAME";
			barrelInteraction.contextToken = "PINK_INTERACTABLE_CONTEXT";
			GameObject gameObject = Prefabs.pink.transform.Find("pinkidle").gameObject;
			gameObject.AddComponent<NetworkIdentity>();
			MeshRenderer component = gameObject.GetComponent<MeshRenderer>();
			MeshRenderer component2 = Prefabs.pink.transform.Find("pinkplaying").gameObject.GetComponent<MeshRenderer>();
			MeshRenderer component3 = Prefabs.pink.transform.Find("ukulele").gameObject.GetComponent<MeshRenderer>();
			component.material = material;
			component2.material = material;
			component3.material = material2;
			// Only the idle mesh starts visible; the playing pose and ukulele stay hidden in the
			// prefab.
			Prefabs.pink.transform.Find("pinkplaying").gameObject.SetActive(false);
			Prefabs.pink.transform.Find("ukulele").gameObject.SetActive(false);
			// The highlight outlines the idle mesh only, even while the hidden meshes are shown.
			highlight.targetRenderer = component;
			// The EntityLocator sits on the child mesh so a raycast on that collider resolves to
			// the root prop.
			EntityLocator entityLocator = gameObject.AddComponent<EntityLocator>();
			entityLocator.entity = Prefabs.pink;
			GenericDisplayNameProvider genericDisplayNameProvider = Prefabs.pink.AddComponent<GenericDisplayNameProvider>();
			genericDisplayNameProvider.displayToken = "PINK_INTERACTABLE_NAME";
			Prefabs.pink.AddComponent<PinkBehaviour>();
			LanguageAPI.Add("GLYPH_INTERACTABLE_NAME", "Wicked Glyph");
			LanguageAPI.Add("GLYPH_INTERACTABLE_CONTEXT", "Commune With Wicked Glyph");
			LanguageAPI.Add("GLYPH_INTERACTABLE_USE_MESSAGE", "<style=cIsHealth>{0} communed with the last glyph. The Wicked King awaits.</style>");
			LanguageAPI.Add("GLYPH_INTERACTABLE_USE_MESSAGE_2P", "<style=cIsHealth>You communed with the last glyph. The Wicked King awaits.</style>");
			LanguageAPI.Add("GLYPH_INTERACTABLE_REMAINING_USE_MESSAGE", "<style=cIsHealth>{0} communed with a glyph. Find the others if you wish to meet The Wicked King.</style>");
			LanguageAPI.Add("GLYPH_INTERACTABLE_REMAINING_USE_MESSAGE_2P", "<style=cIsHealth>You communed with a glyph. Find the others if you wish to meet The Wicked King.</style>");
			Prefabs.wickedGlyph = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("glyphIdle"), "GunslingerGlyphPrefab", true);
			Prefabs.wickedGlyph.AddComponent<NetworkIdentity>();
			Highlight highlight2 = Prefabs.wickedGlyph.AddComponent<Highlight>();
			NetworkTransform networkTransform2 = Prefabs.wickedGlyph.AddComponent<NetworkTransform>();
			networkTransform2.sendInterval = 0.1f;
			networkTransform2.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			networkTransform2.movementTheshold = 0.001f;
			networkTransform2.velocityThreshold = 0.0001f;
			networkTransform2.snapThreshold = 5f;
			networkTransform2.interpolateMovement = 1f;
			networkTransform2.interpolateRotation = 1f;
			BarrelInteraction barrelInteraction2 = Prefabs.wickedGlyph.AddComponent<BarrelInteraction>();
			barrelInteraction2.goldReward = 0;
			barrelInteraction2.expReward = 0U;
			barrelInteraction2.displayNameToken = "GLYPH_INTERACTABLE_NAME";
			barrelInteraction2.contextToken = "GLYPH_INTERACTABLE_CONTEXT";
			Prefabs.wickedGlyphMesh = Prefabs.wickedGlyph.transform.Find("glyph").gameObject;
			Prefabs.wickedGlyphMesh.AddComponent<NetworkIdentity>();
			// The glyph mesh is reparented to its root, which it was found under already.
			Prefabs.wickedGlyphMesh.transform.SetParent(Prefabs.wickedGlyph.transform);
			highlight2.targetRenderer = Prefabs.wickedGlyphMesh.GetComponent<MeshRenderer>();
			EntityLocator entityLocator2 = Prefabs.wickedGlyphMesh.AddComponent<EntityLocator>();
			entityLocator2.entity = Prefabs.wickedGlyph;
			GenericDisplayNameProvider genericDisplayNameProvider2 = Prefabs.wickedGlyph.AddComponent<GenericDisplayNameProvider>();
			genericDisplayNameProvider2.displayToken = "GLYPH_INTERACTABLE_NAME";
			Prefabs.wickedGlyph.AddComponent<GlyphBehaviour>();
			Material material3 = UnityEngine.Object.Instantiate<Material>(Addressables.LoadAssetAsync<Material>("RoR2/Base/Commando/matCommandoDualies.mat").WaitForCompletion());
			material3.SetColor("_Color", new Color(1f, 1f, 1f));
			material3.SetTexture("_MainTex", Gunslinger.MainAssetBundle.LoadAsset<Material>("gameboy").GetTexture("_MainTex"));
			material3.SetColor("_EmColor", new Color(0f, 0f, 0f));
			material3.SetFloat("_NormalStrength", 1f);
			LanguageAPI.Add("GAMEBOY_INTERACTABLE_NAME", "Game Boy");
			LanguageAPI.Add("GAMEBOY_INTERACTABLE_CONTEXT", "Insert <style=cIsHealing>Fuel Cell</style>");
			Prefabs.gameboy = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("gameboy"), "GunslingerGameBoyPrefab", true);
			Prefabs.gameboy.AddComponent<NetworkIdentity>();
			Highlight highlight3 = Prefabs.gameboy.AddComponent<Highlight>();
			NetworkTransform networkTransform3 = Prefabs.gameboy.AddComponent<NetworkTransform>();
			networkTransform3.sendInterval = 0.1f;
			networkTransform3.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			networkTransform3.movementTheshold = 0.001f;
			networkTransform3.velocityThreshold = 0.0001f;
			networkTransform3.snapThreshold = 5f;
			networkTransform3.interpolateMovement = 1f;
			networkTransform3.interpolateRotation = 1f;
			BarrelInteraction barrelInteraction3 = Prefabs.gameboy.AddComponent<BarrelInteraction>();
			barrelInteraction3.goldReward = 0;
			barrelInteraction3.expReward = 0U;
			barrelInteraction3.displayNameToken = "GAMEBOY_INTERACTABLE_NAME";
			barrelInteraction3.contextToken = "GAMEBOY_INTERACTABLE_CONTEXT";
			GameObject gameObject2 = Prefabs.gameboy.transform.Find("gameboy").gameObject;
			gameObject2.AddComponent<NetworkIdentity>();
			MeshRenderer component4 = gameObject2.GetComponent<MeshRenderer>();
			component4.material = material3;
			highlight3.targetRenderer = component4;
			EntityLocator entityLocator3 = gameObject2.AddComponent<EntityLocator>();
			entityLocator3.entity = Prefabs.gameboy;
			GenericDisplayNameProvider genericDisplayNameProvider3 = Prefabs.gameboy.AddComponent<GenericDisplayNameProvider>();
			genericDisplayNameProvider3.displayToken = "GAMEBOY_INTERACTABLE_NAME";
			Prefabs.gameboy.AddComponent<GameBehaviour>();
			LanguageAPI.Add("TOTEM_INTERACTABLE_NAME", "Wicked Totem");
			LanguageAPI.Add("TOTEM_INTERACTABLE_CONTEXT", "Cleanse Wicked Totem");
			LanguageAPI.Add("TOTEM_INTERACTABLE_USE_MESSAGE", "<style=cIsHealth>{0} cleansed the totem. The Wicked King awaits.</style>");
			LanguageAPI.Add("TOTEM_INTERACTABLE_USE_MESSAGE_2P", "<style=cIsHealth>You cleansed the totem. The Wicked King awaits.</style>");
			Prefabs.wickedTotem = PrefabAPI.InstantiateClone(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("toteminteractable"), "GunslingerTotemPrefab", true);
			Prefabs.wickedTotem.AddComponent<NetworkIdentity>();
			Highlight highlight4 = Prefabs.wickedTotem.AddComponent<Highlight>();
			NetworkTransform networkTransform4 = Prefabs.wickedTotem.AddComponent<NetworkTransform>();
			networkTransform4.sendInterval = 0.1f;
			networkTransform4.syncRotationAxis = NetworkTransform.AxisSyncMode.AxisXYZ;
			networkTransform4.movementTheshold = 0.001f;
			networkTransform4.velocityThreshold = 0.0001f;
			networkTransform4.snapThreshold = 5f;
			networkTransform4.interpolateMovement = 1f;
			networkTransform4.interpolateRotation = 1f;
			BarrelInteraction barrelInteraction4 = Prefabs.wickedTotem.AddComponent<BarrelInteraction>();
			barrelInteraction4.goldReward = 0;
			barrelInteraction4.expReward = 0U;
			barrelInteraction4.displayNameToken = "TOTEM_INTERACTABLE_NAME";
			barrelInteraction4.contextToken = "TOTEM_INTERACTABLE_CONTEXT";
			Prefabs.wickedTotemMesh = Prefabs.wickedTotem.transform.Find("totem").gameObject;
			Prefabs.wickedTotemMesh.AddComponent<NetworkIdentity>();
			highlight4.targetRenderer = Prefabs.wickedTotemMesh.GetComponent<MeshRenderer>();
			EntityLocator entityLocator4 = Prefabs.wickedTotemMesh.AddComponent<EntityLocator>();
			entityLocator4.entity = Prefabs.wickedTotem;
			GenericDisplayNameProvider genericDisplayNameProvider4 = Prefabs.wickedTotem.AddComponent<GenericDisplayNameProvider>();
			genericDisplayNameProvider4.displayToken = "TOTEM_INTERACTABLE_NAME";
			Prefabs.wickedTotem.AddComponent<TotemBehaviour>();
			// The ground node graph is instantiated a second time here, replacing the copy from
			// the start of the method.
			Prefabs.wickedGroundNode = UnityEngine.Object.Instantiate<NodeGraph>(Gunslinger.MainAssetBundle2.LoadAsset<ScriptableObject>("frozenwall - wicked_GroundNodeGraph") as NodeGraph);
			Prefabs.wickedShrinePrefab = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/ShrineBlood/ShrineBlood.prefab").WaitForCompletion(), "WickedShrine", true);
			DitherModel component5 = Prefabs.wickedShrinePrefab.GetComponent<DitherModel>();
			PurchaseInteraction component6 = Prefabs.wickedShrinePrefab.GetComponent<PurchaseInteraction>();
			HologramProjector component7 = Prefabs.wickedShrinePrefab.GetComponent<HologramProjector>();
			GenericDisplayNameProvider component8 = Prefabs.wickedShrinePrefab.GetComponent<GenericDisplayNameProvider>();
			ShrineBloodBehavior component9 = Prefabs.wickedShrinePrefab.GetComponent<ShrineBloodBehavior>();
			Highlight component10 = Prefabs.wickedShrinePrefab.GetComponent<Highlight>();
			// The shrine clone keeps its ShrineBloodBehavior reference in component9, which is
			// still written below after this Destroy call; Object.Destroy is deferred to the end
			// of the frame, so those writes land on a component that is then removed.
			UnityEngine.Object.Destroy(Prefabs.wickedShrinePrefab.GetComponent<ShrineBloodBehavior>());
			// Destroying children while enumerating the transform is allowed here because
			// Object.Destroy only schedules removal; the child list does not change during this
			// loop.
			foreach (object obj in Prefabs.wickedShrinePrefab.transform)
			{
				Transform transform = (Transform)obj;
				// Every original child of the blood shrine is removed, so nothing of its stock
				// model remains; the "king" mesh parented below becomes the only visual child.
				UnityEngine.Object.Destroy(transform.gameObject);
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
			GameObject gameObject3 = UnityEngine.Object.Instantiate(Gunslinger.MainAssetBundle.LoadAsset<GameObject>("king"));
			gameObject3.name = "king";
			gameObject3.AddComponent<NetworkIdentity>();
			gameObject3.AddComponent<EntityLocator>().entity = Prefabs.wickedShrinePrefab;
			// Parenting must happen before the Find("king") lookup further down, which searches
			// the shrine's direct children by this name.
			gameObject3.transform.SetParent(Prefabs.wickedShrinePrefab.transform);
			gameObject3.transform.localPosition = Vector3.zero;
			// DitherModel bounds come from the king's MeshCollider; if the asset has no
			// MeshCollider this is null.
			component5.bounds = gameObject3.GetComponent<MeshCollider>();
			component5.renderers = null;
			// With goldToPaidHpRatio set to 0, the cost of 25 is whatever the
			// PurchaseInteraction's cost type counts it in, inherited from the blood shrine.
			component6.cost = 25;
			component6.displayNameToken = "WICKED_SHRINE_INTERACTABLE_NAME";
			component6.contextToken = "WICKED_SHRINE_INTERACTABLE_CONTEXT";
			GameObject gameObject4 = new GameObject("hologramPivot");
			gameObject4.transform.SetParent(Prefabs.wickedShrinePrefab.transform);
			// The hologram pivot sits 4 units above and 2 units forward of the shrine origin, in
			// shrine-local space.
			gameObject4.transform.localPosition = new Vector3(0f, 4f, 2f);
			Transform transform2 = gameObject4.transform;
			component7.hologramPivot = transform2;
			component8.displayToken = "WICKED_SHRINE_INTERACTABLE_NAME";
			// A single purchase only.
			component9.maxPurchaseCount = 1;
			component9.goldToPaidHpRatio = 0f;
			component10.targetRenderer = Prefabs.wickedShrinePrefab.transform.Find("king").gameObject.GetComponent<MeshRenderer>();
			Prefabs.darkMat = Addressables.LoadAssetAsync<Material>("RoR2/InDev/matEcho.mat").WaitForCompletion();
			Prefabs.curseEyePrefab2 = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/Captain/CaptainTazer.prefab").WaitForCompletion(), "CurseEyeProjectile2", true);
			// Removing stick-on-impact lets the cloned tazer detonate through
			// ProjectileImpactExplosion instead of attaching to what it hits.
			UnityEngine.Object.Destroy(Prefabs.curseEyePrefab2.GetComponent<ProjectileStickOnImpact>());
			ProjectileImpactExplosion component11 = Prefabs.curseEyePrefab2.GetComponent<ProjectileImpactExplosion>();
			component11.destroyOnWorld = true;
			// Lifetime 3 s at 380 units/s gives a reach of roughly 1140 units before the
			// projectile expires.
			component11.lifetime = 3f;
			// Zero delay after impact so the 9-unit blast fires on the contact frame.
			component11.lifetimeAfterImpact = 0f;
			component11.blastRadius = 9f;
			component11.impactEffect = Addressables.LoadAssetAsync<GameObject>("RoR2/Base/GreaterWisp/OmniExplosionVFXGreaterWisp.prefab").WaitForCompletion();
			ProjectileSimple component12 = Prefabs.curseEyePrefab2.GetComponent<ProjectileSimple>();
			component12.desiredForwardSpeed = 380f;
			ProjectileController component13 = Prefabs.curseEyePrefab2.GetComponent<ProjectileController>();
			// An empty GameObject as ghost leaves the projectile with no visible model; the impact
			// effect is the only visual.
			component13.ghostPrefab = new GameObject();
			ProjectileDamage component14 = Prefabs.curseEyePrefab2.GetComponent<ProjectileDamage>();
			component14.damageType = DamageType.Generic;
			ContentAddition.AddProjectile(Prefabs.curseEyePrefab2);
			// Cloned from curseEyePrefab2 after that prefab is fully configured, so both share
			// every setting except damageType; changing the order would make the copy miss those
			// edits.
			Prefabs.curseEyePrefab = PrefabAPI.InstantiateClone(Prefabs.curseEyePrefab2, "CurseEyeProjectile", true);
			ProjectileDamage component15 = Prefabs.curseEyePrefab.GetComponent<ProjectileDamage>();
			component15.damageType = DamageType.SlowOnHit;
			ContentAddition.AddProjectile(Prefabs.curseEyePrefab);
			Prefabs.curseOrbPrefab = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/BFG/BeamSphere.prefab").WaitForCompletion(), "CurseOrbProjectile", true);
			// Removing deploy-to-owner keeps the BFG sphere flying on its own path instead of
			// returning to its owner.
			UnityEngine.Object.Destroy(Prefabs.curseOrbPrefab.GetComponent<ProjectileDeployToOwner>());
			ProjectileProximityBeamController component16 = Prefabs.curseOrbPrefab.GetComponent<ProjectileProximityBeamController>();
			// component17 and component19 are the same ProjectileImpactExplosion, fetched twice;
			// both blast settings below apply to one component.
			ProjectileImpactExplosion component17 = Prefabs.curseOrbPrefab.GetComponent<ProjectileImpactExplosion>();
			ProjectileSimple component18 = Prefabs.curseOrbPrefab.GetComponent<ProjectileSimple>();
			ProjectileImpactExplosion component19 = Prefabs.curseOrbPrefab.GetComponent<ProjectileImpactExplosion>();
			ProjectileController component20 = Prefabs.curseOrbPrefab.GetComponent<ProjectileController>();
			ProjectileDamage component21 = Prefabs.curseOrbPrefab.GetComponent<ProjectileDamage>();
			// Beam ticks every 0.05 s, i.e. 20 per second; at 0.042 each that is about 0.84 of
			// damage per second per beam target.
			component16.damageCoefficient = 0.042f;
			component16.attackInterval = 0.05f;
			// Beam ticks carry no proc coefficient, so only the final blast and the controller's
			// 0.5 can trigger on-hit effects.
			component16.procCoefficient = 0f;
			component17.blastDamageCoefficient = 1f;
			component18.desiredForwardSpeed = 25f;
			component19.blastProcCoefficient = 0.5f;
			component20.procCoefficient = 0.5f;
			component21.damageType = DamageType.Nullify;
			Rigidbody component22 = Prefabs.curseOrbPrefab.GetComponent<Rigidbody>();
			// Gravity is enabled, then AntiGravityForce with coefficient 0.7 pushes back, so the
			// orb falls along a shallow arc.
			component22.useGravity = true;
			AntiGravityForce antiGravityForce = Prefabs.curseOrbPrefab.AddComponent<AntiGravityForce>();
			antiGravityForce.antiGravityCoefficient = 0.7f;
			antiGravityForce.rb = component22;
			ContentAddition.AddProjectile(Prefabs.curseOrbPrefab);
			Material material4 = UnityEngine.Object.Instantiate<Material>(Gunslinger.MainAssetBundle.LoadAsset<Material>("CrosshairMat"));
			material4.SetColor("_Color", Color.white);
			// The crosshair is cloned without network registration because it only exists in local
			// UI.
			Prefabs.crosshairPrefab = PrefabAPI.InstantiateClone(Addressables.LoadAssetAsync<GameObject>("RoR2/Base/UI/StandardCrosshair.prefab").WaitForCompletion(), "GunslingerCrosshair", false);
			// The stock RawImage and every child are removed so only the custom Image added below
			// draws the reticle.
			UnityEngine.Object.Destroy(Prefabs.crosshairPrefab.GetComponent<RawImage>());
			foreach (object obj2 in Prefabs.crosshairPrefab.transform)
			{
				Transform transform3 = (Transform)obj2;
				UnityEngine.Object.Destroy(transform3.gameObject);
			}
			// An empty spread array stops CrosshairController from moving sprites that no longer
			// exist.
			Prefabs.crosshairPrefab.GetComponent<CrosshairController>().spriteSpreadPositions = Array.Empty<CrosshairController.SpritePosition>();
			GameObject gameObject5 = new GameObject("CrosshairImage", new Type[]
			{
				typeof(RectTransform)
			});
			RectTransform rectTransform = gameObject5.transform as RectTransform;
			rectTransform.localPosition = new Vector2(0f, 0f);
			// Width and height both follow the crosshairSize config value, so the reticle stays
			// square; the value is read once here at prefab creation.
			rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, Gunslinger.crosshairSize.Value);
			rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, Gunslinger.crosshairSize.Value);
			// The image is parented after its size is set; SetSizeWithCurrentAnchors uses the
			// anchors present at that moment.
			gameObject5.transform.SetParent(Prefabs.crosshairPrefab.transform);
			Image image = gameObject5.AddComponent<Image>();
			image.sprite = Gunslinger.MainAssetBundle.LoadAsset<Sprite>("crosshair");
			// Instantiating CrosshairMat first means the white tint applies to this copy and not
			// to the bundle asset.
			image.material = material4;
			Prefabs.crosshairPrefab.AddComponent<GunslingerCrosshairController>();
			if (Gunslinger.enableNewVegasMode.Value)
			{
				// The alternate prefab is registered under its own name, but nothing stores it;
				// crosshairPrefab still refers to the white reticle.
				GameObject gameObject6 = PrefabAPI.InstantiateClone(Prefabs.crosshairPrefab, "idkhoworwhy", true);
				// The amber tint is set on the material shared by the clone's Image, which is
				// material4 unless cloning copied it; if shared, the base crosshair is tinted too.
				gameObject6.transform.GetComponentInChildren<Image>().material.SetColor("_Color", new Color(1f, 0.71373f, 0.25882f));
			}
		}
		internal static GameObject pink;
		internal static GameObject wickedGlyph;
		internal static GameObject gameboy;
		internal static GameObject wickedTotem;
		internal static GameObject wickedTotemMesh;
		internal static GameObject wickedGlyphMesh;
		internal static NodeGraph wickedAirNode;
		internal static NodeGraph wickedGroundNode;
		internal static GameObject wickedShrinePrefab;
		internal static BuffDef wraitharmor;
		internal static BuffDef deadeye;
		internal static BuffDef frenzy;
		internal static BuffDef curseMark;
		internal static BuffDef wickedReady;
		internal static BuffDef wickedCooldown;
		internal static BuffDef unloadBuff;
		internal static BuffDef accursed;
		internal static Material darkMat;
		internal static GameObject curseOrbPrefab;
		internal static GameObject curseEyePrefab;
		internal static GameObject unloadProjectile;
		internal static GameObject unloadProjectileGhost;
		internal static GameObject curseEyePrefab2;
		internal static GameObject crosshairPrefab;
	}
}
