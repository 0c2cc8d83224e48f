using RoR2;
using UnityEngine;
using Xunit;

namespace ZoneArtifacts.Tests
{
    public class HealingTests
    {
        private static CharacterBody Player(params (string key, int n)[] items) { return Fresh.Body(TeamIndex.Player, Vector3.zero, items); }

        private static float Heal(HealthComponent hc, float amount) { return hc.Heal(amount, default(ProcChainMask), true); }

        [Fact]
        public void HealsGetTheItemBonusAndOverhealBecomesBarrier()
        {
            Fresh.Load();
            CharacterBody b = Player(("FROST", 1), ("HEART", 1), ("FIREBIRD", 1), ("CILIATE", 1));
            HealthComponent hc = b.healthComponent;
            hc.TakeDamage(new DamageInfo { damage = 30f });
            Assert.Equal(70f, hc.health, 3);
            Assert.Equal(14.9f, Heal(hc, 10f), 3);                     // 1 + 0.12 + 0.12 + 0.25 = 1.49
            Assert.Equal(84.9f, hc.health, 3);
            Assert.Equal(15.1f, Heal(hc, 20f), 3);                     // 29.8 asked: Ciliate turns half of 14.7 into barrier
            Assert.Equal(7.35f, hc.barrier, 3);
            // A body whose master is gone has no inventory: plain heals, no overheal.
            b.master = null;
            hc.health = 50f;
            Assert.Equal(10f, Heal(hc, 10f), 3);
            Assert.Equal(40f, Heal(hc, 50f), 3);
            Assert.Equal(7.35f, hc.barrier, 3);
        }

        [Fact]
        public void OwnHealsSkipTheBonusesButKeepTheCompoundedCurses()
        {
            Fresh.Load();
            // Curses multiply: Weird Nut (1 - 0.5) × Devil's Mushroom (1 - ArtifactEffects.Red(2, 0.4)) = 0.5 × 0.428571.
            CharacterBody b = Player(("FROST", 1), ("SLIME", 2), ("WEIRD_NUT", 1), ("DEVILS_MUSHROOM", 2), ("TOURISTS_BREAKFAST", 1));
            HealthComponent hc = b.healthComponent;
            Assert.Equal(108f, hc.fullHealth, 3);
            hc.health = 50f;
            CharacterBody victim = Fresh.Body(TeamIndex.Monster, Vector3.one);
            victim.healthComponent.TakeDamage(new DamageInfo { damage = 500f, attacker = b.gameObject, procCoefficient = 0f });
            Assert.False(victim.healthComponent.alive);
            // The Breakfast's kill heal, 2.5% of 108, gets neither Frost nor Slime, but the curses.
            Assert.Equal(50f + 2.7f * 0.2142857f, hc.health, 3);
            Assert.False(ArtifactEffects.SkipHealBonus);
            // A plain heal: Frost 1.12 × Slime 1.24 × curses.
            Assert.Equal(10f * 1.12f * 1.24f * 0.2142857f, Heal(hc, 10f), 3);
        }

        [Fact]
        public void OverhealBarrierIsCappedPerEffectAndSkipsTinyWaste()
        {
            Fresh.Load();
            // Lyre 3 × 0.4 = 1.2 converts at most all of the waste; Ciliate converts half.
            CharacterBody b = Player(("LYRE", 3), ("CILIATE", 1));
            HealthComponent hc = b.healthComponent;
            Heal(hc, 0.01f);
            Assert.Equal(0f, hc.barrier, 4);
            Heal(hc, 0.02f);
            Assert.Equal(0.03f, hc.barrier, 4);
            hc.health = 95f;
            Assert.Equal(5f, Heal(hc, 10f), 3);
            Assert.Equal(7.53f, hc.barrier, 3);
        }
    }
}
