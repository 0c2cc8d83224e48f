using RoR2;
using StandIn;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using Dot = RoR2.DotController.DotIndex;

namespace ZoneArtifacts.Tests
{
    public class ProcTests
    {
        private static void Strike(CharacterBody victim, CharacterBody by, float damage, float proc = 1f, Dot dot = Dot.None)
        {
            victim.healthComponent.TakeDamage(new DamageInfo { damage = damage, attacker = by ? by.gameObject : null, procCoefficient = proc, dotIndex = dot });
        }

        /// <summary>Spawns a monster there and kills it with a hit from the attacker.</summary>
        private static CharacterBody Kill(CharacterBody by, float x = 3f)
        {
            CharacterBody victim = Fresh.Body(TeamIndex.Monster, new Vector3(x, 0, 0));
            Strike(victim, by, 1000f);
            return victim;
        }

        [Fact]
        public void OnHitProcsFireFromTheAttackersItems()
        {
            Fresh.Load();
            Host.StartRun(1, 2.4f);
            // Battery 15 x 7%, Frost 7 x 15%, Goldfish 10 x 10%: all certain. Meat Chunk: full health 125.
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("BATTERY", 15), ("FROST", 7), ("MEAT_CHUNK", 5), ("GOLDFISH", 10));
            CharacterBody foe = Fresh.Body(TeamIndex.Monster, new Vector3(3, 0, 0)), ally = Fresh.Body(TeamIndex.Player, new Vector3(-3, 0, 0));
            me.healthComponent.health = 50f;
            Strike(foe, me, 20f);
            Assert.Equal(100f - 20f - 0.6f * 12f, foe.healthComponent.health, 3); // Battery's zap
            Assert.True(foe.HasBuff(RoR2Content.Buffs.Slow60));                   // Frost
            Assert.Equal(50f + 20f * 0.02f * 5f, me.healthComponent.health, 3);   // Lifesteal, without Frost's heal bonus
            Assert.Equal(7u, me.master.money);                                    // Goldfish: 3 x 2.4 rounded
            // Hitting an ally (a mistake the code checks) procs nothing.
            Strike(ally, me, 20f);
            Assert.Equal(80f, ally.healthComponent.health, 3);
            Assert.False(ally.HasBuff(RoR2Content.Buffs.Slow60));
            Assert.Equal(52f, me.healthComponent.health, 3);
            Assert.Equal(7u, me.master.money);
        }

