/*
 * Changes the body's crosshair colour to show the primary skill's state: remaining stock for
 * Vendetta, or stacks of the unload buff for Unload. Awake caches the body and its starting
 * crosshair. Update then rewrites crosshairPrefab every frame, choosing from three prefabs copied
 * from Gunslinger when the component is created.
 */
using RoR2;
using UnityEngine;

namespace Gunslinger
{
    internal class GunslingerCrosshairController : MonoBehaviour
    {
        private GameObject crosshair;
        private CharacterBody body;
        /// <summary>
        /// These are copied at construction, so Gunslinger's prefabs must be assigned before this
        /// component is added.
        /// </summary>
        private GameObject whiteCrosshair = Gunslinger.whiteCrosshairPrefab;
        private GameObject yellowCrosshair = Gunslinger.yellowCrosshairPrefab;
        private GameObject redCrosshair = Gunslinger.redCrosshairPrefab;

        private void Awake()
        {
            body = GetComponent<CharacterBody>();
            // Used only as a gate in Update and never refreshed, so a body that started without a
            // crosshair never gets recoloured.
            crosshair = GetComponent<CharacterBody>().crosshairPrefab;
        }

        private void Update()
        {
            if (body && crosshair)
            {
                if (body.skillLocator.primary.skillNameToken == "GUNSLINGER_VENDETTA")
                {
                    int num = body.skillLocator.primary.stock;
                    // A stock of 3 or more, or an empty stock, shows white. A stock of 2 shows
                    // yellow, and 1 shows red.
                    if (num >= 3 || num == 0)
                    {
                        GetComponent<CharacterBody>().crosshairPrefab = whiteCrosshair;
                    }
                    if (num == 2)
                    {
                        GetComponent<CharacterBody>().crosshairPrefab = yellowCrosshair;
                    }
                    if (num == 1)
                    {
                        GetComponent<CharacterBody>().crosshairPrefab = redCrosshair;
                    }
                }

                // When the primary matches neither token, the crosshair is left as it is.
                if (body.skillLocator.primary.skillNameToken == "GUNSLINGER_UNLOAD")
                {
                    int num = body.GetBuffCount(Gunslinger.unloadBuff);
                    // 0 to 14 stacks show white, 15 to 29 show yellow, and 30 or more show red.
                    if (num < 15)
                    {
                        GetComponent<CharacterBody>().crosshairPrefab = whiteCrosshair;
                    }
                    if (num >= 15 && num < 30)
                    {
                        GetComponent<CharacterBody>().crosshairPrefab = yellowCrosshair;
                    }
                    if (num >= 30)
                    {
                        GetComponent<CharacterBody>().crosshairPrefab = redCrosshair;
                    }
                }
            }
        }
    }
}
