using R2API;
using RoR2;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ZoneArtifacts.Legacy
{
    /// <summary>Data describing one item.</summary>
    internal sealed class ItemSpec
    {
        public ZoneItemId Id;
        /// <summary>
        /// Also used when building token keys.
        /// </summary>
        public string Key;                 // token key
        public string IconFile;            // icon file name
        public string ModelFile;           // model file name
        public ItemTier Tier;
        /// <summary>
        /// Radiation this item gives off per stack.
        /// </summary>
        public int Rad;                    // radiation per stack
        public string ColorHex;
        public string[] Tags;
        /// <summary>
        /// Text fields come in English and Russian sets.
        /// </summary>
        public string NameEn, PickupEn, DescEn, LoreEn;
        public string NameRu, PickupRu, DescRu, LoreRu;
    }
}
