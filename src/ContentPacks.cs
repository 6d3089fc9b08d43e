/*
 * Registers the mod's content with the game's content manager. Initialize subscribes to the
 * provider-collection event, the handler hands this instance over, and the manager then runs the
 * three async steps. LoadStaticContentAsync snapshots the static definition lists into one
 * ContentPack, GenerateContentPackAsync copies that pack into the manager's output, and
 * FinalizeAsync does nothing.
 */
using RoR2.ContentManagement;
using System.Collections;
using System.Collections.Generic;

namespace Gunslinger
{
    internal class ContentPacks : IContentPackProvider
    {
        public string identifier { get => "com.Garterio.Gunslinger"; }
        /// <summary>
        /// Filled during static loading and copied out during generation, so the same provider
        /// instance must serve both steps.
        /// </summary>
        internal ContentPack contentPack = new ContentPack();

        public void Initialize()
        {
            ContentManager.collectContentPackProviders += ContentManager_collectContentPackProviders;
        }

        private void ContentManager_collectContentPackProviders(ContentManager.AddContentPackProviderDelegate addContentPackProvider)
        {
            addContentPackProvider(this);
        }

        public IEnumerator LoadStaticContentAsync(LoadStaticContentAsyncArgs args)
        {

            contentPack.identifier = identifier;
            // ToArray takes a snapshot, so definitions added to these lists after this step never
            // reach the game.
            contentPack.bodyPrefabs.Add(Gunslinger.bodyPrefabs.ToArray());
            contentPack.masterPrefabs.Add(Gunslinger.masterPrefabs.ToArray());
            contentPack.itemDefs.Add(WickedRing.itemDefs.ToArray());
            contentPack.unlockableDefs.Add(Unlockables.unlockableDefs.ToArray());
            contentPack.projectilePrefabs.Add(Gunslinger.projectilePrefabs.ToArray());
            contentPack.survivorDefs.Add(Gunslinger.survivorDefs.ToArray());
            contentPack.equipmentDefs.Add(Gauntlet.equipDefs.ToArray());
            args.ReportProgress(1f);
            yield break;
        }

        public IEnumerator GenerateContentPackAsync(GetContentPackAsyncArgs args)
        {
            ContentPack.Copy(contentPack, args.output);
            args.ReportProgress(1f);
            yield break;
        }

        public IEnumerator FinalizeAsync(FinalizeAsyncArgs args)
        {
            args.ReportProgress(1f);
            yield break;
        }
    }
}
