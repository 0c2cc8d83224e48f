// Stand-in for R2API (RecalculateStatsAPI, LanguageAPI, ItemAPI).
// A plain stand-in written for this plugin's host, not the real library.
using System.Collections.Generic;
using RoR2;

namespace R2API
{
    public static class RecalculateStatsAPI
    {
        public class StatHookEventArgs
        {
            public float healthMultAdd, baseRegenAdd, baseCurseAdd;
            public float moveSpeedMultAdd, moveSpeedReductionMultAdd;
            public float attackSpeedMultAdd, attackSpeedReductionMultAdd;
            public float damageMultAdd, critAdd, armorAdd, jumpPowerMultAdd, luckAdd, cooldownMultAdd;
            public int jumpCountAdd;
        }

        public delegate void StatHookEventHandler(CharacterBody sender, StatHookEventArgs args);
        public static event StatHookEventHandler GetStatCoefficients;

        /// <summary>Raises GetStatCoefficients with fresh args.</summary>
        internal static StatHookEventArgs Raise(CharacterBody body)
        {
            StatHookEventArgs args = new StatHookEventArgs();
            GetStatCoefficients?.Invoke(body, args);
            return args;
        }

        internal static void Reset() { GetStatCoefficients = null; }
    }

    public static class LanguageAPI
    {
        private static readonly Dictionary<string, string> Text = new Dictionary<string, string>();

        public static void Add(string token, string text) { Add(token, text, "en"); }
        public static void Add(string token, string text, string language) { Text[language + ":" + token] = text; }

        /// <summary>The text of a token in a language, or null.</summary>
        public static string Get(string token, string language = "en") { return Text.TryGetValue(language + ":" + token, out string t) ? t : null; }

        internal static void Reset() { Text.Clear(); }
    }

    public class CustomItem
    {
        public ItemDef ItemDef;
        public ItemDisplayRule[] ItemDisplayRules;
        public CustomItem(ItemDef itemDef, ItemDisplayRule[] itemDisplayRules) { ItemDef = itemDef; ItemDisplayRules = itemDisplayRules; }
    }

    public static class ItemAPI
    {
        /// <summary>Puts the item in the game's item and pickup catalogs; false for a null def or a name already added.</summary>
        public static bool Add(CustomItem item)
        {
            ItemDef def = item?.ItemDef;
            if (def == null || ItemCatalog.allItemDefs.Exists(d => d.name == def.name)) return false;
            def.itemIndex = (ItemIndex)ItemCatalog.allItemDefs.Count;
            ItemCatalog.allItemDefs.Add(def);
            PickupCatalog.pickupDefs.Add(new PickupDef { pickupIndex = new PickupIndex(PickupCatalog.pickupDefs.Count), itemIndex = def.itemIndex });
            return true;
        }
    }
}
