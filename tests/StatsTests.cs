/*
 * Checks the stats that held items add on each RecalculateStats: health, regen, speed, attack,
 * armour, crit, damage, jumps and luck. It also covers bonuses that hinge on calm or combat flags,
 * on level and on radiation. Reductions such as Eye of the Storm's health cut run through
 * ArtifactEffects.Red, and health penalties and Radiation Sickness are held at 90%. Give adds
 * items and then recalculates, so the assertions read fresh stats.
 */
using RoR2;
using StandIn;
using UnityEngine;
using Xunit;

namespace ZoneArtifacts.Tests
{
    public class StatsTests
    {
        private static CharacterBody Player(params (string key, int n)[] items) { return Fresh.Body(TeamIndex.Player, Vector3.zero, items); }

        private static void Give(CharacterBody b, string key, int n) { b.inventory.GiveItem(Fresh.Def(key), n); b.RecalculateStats(); }

        [Fact]
        public void HeldItemsAddTheirBonusesOnEveryRecalculation()
        {
            Fresh.Load();
            // Radiation: Battery 2, Crystal 1, Spring 4, Moonlight 1, Mold 2 against Weird Water 3: net 7.
            CharacterBody b = Player(("BATTERY", 2), ("CRYSTAL", 1), ("SUN", 1), ("WEIRD_WATER", 1), ("CRYSTAL_THORN", 1),
                ("SPRING", 2), ("STEAK", 1), ("MOONLIGHT", 1), ("MOLD", 1));
            Assert.NotNull(b.GetComponent<ZoneController>());
            // 100 × (1 + 0.10 + 0.35 + 0.12) = 157.
            Assert.Equal(157f, b.maxHealth, 3);                        // Sun 0.1, Weird Water 0.35, Steak 0.12
            Assert.Equal(157f, b.healthComponent.fullHealth, 3);
            Assert.Equal(7.5f, b.regen, 3);                            // 1 + Sun 1 + calm 2 + Weird Water 1.5 + Mold min(2, 0.3 × 7)
            Assert.Equal(7f * 1.16f / 1.1f, b.moveSpeed, 3);           // Battery +0.16, Weird Water -0.10
            Assert.Equal(1.06f / 1.15f, b.attackSpeed, 3);             // Steak +0.06, Weird Water -0.15
            Assert.Equal(6f, b.armor, 3);
            Assert.Equal(21f, b.crit, 3);                              // 1 + 5 + 15
            // 12 × 1.3, because Mold's 0.35 is capped at 0.3.
            Assert.Equal(15.6f, b.damage, 3);                          // Mold min(0.3, 0.05 × 7)
            Assert.Equal(24f, b.jumpPower, 3);
            Assert.Equal(3, b.maxJumpCount);
            Assert.Equal(0.3f, b.master.luck, 3);
            // A body whose master is gone has no inventory: its stats fall back to the base ones.
            b.master = null;
            b.RecalculateStats();
            Assert.Equal(100f, b.maxHealth, 3);
            Assert.Equal(1f, b.regen, 3);
            Assert.Equal(12f, b.damage, 3);
        }

        [Fact]
        public void ReductionsStackWithDiminishingReturns()
        {
            Fresh.Load();
            // Slime resists hits with no attacker by 0.25 a stack, through ArtifactEffects.Red.
            CharacterBody b = Player(("SLIME", 1));
            HealthComponent hc = b.healthComponent;
            // The expected cuts fit n·p / (1 + (n − 1)·p): 0.25, then 0.5 / 1.25 = 0.4, then 0.75
            // / 1.5 = 0.5 of the 40 damage.
            foreach (var (n, taken) in new[] { (1, 30f), (2, 24f), (3, 20f) })
            {
                if (n > 1) b.inventory.GiveItem(Fresh.Def("SLIME"), 1);
                hc.health = 100f;
                hc.TakeDamage(new DamageInfo { damage = 40f });
                Assert.Equal(100f - taken, hc.health, 3);
            }
            // Zero or negative stacks and a zero rate give 0. A result above 1, as with 4 × 1.5,
            // is held at 1.
            Assert.Equal(0f, ArtifactEffects.Red(0, 0.25f));
            Assert.Equal(0f, ArtifactEffects.Red(-2, 0.25f));
            Assert.Equal(0f, ArtifactEffects.Red(3, 0f));
            Assert.Equal(1f, ArtifactEffects.Red(1, 1f));
            Assert.Equal(1f, ArtifactEffects.Red(4, 1.5f));
        }

