using System.Collections.Generic;
using System.Reflection;
using RoR2;
using StandIn;
using UnityEngine;
using Xunit;
using Dot = RoR2.DotController.DotIndex;

namespace ZoneArtifacts.Tests
{
    public class DamageTests
    {
        /// <summary>Hits the victim as the game does and returns the health it lost.</summary>
        private static float Hit(CharacterBody victim, float damage, CharacterBody by = null, Dot dot = Dot.None)
        {
            float before = victim.healthComponent.health;
            victim.healthComponent.TakeDamage(new DamageInfo { damage = damage, attacker = by ? by.gameObject : null, procCoefficient = 1f, dotIndex = dot });
            return before - victim.healthComponent.health;
        }

        private static CharacterBody Foe() { return Fresh.Body(TeamIndex.Monster, new Vector3(5, 0, 0)); }

        [Fact]
        public void DamageTakenIsReducedAndAnsweredOnTheAttacker()
        {
            Fresh.Load();
            Host.StartRun(1);
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("COMPASS", 1), ("CRYSTAL", 1), ("PELLICLE", 1), ("BUBBLEGUM", 1), ("STATIC", 4));
            CharacterBody foe = Foe(), ally = Fresh.Body(TeamIndex.Player, new Vector3(-5, 0, 0));
            Assert.Equal(30f, Hit(me, 50f, foe), 3);                     // Compass: a hit of 20% of full health or more, -40%
            Assert.Equal(8f, me.healthComponent.barrier, 3);             // Pellicle: 8% of full health as barrier
            Assert.True(foe.HasBuff(RoR2Content.Buffs.Slow60));          // Bubblegum
            Assert.Equal(100f - 1.5f * 12f, foe.healthComponent.health, 3); // Static's zap: 1.5 x the holder's damage
            // A hit from an ally (a mistake the code checks) is taken by the barrier and not answered.
            Assert.Equal(0f, Hit(me, 8f, ally), 3);
            Assert.False(ally.HasBuff(RoR2Content.Buffs.Slow60));
            Assert.Equal(100f, ally.healthComponent.health, 3);
            Assert.Equal(7.5f, Hit(me, 10f, foe, Dot.Burn), 3);          // Crystal: burn -25%
        }

