/*
 * Shows a curse mark on a character. On enable it adds a fading model overlay and a particle
 * effect that follows the character, and plays a curse sound. Each physics tick it checks whether
 * the body still has the curse mark buff and destroys itself once the buff is gone. On disable,
 * which also runs during that self-destroy, it plays a pop sound and removes the effect and the
 * overlay.
 */
using RoR2;
using RoR2.CharacterAI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using R2API;
using HG;
using UnityEngine.Networking;

namespace Gunslinger
{
    internal class CurseMarkBehaviour : MonoBehaviour
    {
        private CharacterBody characterBody;
        private TemporaryOverlay temporaryOverlay;
        private GameObject effectInstance;

        private void OnEnable()
        {
            this.characterBody = base.GetComponent<CharacterBody>();
            if (this.characterBody && this.characterBody.modelLocator && this.characterBody.modelLocator.modelTransform)
            {
                CharacterModel characterModel = this.characterBody.modelLocator.modelTransform.GetComponent<CharacterModel>();
                if (characterModel)
                {
                    this.temporaryOverlay = this.characterBody.modelLocator.modelTransform.gameObject.AddComponent<TemporaryOverlay>();
                    // The overlay removes itself after 3 seconds, so the visual fades even while
                    // the buff lasts.
                    this.temporaryOverlay.duration = 3.0f;
                    this.temporaryOverlay.destroyComponentOnEnd = true;
                    this.temporaryOverlay.animateShaderAlpha = true;
                    // Alpha eases from 0.2 at time 0 down to 0 at time 1.5.
                    this.temporaryOverlay.alphaCurve = AnimationCurve.EaseInOut(0.0f, 0.2f, 1.5f, 0.0f);
                    this.temporaryOverlay.originalMaterial = Addressables.LoadAssetAsync<Material>("RoR2/Junk/Parent/matParentSpawnClouds.mat").WaitForCompletion();
                    this.temporaryOverlay.AddToCharacerModel(characterModel);
                }
                // The effect is created whenever a model transform exists, even when no
                // CharacterModel was found.
                effectInstance = Instantiate(VFX.curseEffect, base.transform.position, base.transform.rotation);
                effectInstance.transform.SetParent(base.transform);
            }
            AkSoundEngine.PostEvent(Sounds.curse, gameObject);
        }

        private void FixedUpdate()
        {
            // If no CharacterBody was found, this check never passes and the component stays until
            // destroyed some other way.
            if (this.characterBody && !this.characterBody.HasBuff(Prefabs.curseMark))
            {
                Destroy(this);
            }
        }

        private void OnDisable()
        {
            if (this.characterBody)
            {
                AkSoundEngine.PostEvent(Sounds.cursepop, gameObject);
            }
            if (effectInstance)
            {
                Destroy(effectInstance);
            }
            // Unity's null check skips this once the overlay has already timed out and destroyed
            // itself.
            if (temporaryOverlay)
            {
                this.temporaryOverlay.RemoveFromCharacterModel();
            }
        }
    }
}