        [Fact]
        public void RegenBonusesGrowWithLevel()
        {
            Fresh.Load();
            // Liquid Rock's surplus: resistance 3 + 4 against Cavity 1 + Heart 1 = 5 shards.
            CharacterBody b = Player(("CAVITY", 1), ("HEART", 1), ("FIREBIRD", 1), ("SUN", 1), ("WEIRD_WATER", 1), ("LIQUID_ROCK", 1));
            float items = 0.5f + 0.8f + 1.4f + 3f + 1.5f + 2f;
            // The base 1 is not scaled, only the items' sum of 9.2.
            Assert.Equal(1f + items, b.regen, 3);
            b.level = 6f;
            b.RecalculateStats();
            // At level 6 the item regen is doubled.
            Assert.Equal(1f + 2f * items, b.regen, 3);
            b.level = 0f;                                              // below level 1 the scale stays 1
            b.RecalculateStats();
            Assert.Equal(1f + items, b.regen, 3);
        }

        [Fact]
        public void SunRegenDoublesAfterFiveSecondsWithoutAHit()
        {
            Fresh.Load();
            CharacterBody b = Player(("SUN", 1));
            HealthComponent hc = b.healthComponent;
            ZoneController c = b.GetComponent<ZoneController>();
            Host.Step(0.1f);
            // 1 base + Sun 1 + calm 2; without calm the total is 2.
            Assert.Equal(4f, b.regen, 3);
            Give(b, "EYE_OF_STORM", 1);                                // max health 110 -> 95 is no hit
            Host.Step(0.1f);
            hc.health -= 0.4f;                                         // nor is a drop of 0.5 or less
            Host.Step(0.1f);
            Assert.Equal(95f, hc.fullHealth, 3);
            // Bit 2 of Flags is the calm flag, and neither the max-health change nor the 0.4 drop
            // cleared it.
            Assert.Equal(2, c.Flags & 2);
            hc.health -= 10f;                                          // a drop the hook never saw is a hit
            Host.Step(0.1f);
            Assert.Equal(0, c.Flags & 2);
            Assert.Equal(2f, b.regen, 3);
            Host.Step(4.8f);
            Assert.Equal(2f, b.regen, 3);
            Host.Step(0.3f);
            // Calm returns about 5 s after the last hit: still off after 4.9 s, on again by 5.2 s.
            Assert.Equal(2, c.Flags & 2);
            Assert.Equal(4f, b.regen, 3);
            hc.TakeDamage(new DamageInfo { damage = 0.4f });           // a landed hit marks even a small one
            Host.Step(0.1f);
            Assert.Equal(0, c.Flags & 2);
            Assert.Equal(2f, b.regen, 3);
        }

        [Fact]
        public void ConditionalEffectsFollowTheirFlag()
        {
            Fresh.Load();
            // Weird Flower: Move 0.10 and Regen 2 while calm (W 1); Horn: Atk 0.10, Move 0.06 in combat (W 7).
            CharacterBody b = Player(("WEIRD_FLOWER", 1), ("HORN", 2));
            // Calm at spawn gives 7 × 1.1 move and 1 + 2 regen from Weird Flower.
            Assert.Equal(7.7f, b.moveSpeed, 3);
            Assert.Equal(1f, b.attackSpeed, 3);
            Assert.Equal(3f, b.regen, 3);
            b.healthComponent.TakeDamage(new DamageInfo { damage = 10f });
            Host.Step(0.1f);
            Assert.Equal(7f * 1.12f, b.moveSpeed, 3);
            // Two Horns in combat give 0.2 attack and 0.12 move, while Weird Flower's calm bonus
            // is gone.
            Assert.Equal(1.2f, b.attackSpeed, 3);
            Assert.Equal(1f, b.regen, 3);
            Host.Step(3f);                                             // out of combat, not yet calm
            Assert.Equal(7f, b.moveSpeed, 3);
            Assert.Equal(1f, b.attackSpeed, 3);
            Assert.Equal(1f, b.regen, 3);
        }