        [Fact]
        public void KillRewardsGoToTheKiller()
        {
            Fresh.Load();
            Host.StartRun(1, 2.4f);
            // Weird Pot: full health 115, kill heal and barrier 4%; Shop Class: 4 gold; Chocolate Bar: +5% move per kill.
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("WEIRD_POT", 1), ("SHOP_CLASS", 1), ("CHOCOLATE_BAR", 1), ("FIREBIRD", 1));
            HealthComponent hc = me.healthComponent;
            hc.health = 50f;
            CharacterBody foe = Fresh.Body(TeamIndex.Monster, new Vector3(3, 0, 0));
            foe.AddTimedBuff(RoR2Content.Buffs.OnFire, 4f);
            Strike(foe, me, 1000f);
            Assert.False(foe.healthComponent.alive);
            Assert.Equal(50f + 4.6f + 4.6f, hc.health, 3);  // Firebird (burning victim) and Weird Pot, no heal bonus
            Assert.Equal(4.6f, hc.barrier, 3);
            Assert.Equal(10u, me.master.money);              // 4 x 2.4 rounded
            me.RecalculateStats();
            Assert.Equal(7f * 1.05f, me.moveSpeed, 3);
            // A death with no attacker (a mistake the code checks) rewards no one.
            CharacterBody other = Fresh.Body(TeamIndex.Monster, new Vector3(3, 0, 0));
            Strike(other, null, 1000f);
            Assert.Equal(10u, me.master.money);
            Assert.Equal(4.6f, hc.barrier, 3);
        }

        [Fact]
        public void ProcsScaleWithTheProcCoefficientAndSkipDotsZeroProcAndSelfHits()
        {
            Fresh.Load();
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("GOLDFISH", 10), ("MEAT_CHUNK", 5), ("FROST", 7));
            CharacterBody foe = Fresh.Body(TeamIndex.Monster, new Vector3(3, 0, 0), ("DEAD_SPONGE", 1)); // takes 85%
            HealthComponent hc = me.healthComponent;
            hc.health = 50f;
            Strike(foe, me, 10f);
            Assert.Equal(3u, me.master.money);
            Assert.Equal(50f + 8.5f * 0.1f, hc.health, 3);   // lifesteal of the damage dealt
            Strike(foe, me, 10f, 0f);
            Strike(foe, me, 10f, 1f, Dot.Burn);
            Strike(me, me, 10f);
            Assert.Equal(40.85f, hc.health, 3);
            Assert.Equal(3u, me.master.money);
            for (int i = 0; i < 20; i++) Strike(foe, me, 1f, 0.001f); // gold at 0.1%, lifesteal in full
            Assert.Equal(3u, me.master.money);
            Assert.Equal(40.85f + 20 * 0.085f, hc.health, 3);
            Assert.Equal(1, foe.GetBuffCount(RoR2Content.Buffs.Slow60)); // Frost slowed once
            Assert.False(me.HasBuff(RoR2Content.Buffs.Slow60));
        }

        [Fact]
        public void HitDebuffCodesAndHitBlastReachTheirTargets()
        {
            Fresh.Load();
            // Enough stacks of each to make every roll certain.
            CharacterBody me = Fresh.Body(TeamIndex.Player, new Vector3(-20, 0, 0), ("ROSIN", 7), ("FLASH", 9), ("SPARKLER", 9),
                ("CRYSTAL_THORN", 9), ("DEVILS_MUSHROOM", 4), ("GLARE", 7), ("FIREBALL", 17));
            CharacterBody foe = Fresh.Body(TeamIndex.Monster, new Vector3(10, 0, 0));
            CharacterBody near = Fresh.Body(TeamIndex.Monster, new Vector3(14, 0, 0)), far = Fresh.Body(TeamIndex.Monster, new Vector3(17, 0, 0));
            Strike(foe, me, 10f);
            Assert.True(foe.HasBuff(RoR2Content.Buffs.Slow60));                    // 0 Rosin
            Assert.True(foe.HasBuff(RoR2Content.Buffs.Cripple));                   // 1 Flash
            Assert.True(foe.HasBuff(RoR2Content.Buffs.OnFire));                    // 3 Sparkler
            DotController dots = foe.GetComponent<DotController>();
            Assert.True(dots.HasDot(Dot.Burn) && dots.HasDot(Dot.Bleed) && dots.HasDot(Dot.Poison)); // 3, 4 Crystal Thorn, 5 Devil's Mushroom
            Assert.Equal(1.5f, foe.GetComponent<SetStateOnHurt>().stunTimer, 3);    // 6 Glare
            // Fireball: 1.5 x 12 to every enemy within 6 of the victim.
            Assert.Equal(100f - 10f - 18f, foe.healthComponent.health, 3);
            Assert.Equal(82f, near.healthComponent.health, 3);
            Assert.Equal(100f, far.healthComponent.health, 3);
            Assert.Equal(100f, me.healthComponent.health, 3);
            // No item carries codes 2 and 7.
            ArtifactEffects.Debuff(me, far, 2, 3f);
            ArtifactEffects.Debuff(me, far, 7, 3f);
            Assert.True(far.HasBuff(RoR2Content.Buffs.Weak) && far.HasBuff(RoR2Content.Buffs.Slow80));
        }

        [Fact]
        public void KillRewardsOnlyOnTheServerAndOnlyToALivingAttacker()
        {
            Fresh.Load();
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("FIREBIRD", 1), ("SHOP_CLASS", 1));
            HealthComponent hc = me.healthComponent;
            hc.health = 50f;
            Kill(me);                                        // not burning: no heal
            Assert.Equal(50f, hc.health, 3);
            CharacterBody burning = Fresh.Body(TeamIndex.Monster, new Vector3(3, 0, 0));
            burning.AddTimedBuff(RoR2Content.Buffs.OnFire, 4f);
            Strike(burning, me, 1000f);
            Assert.Equal(54f, hc.health, 3);                 // Firebird: 4% of full health
            Assert.Equal(8u, me.master.money);
            System.Action<DamageReport> client = r => NetworkServer.active = false;
            GlobalEventManager.onServerDamageDealt += client; // the death is seen off the server
            Kill(me);
            GlobalEventManager.onServerDamageDealt -= client;
            NetworkServer.active = true;
            Assert.Equal(8u, me.master.money);
            // A burn that outlives its attacker kills for a dead body.
            CharacterBody foe = Fresh.Body(TeamIndex.Monster, new Vector3(3, 0, 0));
            foe.healthComponent.health = 1f;
            var burn = new InflictDotInfo { victimObject = foe.gameObject, attackerObject = me.gameObject, dotIndex = Dot.Burn, duration = 1f, damageMultiplier = 1f };
            DotController.InflictDot(ref burn);
            Strike(me, null, 1000f);
            Host.Step(0.3f);
            Assert.False(foe.healthComponent.alive);
            Assert.Equal(8u, me.master.money);
        }

        [Fact]
        public void KillBuffStacksToItsCapAndResetsWhenItsTimerRunsOut()
        {
            Fresh.Load("[Gameplay]\nRadiationEnabled = false\n");
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("CHOCOLATE_BAR", 1));
            for (int i = 0; i < 6; i++) Kill(me);
            me.RecalculateStats();
            Assert.Equal(7f * 1.25f, me.moveSpeed, 3);       // capped at 5 stacks of 5%
            Host.Step(4f);
            Kill(me);                                        // still 5, timer back to 5 s
            Host.Step(4f);
            Assert.Equal(7f * 1.25f, me.moveSpeed, 3);
            Host.Step(1.1f);
            Assert.Equal(7f, me.moveSpeed, 3);
        }

        [Fact]
        public void KillGoldScalesWithDifficultyAndPaysAtLeastOne()
        {
            Fresh.Load();
            Run run = Host.StartRun(1, 2.4f);
            CharacterBody me = Fresh.Body(TeamIndex.Player, Vector3.zero, ("SHOP_CLASS", 2));
            Kill(me);
            Assert.Equal(19u, me.master.money);              // 2 x 4 x 2.4 = 19.2
            run.difficultyCoefficient = 0.05f;
            Kill(me);
            Assert.Equal(20u, me.master.money);              // 0.4 rounds to 0, paid as 1
        }

        [Fact]
        public void KillBlastDoesNotChainFromInsideABlast()
        {
            Fresh.Load();
            // Starfish 3 x 40% blasts on every kill: 3 x damage (12 x 1.24) within 9.
            CharacterBody me = Fresh.Body(TeamIndex.Player, new Vector3(-30, 0, 0), ("STARFISH", 3));
            float blast = 3f * 12f * 1.24f;
            CharacterBody second = Fresh.Body(TeamIndex.Monster, new Vector3(8, 0, 0));
            CharacterBody third = Fresh.Body(TeamIndex.Monster, new Vector3(16, 0, 0)), fourth = Fresh.Body(TeamIndex.Monster, new Vector3(22, 0, 0));
            second.healthComponent.health = 10f;
            Kill(me, 0f);
            Assert.False(second.healthComponent.alive);      // killed by the blast, which does not blast again
            Assert.Equal(100f, third.healthComponent.health, 3);
            Strike(third, me, 1000f);                        // a later kill blasts again
            Assert.Equal(100f - blast, fourth.healthComponent.health, 3);
        }
    }
}
