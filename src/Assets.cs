/*
 * Loads the character's art from an asset bundle embedded in the assembly and a sound bank from a
 * second embedded resource, and exposes each asset through a public static field. PopulateAssets
 * must run before anything reads these fields, since they stay null until then; the unlockables
 * read several of them when they are constructed.
 */
using EnigmaticThunder.Modules;
using RoR2;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Gunslinger
{
    public static class Assets
    {
        /// <summary>
        /// Set once from the embedded stream; the null check in PopulateAssets keeps later calls
        /// from loading the bundle again.
        /// </summary>
        public static AssetBundle MainAssetBundle;

        public static Texture charPortrait;
        public static Sprite charPortraitSkin;
        public static Sprite charPortraitAndroSkin;
        public static Sprite iconP;
        public static Sprite icon1;
        public static Sprite icon2;
        public static Sprite icon3;
        public static Sprite icon4;
        public static Sprite icon1Alt;
        public static Sprite icon3Alt;
        public static Sprite icon4Alt;
        public static Sprite icon4AltP;
        public static Sprite icon2Alt;
        public static Sprite iconEliteChallenge;

        public static Mesh Androxusmesh;
        public static Mesh AndroHeadmesh;
        public static Mesh AndroGunmesh;
        public static Mesh AndroCoatmesh;



        public static void PopulateAssets()
        {
            if (MainAssetBundle == null)
            {
                // GetManifestResourceStream returns null when no embedded resource has this exact
                // name.
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Gunslinger.gunslinger"))
                {
                    MainAssetBundle = AssetBundle.LoadFromStream(assetStream);
                }
            }

            // Unlike the bundle, this block has no guard, so each call to PopulateAssets appends
            // another copy of the bank bytes to Sounds.SoundBanks.
            using (Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Gunslinger.Gunslinger.bnk"))
            {
                // The buffer is sized to the full stream length and handed on as raw bytes.
                byte[] array = new byte[manifestResourceStream.Length];
                _ = manifestResourceStream.Read(array, 0, array.Length);
                Sounds.SoundBanks.Add(array);
            }

            // charPortrait and charPortraitSkin both come from the "portrait" sprite, one as its
            // texture and one as the sprite itself; if the sprite is missing, LoadAsset returns
            // null and reading .texture throws.
            charPortrait = MainAssetBundle.LoadAsset<Sprite>("portrait").texture;
            iconP = MainAssetBundle.LoadAsset<Sprite>("PassiveIcon");

            charPortraitSkin = MainAssetBundle.LoadAsset<Sprite>("portrait");
            charPortraitAndroSkin = MainAssetBundle.LoadAsset<Sprite>("androportrait");
            Androxusmesh = MainAssetBundle.LoadAsset<Mesh>("AndroxusMesh");
            AndroHeadmesh = MainAssetBundle.LoadAsset<Mesh>("AndroHeadMesh");
            AndroGunmesh = MainAssetBundle.LoadAsset<Mesh>("AndroGunMesh");
            AndroCoatmesh = MainAssetBundle.LoadAsset<Mesh>("AndroCoatMesh");

            icon1 = MainAssetBundle.LoadAsset<Sprite>("Skill1Icon");
            icon2 = MainAssetBundle.LoadAsset<Sprite>("Skill2Icon");
            icon3 = MainAssetBundle.LoadAsset<Sprite>("Skill3Icon");
            icon4 = MainAssetBundle.LoadAsset<Sprite>("Skill4Icon");

            icon1Alt = MainAssetBundle.LoadAsset<Sprite>("SkillM1AltIcon");
            icon3Alt = MainAssetBundle.LoadAsset<Sprite>("Skill3AltIcon");
            icon4Alt = MainAssetBundle.LoadAsset<Sprite>("AltSpecial");
            icon4AltP = MainAssetBundle.LoadAsset<Sprite>("AltSpecial2");
            icon2Alt = MainAssetBundle.LoadAsset<Sprite>("M2Alt");
            iconEliteChallenge = MainAssetBundle.LoadAsset<Sprite>("riotportrait");
        }
    }
}
