/*
 * Builds and registers the shared effect prefabs that the skill states read from these static
 * fields. AddEffects loads most of them from Gunslinger.MainAssetBundle and clones four tracers
 * from the game's built-in tracer resources. Most get a NetworkIdentity, always-priority
 * VFXAttributes and an EffectComponent that follows the referenced transform before being handed
 * to EffectAPI.AddEffect. Timed effects get a DestroyOnTimer so their spawned copies remove
 * themselves. AddEffects must run before any state whose field initializers copy these fields is
 * constructed, or those copies are null.
 */
using RoR2;
using R2API;
using RoR2.Projectile;
using UnityEngine.Networking;
using UnityEngine;

namespace Gunslinger
{
    internal class VFX
    {
        internal static GameObject curseEffect;
        internal static GameObject curseMuzzleFlash;
        internal static GameObject Smoke;
        internal static GameObject SmokeDisplay;
        internal static GameObject muzzleFlash;
        internal static GameObject vastolordeEffect;
        internal static GameObject muzzleFlashYellow;
        internal static GameObject muzzleFlashCrit;
        internal static GameObject muzzleFlashGreen;
        internal static GameObject vendettaTracerPrefab;
        internal static GameObject vendettaTracerCritPrefab;
        internal static GameObject vendettaTracerYellowPrefab;
        internal static GameObject deadeyeTracerPrefab;
        internal static GameObject reiatsuEffect;
        internal static GameObject gunSmokeEffect;
        internal static GameObject vastolordeIdleEffect;
        internal static GameObject glyphActivateEffect;

