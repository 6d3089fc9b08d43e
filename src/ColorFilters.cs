/*
 * Applies color grading to Unity post-processing volumes according to two config toggles, one
 * giving a grayscale look and one a warm-tinted look. The main menu gets one fixed set of values,
 * while each stage gets its own values. Both methods find a PostProcessVolume, fetch its
 * ColorGrading setting, turn on override for the same fifteen parameters, and write values only
 * when exactly one toggle is on. The in-game method picks values by the scene name in
 * Gunslinger.currentScene and sets the static Gunslinger.colorSet flag. The class keeps no state
 * of its own; everything it changes lives on the volume's profile or in Gunslinger's static
 * members.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Gunslinger {
    /// <summary>
    /// Only static methods, so it is never instantiated; each call reads the toggles afresh and
    /// writes straight into whichever volume profile it finds.
    /// </summary>
    class ColorFilters {

        /// <summary>
        /// Grades the main menu's volume with one fixed set of values per mode, with no per-scene
        /// switch, and leaves Gunslinger.colorSet untouched.
        /// </summary>
        internal static void SetMainMenuColorGrading() {
            // The volume is looked up through Utils.FindPostProcess by the name string passed
            // here, not by type, so a menu whose volume has another name gets no grading.
            PostProcessVolume volume = Utils.FindPostProcess("GlobalPostProcessVolume");
            // UnityEngine.Object's bool conversion is false for both null and destroyed objects,
            // so a missing volume makes the whole method do nothing.
            if (volume) {
                // PostProcessProfile.GetSetting returns null when the profile holds no
                // ColorGrading entry; the check below then skips everything rather than adding
                // one.
                ColorGrading colorGrading = volume.profile.GetSetting<ColorGrading>();
                // Override is turned on for every parameter either mode may write, before any
                // value is set. In post-processing v2, a parameter without override contributes
                // nothing from this volume, so a value written without it would have no visible
                // effect. This also means that when neither mode applies, the profile's current
                // values of all fifteen become active.
                if (colorGrading) {
                    (colorGrading.colorFilter).overrideState = true;
                    (colorGrading.satVsSatCurve).overrideState = true;
                    (colorGrading.saturation).overrideState = true;
                    (colorGrading.postExposure).overrideState = true;
                    (colorGrading.contrast).overrideState = true;
                    (colorGrading.temperature).overrideState = true;
                    (colorGrading.mixerRedOutRedIn).overrideState = true;
                    (colorGrading.mixerRedOutGreenIn).overrideState = true;
                    (colorGrading.mixerRedOutBlueIn).overrideState = true;
                    (colorGrading.mixerGreenOutRedIn).overrideState = true;
                    (colorGrading.mixerGreenOutGreenIn).overrideState = true;
                    (colorGrading.mixerGreenOutBlueIn).overrideState = true;
                    (colorGrading.mixerBlueOutRedIn).overrideState = true;
                    (colorGrading.mixerBlueOutGreenIn).overrideState = true;
                    (colorGrading.mixerBlueOutBlueIn).overrideState = true;
                    // Grayscale runs only when Wild West is off. If both toggles are on, neither
                    // block runs, so the two looks are never stacked. Saturation -100 is the
                    // bottom of the saturation range and removes all color, and the contrast of
                    // 120 makes up for the flatter image.
                    if (Gunslinger.enableGrayscaleMode.Value && !Gunslinger.enableWildWestMode.Value) {
                        (colorGrading.saturation).value = -100f;
                        (colorGrading.contrast).value = 120f;
                    }
                    // The Wild West look combines a tint, lowered saturation and a channel mixer.
                    // In the mixer, 100 is the weight a channel gives its own input and 0 the
                    // weight it gives the others. So red-out-red 160 raises red to 1.6 times,
                    // blue-out-blue 40 drops blue to 0.4 times, and the off-diagonal entries shift
                    // small amounts of one input into another output. The filter Color32(255, 210,
                    // 154) multiplies green by about 210/255 ≈ 0.82 and blue by about 154/255 ≈
                    // 0.60, leaving red as it is.
                    if (!Gunslinger.enableGrayscaleMode.Value && Gunslinger.enableWildWestMode.Value) {
                        (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                        (colorGrading.saturation).value = -30f;
                        (colorGrading.contrast).value = 30f;
                        (colorGrading.mixerRedOutRedIn).value = 160f;
                        (colorGrading.mixerRedOutBlueIn).value = 20f;
                        (colorGrading.mixerGreenOutRedIn).value = 10f;
                        (colorGrading.mixerBlueOutGreenIn).value = -20f;
                        (colorGrading.mixerBlueOutBlueIn).value = 40f;
                    }
                }
            }
        }

        /// <summary>
        /// Grades the first PostProcessVolume found in the loaded scene, with values chosen by
        /// scene name. It has to run after Gunslinger.currentScene holds the new scene's name, or
        /// an earlier stage's values are applied.
        /// </summary>
        public static void SetColorGrading() {
            // FindObjectOfType returns a single active volume, chosen by Unity. In a scene with
            // several volumes, the others keep their own grading.
            PostProcessVolume volume = UnityEngine.Object.FindObjectOfType<PostProcessVolume>();
            if (volume) {
                ColorGrading colorGrading = volume.profile.GetSetting<ColorGrading>();
                // As in the menu method, a profile without ColorGrading leaves the scene unchanged
                // and colorSet unset.
                if (colorGrading) {
                    // The flag is raised as soon as a ColorGrading setting exists, before the mode
                    // and scene checks. It is therefore true even when both toggles are off or the
                    // scene matches no case, and nothing here sets it back to false.
                    Gunslinger.colorSet = true;
                    (colorGrading.colorFilter).overrideState = true;
                    (colorGrading.satVsSatCurve).overrideState = true;
                    (colorGrading.saturation).overrideState = true;
                    (colorGrading.postExposure).overrideState = true;
                    (colorGrading.contrast).overrideState = true;
                    (colorGrading.temperature).overrideState = true;
                    (colorGrading.mixerRedOutRedIn).overrideState = true;
                    (colorGrading.mixerRedOutGreenIn).overrideState = true;
                    (colorGrading.mixerRedOutBlueIn).overrideState = true;
                    (colorGrading.mixerGreenOutRedIn).overrideState = true;
                    (colorGrading.mixerGreenOutGreenIn).overrideState = true;
                    (colorGrading.mixerGreenOutBlueIn).overrideState = true;
                    (colorGrading.mixerBlueOutRedIn).overrideState = true;
                    (colorGrading.mixerBlueOutGreenIn).overrideState = true;
                    (colorGrading.mixerBlueOutBlueIn).overrideState = true;
                    // Same mutual exclusion as the menu: grayscale only when Wild West is off.
                    if (Gunslinger.enableGrayscaleMode.Value && !Gunslinger.enableWildWestMode.Value) {
                        // Matching is exact and case-sensitive on the raw scene name. An unlisted
                        // scene falls through with no default, so its fifteen overrides are on but
                        // its values stay as the scene's profile had them.
                        switch (Gunslinger.currentScene) {
                            // postExposure is in EV stops, so each value scales brightness by a
                            // power of two. Here 0.5 gives about 1.41 times the light, and 1
                            // elsewhere gives double.
                            case ("golemplains"):
                            case ("frozenwall"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 0.5f;
                                (colorGrading.contrast).value = 120f;
                                break;
                            }
                            // Stacked labels share one body, so these two scenes always get
                            // identical grayscale values; giving one its own values means
                            // splitting the labels.
                            case ("bazaar"):
                            case ("dampcavesimple"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 1f;
                                (colorGrading.contrast).value = 50f;
                                break;
                            }
                            // Exposure 0.8 EV brightens by about 1.74 times (2^0.8), with contrast
                            // 90 between the brighter and darker stages.
                            case ("blackbeach"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 0.8f;
                                (colorGrading.contrast).value = 90f;
                                break;
                            }
                            // This is the only grayscale case that darkens (-0.2 EV, about 0.87
                            // times) while leaving contrast at 0.
                            case ("limbo"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = -0.2f;
                                (colorGrading.contrast).value = 0f;
                                break;
                            }
                            case ("artifactworld"):
                            case ("goldshores"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 1f;
                                (colorGrading.contrast).value = 90f;
                                break;
                            }
                            case ("foggyswamp"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 0.7f;
                                (colorGrading.contrast).value = 120f;
                                break;
                            }
                            // Instead of saturation -100, these moon scenes add a key at (0, 0) to
                            // the saturation-versus-saturation curve. AddKey changes the curve
                            // held by the profile, so the key is still there on later calls.
                            // Exposure -1.2 EV cuts light to about 0.44 times.
                            case ("moon"):
                            case ("moon2"): {
                                (colorGrading.satVsSatCurve).value.curve.AddKey(0f, 0f);
                                (colorGrading.postExposure).value = -1.2f;
                                (colorGrading.contrast).value = 20f;
                                break;
                            }
                            case ("wispgraveyard"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 0f;
                                (colorGrading.contrast).value = 30f;
                                break;
                            }
                            case ("skymeadow"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = -0.25f;
                                (colorGrading.contrast).value = 40f;
                                break;
                            }
                            // Uses the curve key like the moon scenes, but with +1 EV (double
                            // brightness) and the strongest contrast, 120.
                            case ("mysteryspace"): {
                                (colorGrading.satVsSatCurve).value.curve.AddKey(0f, 0f);
                                (colorGrading.postExposure).value = 1f;
                                (colorGrading.contrast).value = 120f;
                                break;
                            }
                            case ("shipgraveyard"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 0.25f;
                                (colorGrading.contrast).value = 70f;
                                break;
                            }
                            case ("goolake"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 0.2f;
                                (colorGrading.contrast).value = 90f;
                                break;
                            }
                            case ("rootjungle"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 0.8f;
                                (colorGrading.contrast).value = 120f;
                                break;
                            }
                            // Curve key again, with +1.2 EV, about 2.3 times brighter (2^1.2).
                            case ("arena"): {
                                (colorGrading.satVsSatCurve).value.curve.AddKey(0f, 0f);
                                (colorGrading.postExposure).value = 1.2f;
                                (colorGrading.contrast).value = 60f;
                                break;
                            }
                            // The one mixed-case scene name. Because matching is exact, "VF2Port"
                            // must keep this spelling to be graded.
                            case ("VF2Port"): {
                                (colorGrading.saturation).value = -100f;
                                (colorGrading.postExposure).value = 1.2f;
                                (colorGrading.contrast).value = 30f;
                                break;
                            }
                        }
                    }
                    // Wild West per scene: most cases repeat the menu's tint and saturation -30,
                    // then adjust temperature, exposure, contrast and a few mixer entries. Any
                    // mixer entry a case does not write keeps the scene profile's value, which is
                    // now active because its override was set above.
                    if (!Gunslinger.enableGrayscaleMode.Value && Gunslinger.enableWildWestMode.Value) {
                        // Each scene string appears once per switch, so every listed scene has
                        // exactly one Wild West case and one grayscale case.
                        switch (Gunslinger.currentScene) {
                            // Temperature 90 warms the white balance on top of the warm filter;
                            // this case uses no mixer entries.
                            case ("golemplains"): {
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.contrast).value = 70f;
                                (colorGrading.postExposure).value = 1f;
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.temperature).value = 90f;
                                break;
                            }
                            // This case makes the largest mixer changes: red out takes all of
                            // green in (red-out-green 100), and blue out subtracts all of green in
                            // (blue-out-green -100).
                            case ("frozenwall"): {
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -40f;
                                (colorGrading.postExposure).value = 1.2f;
                                (colorGrading.contrast).value = 40f;
                                (colorGrading.mixerRedOutRedIn).value = 100f;
                                (colorGrading.mixerRedOutGreenIn).value = 100f;
                                (colorGrading.mixerGreenOutRedIn).value = 20f;
                                (colorGrading.mixerBlueOutRedIn).value = -15f;
                                (colorGrading.mixerBlueOutGreenIn).value = -100f;
                                break;
                            }
                            case ("bazaar"): {
                                (colorGrading.temperature).value = 90f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1.3f;
                                (colorGrading.contrast).value = 10f;
                                (colorGrading.mixerRedOutGreenIn).value = 50f;
                                (colorGrading.mixerGreenOutRedIn).value = 15f;
                                (colorGrading.mixerGreenOutBlueIn).value = 20f;
                                (colorGrading.mixerBlueOutRedIn).value = -10f;
                                break;
                            }
                            // Green-out-green 200 doubles green's own weight, and +2 EV gives four
                            // times the light (2^2), the brightest exposure in this switch
                            // alongside arena.
                            case ("dampcavesimple"): {
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 2f;
                                (colorGrading.contrast).value = 60f;
                                (colorGrading.mixerGreenOutRedIn).value = 30f;
                                (colorGrading.mixerGreenOutGreenIn).value = 200f;
                                (colorGrading.mixerGreenOutBlueIn).value = 30f;
                                break;
                            }
                            case ("blackbeach"): {
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.contrast).value = 30f;
                                (colorGrading.postExposure).value = 1f;
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.temperature).value = 150f;
                                (colorGrading.mixerGreenOutBlueIn).value = 30f;
                                (colorGrading.mixerBlueOutRedIn).value = -10f;
                                (colorGrading.mixerBlueOutGreenIn).value = -5f;
                                (colorGrading.mixerBlueOutBlueIn).value = 80f;
                                break;
                            }
                            // Blue-out-blue 90 leaves blue at 0.9 of its input, a far smaller cut
                            // than the menu's 0.4.
                            case ("limbo"): {
                                (colorGrading.temperature).value = 90f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 0.6f;
                                (colorGrading.contrast).value = 20f;
                                (colorGrading.mixerGreenOutRedIn).value = 5f;
                                (colorGrading.mixerBlueOutGreenIn).value = -10f;
                                (colorGrading.mixerBlueOutBlueIn).value = 90f;
                                break;
                            }
                            case ("artifactworld"): {
                                (colorGrading.temperature).value = 30f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.contrast).value = 0f;
                                (colorGrading.mixerGreenOutRedIn).value = 5f;
                                (colorGrading.mixerGreenOutBlueIn).value = 5f;
                                (colorGrading.mixerBlueOutGreenIn).value = -30f;
                                (colorGrading.mixerBlueOutBlueIn).value = 80f;
                                break;
                            }
                            case ("goldshores"): {
                                (colorGrading.temperature).value = 40f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.contrast).value = 10f;
                                (colorGrading.mixerGreenOutRedIn).value = 10f;
                                (colorGrading.mixerGreenOutBlueIn).value = 10f;
                                (colorGrading.mixerBlueOutRedIn).value = -6f;
                                (colorGrading.mixerBlueOutBlueIn).value = 80f;
                                break;
                            }
                            case ("foggyswamp"): {
                                (colorGrading.temperature).value = 65f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1.3f;
                                (colorGrading.contrast).value = 40f;
                                (colorGrading.mixerRedOutGreenIn).value = 5f;
                                (colorGrading.mixerRedOutBlueIn).value = 10f;
                                break;
                            }
                            // Both moon scenes get one Wild West grading. Blue-out-red -40 and
                            // blue-out-green -30 take red and green out of the blue channel, while
                            // red-out-blue 40 adds blue into red.
                            case ("moon"):
                            case ("moon2"): {
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 0.9f;
                                (colorGrading.contrast).value = 20f;
                                (colorGrading.mixerRedOutBlueIn).value = 40f;
                                (colorGrading.mixerBlueOutRedIn).value = -40f;
                                (colorGrading.mixerBlueOutGreenIn).value = -30f;
                                (colorGrading.mixerBlueOutBlueIn).value = 95f;
                                break;
                            }
                            case ("wispgraveyard"): {
                                (colorGrading.temperature).value = 20f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1f;
                                (colorGrading.contrast).value = 50f;
                                (colorGrading.mixerGreenOutRedIn).value = 15f;
                                break;
                            }
                            case ("skymeadow"): {
                                (colorGrading.temperature).value = 110f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1.2f;
                                (colorGrading.contrast).value = 30f;
                                (colorGrading.mixerGreenOutRedIn).value = 10f;
                                (colorGrading.mixerGreenOutGreenIn).value = 110f;
                                (colorGrading.mixerGreenOutBlueIn).value = 40f;
                                break;
                            }
                            case ("mysteryspace"): {
                                (colorGrading.temperature).value = 40f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1.2f;
                                (colorGrading.contrast).value = 10f;
                                (colorGrading.mixerGreenOutRedIn).value = 5f;
                                (colorGrading.mixerGreenOutBlueIn).value = 10f;
                                (colorGrading.mixerBlueOutGreenIn).value = -10f;
                                (colorGrading.mixerBlueOutBlueIn).value = 80f;
                                break;
                            }
                            case ("shipgraveyard"): {
                                (colorGrading.temperature).value = 80f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 0.8f;
                                (colorGrading.contrast).value = 30f;
                                (colorGrading.mixerRedOutRedIn).value = 120f;
                                (colorGrading.mixerRedOutGreenIn).value = 5f;
                                break;
                            }
                            // This case writes temperature, saturation, exposure, contrast and one
                            // mixer entry, and no colorFilter. The filter override is still on, so
                            // the profile's own filter color applies.
                            case ("goolake"): {
                                (colorGrading.temperature).value = 40f;
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1.3f;
                                (colorGrading.contrast).value = 30f;
                                (colorGrading.mixerGreenOutBlueIn).value = 15f;
                                break;
                            }
                            case ("rootjungle"): {
                                (colorGrading.temperature).value = 90f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1.4f;
                                (colorGrading.contrast).value = 60f;
                                (colorGrading.mixerRedOutRedIn).value = 120f;
                                (colorGrading.mixerRedOutBlueIn).value = 10f;
                                break;
                            }
                            case ("arena"): {
                                (colorGrading.temperature).value = 70f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 2f;
                                (colorGrading.contrast).value = 0f;
                                (colorGrading.mixerRedOutGreenIn).value = 20f;
                                (colorGrading.mixerGreenOutRedIn).value = 10f;
                                (colorGrading.mixerBlueOutRedIn).value = -10f;
                                (colorGrading.mixerBlueOutBlueIn).value = 95f;
                                break;
                            }
                            // Temperature 150 is the highest in either switch, paired with the
                            // shared tint and +1.2 EV.
                            case ("VF2Port"): {
                                (colorGrading.temperature).value = 150f;
                                (colorGrading.colorFilter).value = new Color32(255, 210, 154, 255);
                                (colorGrading.saturation).value = -30f;
                                (colorGrading.postExposure).value = 1.2f;
                                (colorGrading.contrast).value = 40f;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