        [Fact]
        public void HealthPenaltiesAddUpToAtMostNinetyPercent()
        {
            Fresh.Load();
            // Flaw: Hp -0.1 a stack; Eye of the Storm: ArtifactEffects.Red(2, 0.15) = 0.26087.
            CharacterBody b = Player(("FLAW", 3), ("EYE_OF_STORM", 2));
            // The 0.3 from Flaw and the 0.2609 from Eye of the Storm are added, not multiplied.
            Assert.Equal(100f * (1f - 0.3f - 0.2608696f), b.maxHealth, 3);
            Give(b, "FLAW", 7);
            // Ten Flaws make the penalty 1.26, capped at 0.9: 100 × 0.1 = 10.
            Assert.Equal(10f, b.maxHealth, 3);
            Assert.Equal(10f, b.healthComponent.fullHealth, 3);
            Give(b, "WEIRD_POT", 1);                                   // the cap is on the penalty, not on the sum
            // Weird Pot's +0.15 is added after the cap: 100 × (1 + 0.15 − 0.9) = 25.
            Assert.Equal(25f, b.maxHealth, 3);
        }

        [Fact]
        public void RadiationSicknessCursesOnePercentAStackUpToNinety()
        {
            Fresh.Load();
            CharacterBody b = Player(("SUN", 1), ("RADIATION_SICKNESS", 20));
            Assert.Equal(110f, b.maxHealth, 3);
            // Sickness cuts full health, not max health: 110 × 0.8 = 88.
            Assert.Equal(88f, b.healthComponent.fullHealth, 3);
            Give(b, "RADIATION_SICKNESS", 75);
            Assert.Equal(110f, b.maxHealth, 3);
            // 95 stacks are held at 90%: 110 × 0.1 = 11.
            Assert.Equal(11f, b.healthComponent.fullHealth, 3);
        }

        [Fact]
        public void ChornobylDamageAndLiquidRockRegenNeedRadiationOn()
        {
            // Fresh.Load runs on each pass, so each pass starts from a fresh load with its own
            // config.
            foreach (bool on in new[] { true, false })
            {
                Fresh.Load(on ? null : "[Gameplay]\nRadiationEnabled = false\n");
                CharacterBody h = Player(("HEART_OF_CHORNOBYL", 1), ("BATTERY", 5));
                Assert.Equal(on ? 10 : 0, h.GetComponent<ZoneController>().Net);   // 5 × (1 + 1)
                Assert.Equal(on ? 15.6f : 12f, h.damage, 3);
                Give(h, "THUNDERBERRY", 7);                            // net 66: 1.98 capped at 1.5
                // Five Batteries and seven Thunderberries give 33, which one Heart doubles to 66.
                // 0.03 × 66 = 1.98 is capped at 1.5, so the damage is 12 × 2.5 = 30.
                Assert.Equal(on ? 30f : 12f, h.damage, 3);
                CharacterBody r = Player(("LIQUID_ROCK", 1));
                // 1 base plus 1.6; with radiation off the shards give nothing.
                Assert.Equal(on ? 2.6f : 1f, r.regen, 3);              // 4 shards × 0.4
                Give(r, "LIQUID_ROCK", 1);                             // 8 shards, 6 count
                Assert.Equal(on ? 3.4f : 1f, r.regen, 3);
            }
        }
    }
}