        /// <summary>
        /// Each field is assigned as it is built; the tracer and muzzle flash fields must be filled
        /// before Unload or Vendetta instances are created.
        /// </summary>
        public static void AddEffects()
        {
            glyphActivateEffect = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("glyphActivate");
            // DestroyOnTimer gives each spawned copy a lifetime of 3.2 s, after which the copy
            // destroys itself.
            DestroyOnTimer destroyOnTimer4 = glyphActivateEffect.AddComponent<DestroyOnTimer>();
            destroyOnTimer4.duration = 3.2f;
            glyphActivateEffect.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributes4 = glyphActivateEffect.AddComponent<VFXAttributes>();
            // VFXPriority.Always keeps this effect from being culled by the game's effect priority
            // limits.
            vfXAttributes4.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponent4 = glyphActivateEffect.AddComponent<EffectComponent>();
            // applyScale false keeps the prefab's own scale whatever scale the spawn data carries.
            // The two transform flags attach the spawned copy to the transform named in the spawn
            // data and place it there, which is how muzzle flashes end up on the muzzle.
            effectComponent4.applyScale = false;
            effectComponent4.effectIndex = EffectIndex.Invalid;
            effectComponent4.parentToReferencedTransform = true;
            effectComponent4.positionAtReferencedTransform = true;

            // Registration with EffectAPI adds the prefab to the effect catalog so EffectManager
            // can spawn it by prefab.
            EffectAPI.AddEffect(glyphActivateEffect);

            gunSmokeEffect = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("gunsmoke");
            DestroyOnTimer destroyOnTimer3 = gunSmokeEffect.AddComponent<DestroyOnTimer>();
            // The gun smoke lasts 0.5 s per spawned copy.
            destroyOnTimer3.duration = 0.5f;
            gunSmokeEffect.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributes3 = gunSmokeEffect.AddComponent<VFXAttributes>();
            vfXAttributes3.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponent3 = gunSmokeEffect.AddComponent<EffectComponent>();
            effectComponent3.applyScale = false;
            effectComponent3.effectIndex = EffectIndex.Invalid;
            effectComponent3.parentToReferencedTransform = true;
            effectComponent3.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(gunSmokeEffect);

            // No DestroyOnTimer is added here, so copies spawned from this prefab are not removed
            // by a timer.
            vastolordeIdleEffect = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("vastolordeflames");
            vastolordeIdleEffect.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributes2 = vastolordeIdleEffect.AddComponent<VFXAttributes>();
            vfXAttributes2.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponent2 = vastolordeIdleEffect.AddComponent<EffectComponent>();
            effectComponent2.applyScale = false;
            effectComponent2.effectIndex = EffectIndex.Invalid;
            effectComponent2.parentToReferencedTransform = true;
            effectComponent2.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(vastolordeIdleEffect);

            vastolordeEffect = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("vastolordeform");
            DestroyOnTimer destroyOnTimer2 = vastolordeEffect.AddComponent<DestroyOnTimer>();
            // The form effect lasts 6 s per spawned copy.
            destroyOnTimer2.duration = 6f;
            vastolordeEffect.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributes1 = vastolordeEffect.AddComponent<VFXAttributes>();
            vfXAttributes1.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponent1 = vastolordeEffect.AddComponent<EffectComponent>();
            effectComponent1.applyScale = false;
            effectComponent1.effectIndex = EffectIndex.Invalid;
            effectComponent1.parentToReferencedTransform = true;
            effectComponent1.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(vastolordeEffect);

            // The wave struct is copied into the ShakeEmitter below; amplitude 1 at frequency 180
            // from cycle offset 0.
            Wave wave = new Wave
            {
                amplitude = 1f,
                frequency = 180f,
                cycleOffset = 0f
            };
            // Unlike the effects above, reiatsuEffect gets no VFXAttributes or EffectComponent and
            // is not passed to EffectAPI.AddEffect; it carries a 6 s timer and a camera shake.
            reiatsuEffect = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("reiatsu");
            DestroyOnTimer destroyOnTimer1 = reiatsuEffect.AddComponent<DestroyOnTimer>();
            destroyOnTimer1.duration = 6f;
            reiatsuEffect.AddComponent<NetworkIdentity>();
            ShakeEmitter shakeEmitter = reiatsuEffect.AddComponent<ShakeEmitter>();
            shakeEmitter.duration = 7f;
            // With shakeOnStart, the shake begins when a copy starts, not on each enable; the
            // radius stays a fixed 40 units because it is not scaled by local scale, and the
            // amplitude decays over the 7 s duration.
            shakeEmitter.shakeOnStart = true;
            shakeEmitter.shakeOnEnable = false;
            shakeEmitter.wave = wave;
            shakeEmitter.radius = 40f;
            shakeEmitter.scaleShakeRadiusWithLocalScale = false;
            shakeEmitter.amplitudeTimeDecay = true;

            // Both the root and its particle child are moved to the world-space UI layer. The
            // asset must have a direct child named "Particle System"; Transform.Find returns null
            // otherwise, and the .gameObject access throws.
            reiatsuEffect.layer = LayerIndex.uiWorldSpace.intVal;
            reiatsuEffect.transform.Find("Particle System").gameObject.layer = LayerIndex.uiWorldSpace.intVal;

            // InstantiateClone copies the built-in shotgun tracer under a new name, so the edits
            // below change only the copy and not the game's prefab; the true argument asks for
            // network registration of the clone.
            deadeyeTracerPrefab = PrefabAPI.InstantiateClone(Resources.Load<GameObject>("prefabs/effects/tracers/TracerCommandoShotgun"), "DeadeyeTracer", true);
            deadeyeTracerPrefab.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributesdeadeyetracer = deadeyeTracerPrefab.AddComponent<VFXAttributes>();
            vfXAttributesdeadeyetracer.vfxPriority = VFXAttributes.VFXPriority.Always;
            // The line is drawn green and widens from 0.2 at its start to 0.6 at its end.
            LineRenderer tracerDeadeye = deadeyeTracerPrefab.GetComponent<LineRenderer>();
            tracerDeadeye.startColor = Color.green;
            tracerDeadeye.endColor = Color.green;
            tracerDeadeye.startWidth = 0.2f;
            tracerDeadeye.endWidth = 0.6f;
            // The trail sits on a child object, hence GetComponentInChildren; it narrows from 0.8
            // to 0.4.
            TrailRenderer trailTracerDeadeye = deadeyeTracerPrefab.GetComponentInChildren<TrailRenderer>();
            trailTracerDeadeye.startWidth = 0.8f;
            trailTracerDeadeye.endWidth = 0.4f;
            Tracer tracerScriptDeadeye = deadeyeTracerPrefab.GetComponent<Tracer>();
            // The tracer travels at 320 units per second, slightly faster than the 300 used by the
            // three Vendetta tracers.
            tracerScriptDeadeye.speed = 320f;

            EffectAPI.AddEffect(deadeyeTracerPrefab);

            // All three Vendetta tracers clone the same gold gatling tracer; this one changes only
            // the speed and keeps the source colours.
            vendettaTracerYellowPrefab = PrefabAPI.InstantiateClone(Resources.Load<GameObject>("prefabs/effects/tracers/tracergoldgat"), "VendettaYellowTracer", true);
            vendettaTracerYellowPrefab.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributestracer13 = vendettaTracerYellowPrefab.AddComponent<VFXAttributes>();
            vfXAttributestracer13.vfxPriority = VFXAttributes.VFXPriority.Always;
            Tracer tracerScriptTracer13 = vendettaTracerYellowPrefab.GetComponent<Tracer>();
            tracerScriptTracer13.speed = 300f;

            EffectAPI.AddEffect(vendettaTracerYellowPrefab);

            vendettaTracerCritPrefab = PrefabAPI.InstantiateClone(Resources.Load<GameObject>("prefabs/effects/tracers/tracergoldgat"), "VendettaCritTracer", true);
            vendettaTracerCritPrefab.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributestracer12 = vendettaTracerCritPrefab.AddComponent<VFXAttributes>();
            vfXAttributestracer12.vfxPriority = VFXAttributes.VFXPriority.Always;
            LineRenderer tracer12 = vendettaTracerCritPrefab.GetComponent<LineRenderer>();
            tracer12.startColor = Color.red;
            // The crit tracer runs from pure red to a near-pure red.
            tracer12.endColor = new Color(1f, 0.09803922f, 0.09803922f, 1f);
            Tracer tracerScriptTracer12 = vendettaTracerCritPrefab.GetComponent<Tracer>();
            tracerScriptTracer12.speed = 300f;

            EffectAPI.AddEffect(vendettaTracerCritPrefab);

            vendettaTracerPrefab = PrefabAPI.InstantiateClone(Resources.Load<GameObject>("prefabs/effects/tracers/tracergoldgat"), "VendettaTracer", true);
            vendettaTracerPrefab.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributestracer1 = vendettaTracerPrefab.AddComponent<VFXAttributes>();
            vfXAttributestracer1.vfxPriority = VFXAttributes.VFXPriority.Always;
            LineRenderer tracer1 = vendettaTracerPrefab.GetComponent<LineRenderer>();
            // The base tracer runs from cyan to blue; Unload uses it below 15 stacks, and Vendetta
            // uses it for shots that are not forced crits.
            tracer1.startColor = Color.cyan;
            tracer1.endColor = Color.blue;
            Tracer tracerScriptTracer1 = vendettaTracerPrefab.GetComponent<Tracer>();
            tracerScriptTracer1.speed = 300f;

            EffectAPI.AddEffect(vendettaTracerPrefab);

            // The four muzzle flashes share one setup with a 0.5 s lifetime; the skill states
            // spawn them through EffectManager.SimpleMuzzleFlash or seed.MuzzleEffect by tier or
            // stock state.
            muzzleFlash = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("muzzleflash");
            DestroyOnTimer destroyOnTimer = muzzleFlash.AddComponent<DestroyOnTimer>();
            destroyOnTimer.duration = 0.5f;
            muzzleFlash.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributes = muzzleFlash.AddComponent<VFXAttributes>();
            vfXAttributes.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponent = muzzleFlash.AddComponent<EffectComponent>();
            effectComponent.applyScale = false;
            effectComponent.effectIndex = EffectIndex.Invalid;
            effectComponent.parentToReferencedTransform = true;
            effectComponent.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(muzzleFlash);

            muzzleFlashYellow = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("muzzleflashyellow");
            DestroyOnTimer destroyOnTimerYellow = muzzleFlashYellow.AddComponent<DestroyOnTimer>();
            destroyOnTimerYellow.duration = 0.5f;
            muzzleFlashYellow.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributesYellow = muzzleFlashYellow.AddComponent<VFXAttributes>();
            vfXAttributesYellow.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponentYellow = muzzleFlashYellow.AddComponent<EffectComponent>();
            effectComponentYellow.applyScale = false;
            effectComponentYellow.effectIndex = EffectIndex.Invalid;
            effectComponentYellow.parentToReferencedTransform = true;
            effectComponentYellow.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(muzzleFlashYellow);

            muzzleFlashCrit = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("muzzleflashcrit");
            DestroyOnTimer destroyOnTimerRed = muzzleFlashCrit.AddComponent<DestroyOnTimer>();
            destroyOnTimerRed.duration = 0.5f;
            muzzleFlashCrit.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributesRed = muzzleFlashCrit.AddComponent<VFXAttributes>();
            vfXAttributesRed.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponentRed = muzzleFlashCrit.AddComponent<EffectComponent>();
            effectComponentRed.applyScale = false;
            effectComponentRed.effectIndex = EffectIndex.Invalid;
            effectComponentRed.parentToReferencedTransform = true;
            effectComponentRed.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(muzzleFlashCrit);

            // The green flash is set up like the other flashes; neither skill state in this
            // document spawns it.
            muzzleFlashGreen = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("muzzleflashgreen");
            DestroyOnTimer destroyOnTimerGreen = muzzleFlashGreen.AddComponent<DestroyOnTimer>();
            destroyOnTimerGreen.duration = 0.5f;
            muzzleFlashGreen.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributesGreen = muzzleFlashGreen.AddComponent<VFXAttributes>();
            vfXAttributesGreen.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponentGreen = muzzleFlashGreen.AddComponent<EffectComponent>();
            effectComponentGreen.applyScale = false;
            effectComponentGreen.effectIndex = EffectIndex.Invalid;
            effectComponentGreen.parentToReferencedTransform = true;
            effectComponentGreen.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(muzzleFlashGreen);

            // Smoke gets no DestroyOnTimer, so its spawned copies are not removed by a timer.
            Smoke = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("smoke");
            Smoke.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributesSmoke = Smoke.AddComponent<VFXAttributes>();
            vfXAttributesSmoke.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectSmoke = Smoke.AddComponent<EffectComponent>();
            effectSmoke.applyScale = false;
            effectSmoke.effectIndex = EffectIndex.Invalid;
            effectSmoke.parentToReferencedTransform = true;
            effectSmoke.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(Smoke);

            // curseEffect gets only a NetworkIdentity and a 3 s timer; it has no VFXAttributes or
            // EffectComponent and is not registered with EffectAPI.
            curseEffect = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("CurseMark");
            curseEffect.AddComponent<NetworkIdentity>();
            DestroyOnTimer curseEffectTimer = curseEffect.AddComponent<DestroyOnTimer>();
            curseEffectTimer.duration = 3f;

            // The charge flash lasts 0.8 s, longer than the 0.5 s muzzle flashes, and is
            // registered like them.
            curseMuzzleFlash = Gunslinger.MainAssetBundle.LoadAsset<GameObject>("ChargeCurse");
            DestroyOnTimer destroyOnTimerCurse = curseMuzzleFlash.AddComponent<DestroyOnTimer>();
            destroyOnTimerCurse.duration = 0.8f;
            curseMuzzleFlash.AddComponent<NetworkIdentity>();
            VFXAttributes vfXAttributesCurse = curseMuzzleFlash.AddComponent<VFXAttributes>();
            vfXAttributesCurse.vfxPriority = VFXAttributes.VFXPriority.Always;
            EffectComponent effectComponentCurse = curseMuzzleFlash.AddComponent<EffectComponent>();
            effectComponentCurse.applyScale = false;
            effectComponentCurse.effectIndex = EffectIndex.Invalid;
            effectComponentCurse.parentToReferencedTransform = true;
            effectComponentCurse.positionAtReferencedTransform = true;

            EffectAPI.AddEffect(curseMuzzleFlash);
        }
    }
}
