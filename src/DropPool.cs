/*
 * Trims this mod's items out of the run's drop lists once the run has built them. For each tier it
 * keeps a share of the items, given by ArtifactShare. Which items stay is decided by a hash-based
 * order keyed on the run seed, so the same seed always keeps the same items. Trimming works by
 * scanning Run's public List<PickupIndex> fields through reflection and removing the dropped
 * items' pickups from them. It then looks up RegenerateAll by reflection so the drop tables pick
 * up the trimmed lists.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using RoR2;
using UnityEngine;

namespace ZoneArtifacts {
    // After the run builds its drop table, keeps only a share (ArtifactShare) of this mod's items per tier,
    // at least one each, chosen by an order derived from the run seed. Items without a tier are left alone.
    internal static class DropPool {
        /// <summary>
        /// Cached result of the reflection scan in ListFields; once filled it is reused for every
        /// later run in the process.
        /// </summary>
        static List<FieldInfo> _listFields;

        /// <summary>
        /// Each call subscribes the handler again, so it is meant to run once.
        /// </summary>
        internal static void Install() {
            On.RoR2.Run.BuildDropTable += OnBuildDropTable;
        }

        static void OnBuildDropTable(On.RoR2.Run.orig_BuildDropTable orig, Run self) {
            // The original builder runs first so the lists exist before they are trimmed; a
            // failure while trimming is logged as a warning and never reaches the run.
            orig(self);
            try { Trim(self); }
            catch (Exception e) { ZoneArtifactsPlugin.Log.LogWarning(
                "Could not trim the artifact drop pool (all artifacts stay in the pool): " + e.GetType().Name + ": " + e.Message); }
        }

        static void Trim(Run run) {
            // With no config entry the share is 1, which returns at the next line and leaves the
            // pool whole.
            var share = ZoneArtifactsPlugin.ArtifactShare != null ? ZoneArtifactsPlugin.ArtifactShare.Value : 1f;
            // Shares of 0.995 and above count as keeping everything, so no work or log is done.
            if (!run || share >= 0.995f) return;
            // SortedDictionary keeps tiers in ascending numeric order, which fixes the order of
            // the log text.
            var byTier = new SortedDictionary<int, List<ItemDef>>();
            var specs = Specs.All;
            for (int i = 0; i < specs.Length; i++) {
                var spec = specs[i];
                var def = ArtifactEffects.Defs[(int)spec.Id];
                // Specs whose ItemDef was not created, or whose spec tier is NoTier, are never
                // trimmed.
                if (!def || spec.Tier == ItemTier.NoTier) continue;
                // The bucket key is the tier reported by ItemFactory.TierOf.
                int tier = (int)ItemFactory.TierOf(spec);
                List<ItemDef> list;
                if (!byTier.TryGetValue(tier, out list)) { list = new List<ItemDef>(); byTier[tier] = list; }
                list.Add(def);
            }
            var remove = new HashSet<ItemIndex>();
            var log = new System.Text.StringBuilder();
            foreach (var kv in byTier) {
                var list = kv.Value;
                var seed = run.seed;
                // Ordering by Rank rather than by list position makes the kept subset depend only
                // on the seed and item names.
                list.Sort((a, b) => Rank(seed, a).CompareTo(Rank(seed, b)));
                // Rounds count × share and clamps it to at least 1 and at most count; 8 items at
                // 0.3 gives 2.4, so 2 are kept, and 2 items at 0.2 gives 0.4, raised to 1.
                int keep = Math.Min(list.Count, Math.Max(1, (int)Math.Round(list.Count * share)));
                // Everything after the first keep entries in the ranked order is marked for
                // removal by item index.
                for (int i = keep; i < list.Count; i++) remove.Add(list[i].itemIndex);
                if (log.Length > 0) log.Append(", ");
                // Appends an entry such as "Tier1 2/8" for each tier.
                log.Append((ItemTier)kv.Key).Append(' ').Append(keep).Append('/').Append(list.Count);
            }
            // When every tier keeps all its items, no list is touched and nothing is logged.
            if (remove.Count == 0) return;
            int removed = 0;
            foreach (var field in ListFields()) {
                var list = field.GetValue(run) as List<PickupIndex>;
                if (list == null) continue;
                // Removes every pickup in each list whose pickup def maps to a marked item;
                // pickups with no def stay.
                removed += list.RemoveAll(p => { var d = PickupCatalog.GetPickupDef(p); return d != null && remove.Contains(d.itemIndex); });
            }
            // Runs after the lists are trimmed so that drop tables rebuilt from them no longer
            // offer the removed items.
            RegenerateDropTables(run);
            ZoneArtifactsPlugin.Log.LogInfo(string.Format(
                "Artifact pool for this run (ArtifactShare {0:0.##}): {1}; {2} list entries removed.", share, log, removed));
        }

        // The run keeps the tiered drop table in public fields of type List<PickupIndex>;
        // the drop tables are rebuilt with RoR2.PickupDropTable.RegenerateAll.
        static List<FieldInfo> ListFields() {
            // The warning below is therefore also emitted at most once, even when the scan finds
            // nothing.
            if (_listFields != null) return _listFields;
            _listFields = new List<FieldInfo>();
            foreach (var f in typeof(Run).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType == typeof(List<PickupIndex>)) _listFields.Add(f);
            if (_listFields.Count == 0) ZoneArtifactsPlugin.Log.LogWarning(
                "No List<PickupIndex> field was found on Run: ArtifactShare has no effect.");
            return _listFields;
        }

        static void RegenerateDropTables(Run run) {
            // If the type cannot be found, the drop tables are left as they are.
            var type = typeof(Run).Assembly.GetType("RoR2.PickupDropTable");
            if (type == null) return;
            foreach (var m in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)) {
                // Handles the first method named RegenerateAll and returns after it. It invokes
                // that method only if it takes no parameters, or one parameter that accepts a Run.
                if (m.Name != "RegenerateAll") continue;
                var ps = m.GetParameters();
                if (ps.Length == 0) m.Invoke(null, null);
                else if (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(typeof(Run))) m.Invoke(null, new object[] { run });
                return;
            }
        }

        /// <summary>
        /// Hashes the item name character by character with an xor-and-multiply loop. It then mixes
        /// in the seed through xor-shift and multiply rounds, giving a stable sort key per seed and
        /// name.
        /// </summary>
        static ulong Rank(ulong seed, ItemDef d) {
            ulong h = 14695981039346656037uL;
            var n = d.name ?? string.Empty;
            for (int i = 0; i < n.Length; i++) { h ^= (uint)n[i]; h *= 1099511628211uL; }
            var x = (seed ^ h ^ (seed ^ h) >> 33) * 0xff51afd7ed558ccduL;
            x = (x ^ x >> 33) * 0xc4ceb9fe1a85ec53uL;
            return x ^ x >> 33;
        }
    }
}