        [Fact]
        public void DotKindsAreResistedOrCancelledByTheirItems()
        {
            Fresh.Load();
            CharacterBody foe = Foe();
            CharacterBody Case(float taken, Dot dot, params (string, int)[] items)
            {
                CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, items);
                Assert.Equal(taken, Hit(me, 10f, foe, dot), 3);
                return me;
            }
            Case(6f, Dot.Burn, ("CRYSTAL", 2));                     // Red(2, 0.25) = 0.4
            Case(10f, Dot.Bleed, ("CRYSTAL", 2));
            Case(0f, Dot.Burn, ("HYPERCUBE", 1), ("CRYSTAL", 1));
            Case(0f, Dot.Bleed, ("HYPERCUBE", 1));
            Case(10f, Dot.Poison, ("HYPERCUBE", 1));
            Case(0f, Dot.Burn, ("EYE_OF_STORM", 1));
            Case(0f, Dot.Poison, ("EYE_OF_STORM", 1));
            Case(10f, Dot.Bleed, ("EYE_OF_STORM", 1));
            Case(0f, Dot.Poison, ("LIQUID_ROCK", 1));
            Case(10f, Dot.Burn, ("LIQUID_ROCK", 1));
            Case(10f * 0.7f * 0.55f, Dot.Bleed, ("CAVITY", 1), ("BUBBLEGUM", 1)); // the two bleed cuts multiply
            Assert.Equal(0f, Case(10f, Dot.Bleed, ("PELLICLE", 1)).healthComponent.barrier); // a DoT tick gives no hurt barrier
            // A real burn: 12 damage per second in ticks of 0.25 s, cut by 40%.
            CharacterBody burnt = Fresh.Body(TeamIndex.Player, Vector3.zero, ("CRYSTAL", 2));
            var burn = new InflictDotInfo { victimObject = burnt.gameObject, attackerObject = foe.gameObject, dotIndex = Dot.Burn, duration = 4f, damageMultiplier = 1f };
            DotController.InflictDot(ref burn);
            Host.Step(0.3f);
            Assert.Equal(100f - 3f * 0.6f, burnt.healthComponent.health, 3);
        }

        [Fact]
        public void ResistancesFollowTheirDamageTypeAndFullResistanceCancels()
        {
            Fresh.Load();
            CharacterBody foe = Foe();
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("EYE", 1), ("HARP", 1), ("MICA", 1), ("PEBBLE", 1));
            Assert.Equal(8f, Hit(me, 10f, foe, Dot.Burn), 3);     // Eye: fire 20%
            Assert.Equal(7.5f, Hit(me, 10f, foe, Dot.Bleed), 3);  // Harp: bleed 25%
            Assert.Equal(7.5f, Hit(me, 10f, foe, Dot.Poison), 3); // Mica: chem 25%
            Assert.Equal(7f, Hit(me, 10f), 3);                    // Pebble: environment (no attacker, no DoT) 30%
            Assert.Equal(10f, Hit(me, 10f, foe), 3);
            Assert.Equal(8f, Hit(me, 10f, null, Dot.Burn), 3);    // a DoT without an attacker is no environment hit
            CharacterBody immune = Fresh.Body(TeamIndex.Player, Vector3.zero, ("WEIRD_NUT", 1), ("SKIPJACK", 1));
            Assert.Equal(0f, Hit(immune, 10f, foe, Dot.Bleed), 3); // A 1.0: cancelled
            Assert.Equal(0f, Hit(immune, 10f), 3);
            Assert.Equal(10f, Hit(immune, 10f, foe), 3);
        }

        [Fact]
        public void BigHitCutsCompareTheRawDamageWithFullHealth()
        {
            Fresh.Load();
            CharacterBody foe = Foe();
            // Full health 110: Compass from 22, Crust (DrBig 12%) from 27.5, Dead Sponge (Dr 15%) always, Crystal: burn -25%.
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("COMPASS", 1), ("CRUST", 1), ("DEAD_SPONGE", 1), ("CRYSTAL", 1));
            Assert.Equal(110f, me.healthComponent.fullHealth, 3);
            Assert.Equal(20f * 0.85f, Hit(me, 20f, foe), 3);
            Assert.Equal(24f * 0.6f * 0.85f, Hit(me, 24f, foe), 3);
            // 28 x 0.6 x 0.85 is below 27.5, yet Crust counts the raw 28.
            Assert.Equal(28f * 0.6f * 0.85f * 0.88f, Hit(me, 28f, foe), 3);
            Assert.Equal(24f * 0.75f * 0.6f * 0.85f, Hit(me, 24f, foe, Dot.Burn), 3); // so does Compass
        }

        [Fact]
        public void DodgeSkipsOneDirectHitThenWaitsForItsCooldown()
        {
            Fresh.Load();
            CharacterBody foe = Foe();
            // 1000 stacks dodge 99.3% of the time; the host's seeded rolls make it repeatable.
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("KOLOBOK", 1000));
            Assert.Equal(10f, Hit(me, 10f), 3);             // no attacker: nothing to dodge
            Assert.Equal(10f, Hit(me, 10f, foe, Dot.Burn), 3); // DoT ticks are not dodged
            Assert.Equal(0f, Hit(me, 10f, foe), 3);
            Assert.Equal(10f, Hit(me, 10f, foe), 3);        // cooldown of 4 s
            Host.Step(3.9f);
            Assert.Equal(10f, Hit(me, 10f, foe), 3);
            Host.Step(0.2f);
            Assert.Equal(0f, Hit(me, 10f, foe), 3);
        }

        [Fact]
        public void CheatDeathHealsShieldsAndWaitsItsCooldownDividedByStacks()
        {
            Fresh.Load("[Gameplay]\nRadiationEnabled = false\n");
            CharacterBody foe = Foe();
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("CHIMERA_HEART", 3));
            HealthComponent hc = me.healthComponent;
            hc.health = 30f;
            Hit(me, 100f, foe);                              // lethal: cancelled, healed 60% of full health
            Assert.Equal(90f, hc.health, 3);
            Assert.True(me.HasBuff(RoR2Content.Buffs.Immune));
            Assert.Equal(0f, Hit(me, 50f), 3);               // every hit is cancelled for 3 s
            Host.Step(3.1f);
            Assert.False(me.HasBuff(RoR2Content.Buffs.Immune));
            Assert.Equal(10f, Hit(me, 10f, foe), 3);
            hc.health = 10f;
            Host.Step(47f);                                  // 150 s / 3 stacks = 50 s since the first save
            Hit(me, 200f, foe);
            Assert.Equal(70f, hc.health, 3);
            Host.Step(3.1f);
            Hit(me, 200f, foe);
            Assert.False(hc.alive);
            // A lethal hit with neither an attacker nor a DoT is never cheated.
            CharacterBody other = Fresh.Body(TeamIndex.Player, Vector3.zero, ("CHIMERA_HEART", 1));
            Hit(other, 500f);
            Assert.False(other.healthComponent.alive);
        }

        [Fact]
        public void CancelledHitReachesTheGameRejectedWithoutAfterEffects()
        {
            Fresh.Load();
            // Put a hook inside the plugin's (the first added is innermost) to see what the game gets.
            var seen = new List<(float damage, bool rejected)>();
            FieldInfo field = typeof(On.RoR2.HealthComponent).GetField("TakeDamage", BindingFlags.Static | BindingFlags.NonPublic);
            var plugin = (On.RoR2.HealthComponent.hook_TakeDamage)field.GetValue(null);
            field.SetValue(null, null);
            On.RoR2.HealthComponent.TakeDamage += (orig, self, di) => { seen.Add((di.damage, di.rejected)); orig(self, di); };
            On.RoR2.HealthComponent.TakeDamage += plugin;
            CharacterBody foe = Foe();
            // Skipjack cancels environment hits; Pellicle gives barrier when hurt; Horn adds attack speed in combat.
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("SKIPJACK", 1), ("PELLICLE", 1), ("HORN", 1));
            Assert.Equal(0f, Hit(me, 10f), 3);
            Assert.Equal((10f, true), seen[0]);
            Assert.Equal(0f, me.healthComponent.barrier, 3);
            Host.Step(0.1f);                                 // stage start: Pellicle's 25% barrier
            Assert.Equal(1f, me.attackSpeed, 3);             // the cancelled hit left no hit mark
            Assert.Equal(0f, Hit(me, 10f, foe), 3);          // a landed hit, all of it on the barrier
            Assert.Equal((10f, false), seen[1]);
            Assert.Equal(25f - 10f + 8f, me.healthComponent.barrier, 3);
            Host.Step(0.1f);
            Assert.Equal(1.1f, me.attackSpeed, 3);           // marked as hit though health did not drop
        }

        [Fact]
        public void SelfAndSameTeamHitsAreNotAnsweredButStillGiveBarrier()
        {
            Fresh.Load();
            Host.StartRun(1);
            // Urchin 3 x 40% zaps back, Slug 4 x 25% slows back, Static 4 x 25% zaps back: all certain.
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("URCHIN", 3), ("SLUG", 4), ("BUBBLEGUM", 1), ("STATIC", 4), ("PELLICLE", 1));
            CharacterBody ally = Fresh.Body(TeamIndex.Player, new Vector3(-5, 0, 0)), foe = Foe();
            Assert.Equal(10f, Hit(me, 10f, me), 3);
            Assert.Equal(8f, me.healthComponent.barrier, 3);
            Assert.False(me.HasBuff(RoR2Content.Buffs.Slow60));
            Assert.Equal(2f, Hit(me, 10f, ally), 3);
            Assert.Equal(100f, ally.healthComponent.health, 3);
            Assert.False(ally.HasBuff(RoR2Content.Buffs.Slow60));
            Assert.Equal(10f, Hit(me, 10f, foe), 3);
            Assert.Equal(2, foe.GetBuffCount(RoR2Content.Buffs.Slow60));    // Slug and Bubblegum
            Assert.Equal(100f - 12f * 1.8f - 12f * 1.5f, foe.healthComponent.health, 3); // Urchin and Static zaps
        }

        [Fact]
        public void StaticZapsOncePerChargeAndNotFromADeadHolder()
        {
            Fresh.Load();
            Host.StartRun(1);
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("STATIC", 4)), foe = Foe();
            Hit(me, 5f, foe);
            Hit(me, 5f, foe);
            Assert.Equal(82f, foe.healthComponent.health, 3);
            Host.Step(1.4f);
            Hit(me, 5f, foe);
            Assert.Equal(82f, foe.healthComponent.health, 3);
            Host.Step(0.2f);
            Hit(me, 5f, foe);
            Assert.Equal(64f, foe.healthComponent.health, 3);
            Host.Step(1.6f);
            Hit(me, 1000f, foe);
            Assert.Equal(64f, foe.healthComponent.health, 3);
        }
    }
}
