/*
 * Checks how starting a run trims the five item drop lists to a share of each tier, and what it
 * logs. Each test reloads the plugin, starts a seeded run and reads the lists back. Lists fixes
 * the tier order that Counts, Kept and the log text all share. Kept turns the lists into sorted
 * item names so that seeds can be compared without caring about list order.
 */
using System.Collections.Generic;
using System.Linq;
using R2API;
using RoR2;
using StandIn;
using UnityEngine;
using Xunit;

namespace ZoneArtifacts.Tests
{
    public class DropPoolTests
    {
        /// <summary>
        /// Tier1, Tier2, Tier3, Lunar, Boss; the tiers array in the drop table test must follow the
        /// same order.
        /// </summary>
        private static List<PickupIndex>[] Lists(Run run)
        {
            return new[] { run.availableTier1DropList, run.availableTier2DropList, run.availableTier3DropList, run.availableLunarItemDropList, run.availableBossDropList };
        }

        /// <summary>The list sizes, Tier1, Tier2, Tier3, Lunar, Boss.</summary>
        private static string Counts(Run run) { return string.Join(",", Lists(run).Select(l => l.Count)); }

        private static string[] Kept(Run run)
        {
            // Each entry is read as an item pickup. Sorting makes two runs equal when they keep
            // the same items in any order.
            return Lists(run).SelectMany(l => l).Select(p => ItemCatalog.itemDefs[(int)PickupCatalog.GetPickupDef(p).itemIndex].name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void StartingARunKeepsAQuarterOfEachTierAndLogsIt()
        {
            Fresh.Load();
            Run run = Host.StartRun(42);
            // 0.25 of 33, 24, 21, 4 and 4 gives 8.25, 6, 5.25, 1 and 1, so 8, 6, 5, 1, 1 are kept
            // and 25+18+16+3+3 = 65 entries are removed.
            Assert.Equal("8,6,5,1,1", Counts(run));
            Assert.True(Fresh.Logged("Artifact pool for this run (ArtifactShare 0.25): Tier1 8/33, Tier2 6/24, Tier3 5/21, Lunar 1/4, Boss 1/4; 65 list entries removed."));
        }

        [Fact]
        public void TheSameSeedKeepsTheSameSetAndAnotherSeedAnother()
        {
            Fresh.Load();
            string[] first = Kept(Host.StartRun(7));
            // Two runs with seed 7 in one load keep the same set, so nothing left from the earlier
            // run changes the pick.
            Assert.Equal(first, Kept(Host.StartRun(7)));
            Assert.NotEqual(first, Kept(Host.StartRun(8)));
            // The order comes from the item names and the seed alone (64-bit FNV-1a, then the mixer), so every
            // player's game picks the same items; worked out apart from the plugin for seed 7.
            Fresh.Load();
            Run run = Host.StartRun(7);
            // Names carry the "ZA_" prefix; Substring(3) drops it because Def adds it back.
            Assert.Equal(new[] { "ZA_FIREBIRD", "ZA_HYPERCUBE", "ZA_MAGIC_CUBE", "ZA_THUNDERBERRY", "ZA_TORCH" }, Kept(run).Where(n => Fresh.Def(n.Substring(3)).tier == ItemTier.Tier3));
            // Assert.Single checks that the list holds exactly one entry and returns it.
            Assert.Equal(PickupCatalog.FindPickupIndex(Fresh.Def("CHIMERA_HEART").itemIndex), Assert.Single(run.availableBossDropList));
            Assert.Equal(PickupCatalog.FindPickupIndex(Fresh.Def("WEIRD_NUT").itemIndex), Assert.Single(run.availableLunarItemDropList));
        }

        [Theory]
        [InlineData("0.5", "16,12,10,2,2", 44)]   // 16.5 and 10.5 round to even; 2 of 4
        [InlineData("0.05", "2,1,1,1,1", 80)]     // 1.65 -> 2, 1.2 and 1.05 -> 1, 0.2 -> 0 keeps one
        [InlineData("0.98", "32,24,21,4,4", 1)]   // 32.34 -> 32, 23.52 -> 24 keeps all
        public void TheShareIsRoundedToEvenWithAtLeastOneAndAtMostAll(string share, string counts, int removed)
        {
            Fresh.Load("[Drops]\nArtifactShare = " + share + "\n");
            Run run = Host.StartRun(5);
            Assert.Equal(counts, Counts(run));
            string[] c = counts.Split(',');
            Assert.True(Fresh.Logged($"(ArtifactShare {share}): Tier1 {c[0]}/33, Tier2 {c[1]}/24, Tier3 {c[2]}/21, Lunar {c[3]}/4, Boss {c[4]}/4; {removed} list entries removed."));
        }

        [Theory]
        [InlineData("0.99")]    // every tier rounds to all, so nothing is cut
        [InlineData("0.995")]   // counts as keeping everything
        public void AShareThatKeepsEveryItemLeavesTheListsAndLogsNothing(string share)
        {
            // 0.99 gives 32.67, 23.76, 20.79, 3.96 and 3.96, so every tier rounds to all.
            Fresh.Load("[Drops]\nArtifactShare = " + share + "\n");
            Run run = Host.StartRun(5);
            Assert.Equal("33,24,21,4,4", Counts(run));
            Assert.False(Fresh.Logged("Artifact pool"));
        }

        [Fact]
        public void UntieredAndOtherItemsAreLeftAlone()
        {
            Fresh.Load("[Drops]\nArtifactShare = 0.05\n");
            ItemDef syringe = ScriptableObject.CreateInstance<ItemDef>();
            syringe.name = "Syringe";
            syringe.tier = ItemTier.Tier1;
            // The extra Tier1 item comes from outside the plugin: it stays in the list, and the
            // log still counts 33.
            Assert.True(ItemAPI.Add(new CustomItem(syringe, new ItemDisplayRule[0])));
            Run run = Host.StartRun(5);
            // Two plugin Tier1 items kept, plus the added one.
            Assert.Equal(3, run.availableTier1DropList.Count);
            Assert.Contains(PickupCatalog.FindPickupIndex(syringe.itemIndex), run.availableTier1DropList);
            // Radiation Sickness has no tier: in no list, not counted in any tier, and no tier of its own.
            Assert.DoesNotContain("ZA_RADIATION_SICKNESS", Kept(run));
            // 31+23+20+3+3 = 80 removed; the added item is not part of the count.
            Assert.True(Fresh.Logged("Tier1 2/33, Tier2 1/24, Tier3 1/21, Lunar 1/4, Boss 1/4; 80 list entries removed."));
            Assert.False(Fresh.Logged("NoTier"));
        }

        [Fact]
        public void TheDropTablesAreRegeneratedFromTheTrimmedLists()
        {
            Fresh.Load();
            Run run = Host.StartRun(11);
            var tiers = new[] { ItemTier.Tier1, ItemTier.Tier2, ItemTier.Tier3, ItemTier.Lunar, ItemTier.Boss };
            for (int i = 0; i < tiers.Length; i++)
                Assert.Equal(Lists(run)[i], Host.DropTables.Single(t => t.tier == tiers[i]).choices);
        }

        [Fact]
        public void AllLunarTrimsEveryItemAsOneLunarTier()
        {
            Fresh.Load("[Drops]\nAllLunar = true\n");
            Run run = Host.StartRun(3);
            // 86 x 0.25 = 21.5, rounded to even: 22.
            Assert.Equal("0,0,0,22,0", Counts(run));
            // All 86 tiered items share one Lunar tier, so 86 - 22 = 64 entries are removed.
            Assert.True(Fresh.Logged("Artifact pool for this run (ArtifactShare 0.25): Lunar 22/86; 64 list entries removed."));
        }
    }
}
