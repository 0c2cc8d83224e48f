/*
 * Exercises ZoneController, which a body gains along with its items, by running a simulated game
 * and checking health, barrier, buffs, stats and the controller's Flags and StatMask. Each test
 * loads fresh state with Fresh.Load, creates bodies with Fresh.Body or a master's SpawnBody, and
 * advances time with Host.Step. Flags is a bitmask recomputed from the body's health, motion,
 * combat and barrier, and StatMask holds the bits whose change makes stats rerun. Timed effects
 * are checked by stepping just short of and just past each interval, so each pair of steps
 * brackets when an effect fires. Tests that call Host.StartRun(1) count 12 damage per unit of
 * coefficient.
 */
using RoR2;
using StandIn;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

namespace ZoneArtifacts.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// Config text passed to Fresh.Load that turns RadiationEnabled off under [Gameplay].
        /// </summary>
        private const string NoRad = "[Gameplay]\nRadiationEnabled = false\n";

        /// <summary>
        /// Gives null when the body has no ZoneController, as the first test checks before any item
        /// is given.
        /// </summary>
        private static ZoneController Ctrl(CharacterBody b) { return b.GetComponent<ZoneController>(); }

        /// <summary>
        /// A monster-team body at (x, 0, z), used as target or attacker.
        /// </summary>
        private static CharacterBody Foe(float x, float z = 0f) { return Fresh.Body(TeamIndex.Monster, new Vector3(x, 0f, z)); }

        /// <summary>
        /// A body without items has no controller until an item is given. Sun's calm regen bonus
        /// vanishes on a hit and returns within 5.1 s.
        /// </summary>
        [Fact]
        public void ControllerComesWithTheItemsAndRerunsStatsWhenCalmChanges()
        {
            Fresh.Load();
            CharacterBody enemy = Foe(50f);
            CharacterBody plain = Fresh.Body(TeamIndex.Player, Vector3.zero);
            Assert.Null(Ctrl(plain));
            plain.inventory.GiveItem(Fresh.Def("FROST"));
            Assert.NotNull(Ctrl(plain));
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("SUN", 1));
            Host.Step(0.1f);
            Assert.Equal(4f, body.regen, 3); // 1 base + 1 Sun + 2 while calm
            body.healthComponent.TakeDamage(new DamageInfo { damage = 10f, attacker = enemy.gameObject });
            Host.Step(0.1f);
            // The hit from enemy ends calm, leaving 1 base + 1 Sun.
            Assert.Equal(2f, body.regen, 3);
            Host.Step(5f);
            // Calm is back within 5.1 s of the hit, so the +2 returns.
            Assert.Equal(4f, body.regen, 3);
        }

        [Fact]
        public void FlagsFollowHealthMotionCombatAndBarrier()
        {
            Fresh.Load();
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("FROST", 1));
            HealthComponent hc = body.healthComponent;
            CharacterMotor motor = body.characterMotor;
            ZoneController c = Ctrl(body);
            Host.Step(0.02f);
            // At full health and standing still, bits 1, 2, 8 and 32 are set; bit 1 stays set
            // throughout this test.
            Assert.Equal(1 | 2 | 8 | 32, c.Flags);
            hc.health = 95f; // a drop in health is a hit: in combat, no longer calm
            Host.Step(0.02f);
            // The hit clears 2 and sets 128, and 95 of 100 is still above 90%, so 8 stays.
            Assert.Equal(1 | 8 | 32 | 128, c.Flags);
            hc.health = 90f; // near full is above 90%
            Host.Step(0.02f);
            // Exactly 90% is not above 90%, so bit 8 clears.
            Assert.Equal(1 | 32 | 128, c.Flags);
            hc.health = 40f; // another hit
            Host.Step(0.02f);
            // Dropping to 40 sets bit 4.
            Assert.Equal(1 | 4 | 32 | 128, c.Flags);
            Host.Step(3.1f);
            // About 3.12 s after the last hit bit 128 is gone, and bit 2 returns by 5.12 s.
            Assert.Equal(1 | 4 | 32, c.Flags);
            Host.Step(2f);
            Assert.Equal(1 | 2 | 4 | 32, c.Flags);
            hc.health = 100f;
            Host.Step(0.02f);
            body.inventory.GiveItem(Fresh.Def("FLAW")); // -10% max health cuts health to 90: not a hit
            Host.Step(0.04f);
            Assert.Equal(90f, hc.health, 3);
            // Bit 8 is back because 90 is now full health, and bit 2 shows the cut did not end
            // calm.
            Assert.Equal(1 | 2 | 8 | 32, c.Flags);
            // Speed 0.7 first keeps bit 32. After 1.2 clears it, 0.7 does not set it again and
            // only 0.3 does, so leaving and regaining the still state use different thresholds.
            foreach (var (speed, flags) in new[] { (0.7f, 43), (1.2f, 11), (0.7f, 11), (0.3f, 43) })
            {
                motor.velocity = new Vector3(speed, 0f, 0f);
                Host.Step(0.02f);
                Assert.Equal(flags, c.Flags);
            }
            body.isSprinting = true;
            Host.Step(0.02f);
            // Sprinting sets bit 16 and clears bit 32.
            Assert.Equal(1 | 2 | 8 | 16, c.Flags);
            body.isSprinting = false;
            motor.isGrounded = false;
            hc.barrier = 1f;
            Host.Step(0.02f);
            // Leaving the ground with 1 barrier adds bits 64 and 256.
            Assert.Equal(1 | 2 | 8 | 32 | 64 | 256, c.Flags);
        }

        [Fact]
        public void StatsRerunOnlyWhenAFlagTheyUseChanges()
        {
            Fresh.Load(NoRad);
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("HORN", 1));
            ZoneController c = Ctrl(body);
            Assert.Equal(128, c.StatMask); // Horn's attack and move speed are in combat only
            Host.Step(0.02f);
            body.baseDamage = 20f; // only a stat recalculation shows this
            body.isSprinting = true;
            Host.Step(0.1f);
            // Sprinting flips bits 16 and 32, both outside mask 128, so damage stays 12 even
            // though baseDamage is now 20.
            Assert.Equal(12f, body.damage, 3);
            body.healthComponent.health = 90f;
            Host.Step(0.1f);
            // The drop to 90 is a hit, so bit 128 flips and stats rerun, showing the new base
            // damage and Horn's in-combat attack speed.
            Assert.Equal(20f, body.damage, 3);
            Assert.Equal(1.1f, body.attackSpeed, 3);
            body.inventory.GiveItem(Fresh.Def("SUN"));
            // Sun's calm bonus adds bit 2 to the mask.
            Assert.Equal(2 | 128, c.StatMask);
        }

        [Fact]
        public void StageStartGivesBarrierAndCloakAndRestartsTheDose()
        {
            Fresh.Load();
            CharacterMaster m = Host.SpawnMaster();
            foreach (var (key, n) in new[] { ("WEIRD_BOLT", 1), ("WEIRD_FLOWER", 2), ("RADIATION_SICKNESS", 10) }) m.inventory.GiveItem(Fresh.Def(key), n);
            CharacterBody body = m.SpawnBody(Vector3.zero, TeamIndex.Player);
            Host.Step(0.02f);
            Assert.Equal(45f, body.healthComponent.barrier, 3); // 50% of 90 (10 sickness stacks)
            Assert.Equal(6, m.inventory.GetItemCount(Fresh.Def("RADIATION_SICKNESS"))); // dose 6 - 0.01
            Host.Step(1f);
            // One more second takes off another stack.
            Assert.Equal(5, m.inventory.GetItemCount(Fresh.Def("RADIATION_SICKNESS")));
            body = m.SpawnBody(Vector3.zero, TeamIndex.Player);
            Host.Step(0.02f);
            // With 5 stacks max health is 95, and half of it is 47.5.
            Assert.Equal(47.5f, body.healthComponent.barrier, 3);
            Assert.Equal(3, m.inventory.GetItemCount(Fresh.Def("RADIATION_SICKNESS")));
            Host.Step(11.8f);
            // After 11.82 s the barrier has not decayed, and both cloak buffs are still on with 2
            // Weird Flowers.
            Assert.Equal(47.5f, body.healthComponent.barrier, 3);
            Assert.Equal(1, body.GetBuffCount(RoR2Content.Buffs.Cloak));
            Assert.Equal(1, body.GetBuffCount(RoR2Content.Buffs.CloakSpeed));
            Host.Step(0.4f); // 6 s per Weird Flower
            Assert.False(body.HasBuff(RoR2Content.Buffs.Cloak));
        }

        [Fact]
        public void ThunderberryChargesWhileSprintingAndZapsTheNearestInRange()
        {
            Fresh.Load();
            Host.StartRun(1);
            CharacterBody far = Foe(27.5f), near = Foe(-10f), last = Foe(0f, 27f);
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("THUNDERBERRY", 1));
            body.isSprinting = true;
            Host.Step(1.5f);
            body.isSprinting = false; // the charge is held at 1 s
            Host.Step(0.5f);
            body.isSprinting = true;
            Host.Step(0.9f);
            // With the charge held at 1 s plus 0.9 s more, nothing has fired; 0.2 s more fires it
            // at near, the closest target at distance 10.
            Assert.Equal(100f, near.healthComponent.health, 3);
            Host.Step(0.2f);
            Assert.Equal(70f, near.healthComponent.health, 3); // 2.5 x 12
            // far at 27.5 and last at distance 27 are spared, because only the nearest target is
            // zapped.
            Assert.Equal(100f, far.healthComponent.health, 3);
            Assert.Equal(100f, last.healthComponent.health, 3);
            near.transform.position = last.transform.position = new Vector3(-40f, 0f, 0f);
            far.transform.position = new Vector3(28.5f, 0f, 0f);
            Host.Step(2.1f);
            // At 28.5 far is out of range, so no zap happens although 2.1 s of sprint has passed.
            Assert.Equal(100f, far.healthComponent.health, 3);
            far.transform.position = new Vector3(27.9f, 0f, 0f);
            Host.Step(0.02f);
            // At 27.9 far is in range, and the charge, already full, fires on the next step.
            Assert.Equal(70f, far.healthComponent.health, 3);
        }

        [Fact]
        public void BubbleShieldsAtHalfHealthThenWaitsItsCooldown()
        {
            Fresh.Load();
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("BUBBLE", 2));
            HealthComponent hc = body.healthComponent;
            hc.health = 51f;
            Host.Step(0.02f);
            // 51 is above half health, so no barrier.
            Assert.Equal(0f, hc.barrier);
            hc.health = 50f;
            Host.Step(0.02f);
            // At exactly 50%, two stacks give 24 barrier.
            Assert.Equal(24f, hc.barrier, 3);
            hc.barrier = 0f;
            Host.Step(14.8f);
            // The cooldown is bracketed: nothing 14.82 s after the trigger, and barrier again by
            // 15.22 s while health stays at 50.
            Assert.Equal(0f, hc.barrier);
            Host.Step(0.4f);
            Assert.Equal(24f, hc.barrier, 3);
        }

        [Fact]
        public void HeartPulsesASelfHealEverySixSeconds()
        {
            Fresh.Load(NoRad);
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("HEART", 2));
            HealthComponent hc = body.healthComponent;
            hc.health = 50f;
            Host.Step(5.9f);
            // Nothing at 5.9 s, one pulse by 6.1 s; the next lands between 11.9 and 12.1 s.
            Assert.Equal(50f, hc.health, 3);
            Host.Step(0.2f);
            Assert.Equal(55f, hc.health, 3); // 2 x 2.5%, without Heart's +24% healing
            Host.Step(5.8f);
            Assert.Equal(55f, hc.health, 3);
            Host.Step(0.2f);
            Assert.Equal(60f, hc.health, 3);
        }

        [Fact]
        public void BlackHolePullsAndSlowsEnemiesInItsRadiusEachInterval()
        {
            Fresh.Load();
            CharacterBody close = Foe(1f), inside = Foe(20f), outside = Foe(0f, 22.5f);
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("BLACK_HOLE", 3));
            Host.Step(7.9f); // 3 stacks: every 8 s
            Assert.Equal(Vector3.zero, inside.characterMotor.velocity);
            Host.Step(0.2f);
            // inside, at distance 20, gets velocity -14 along x, toward the body at the origin.
            Assert.Equal(-14f, inside.characterMotor.velocity.x, 3);
            Assert.True(inside.HasBuff(RoR2Content.Buffs.Slow60));
            // close at 1 and outside at 22.5 are both untouched, so the pull skips very near
            // targets and its radius ends between 20 and 22.5.
            foreach (CharacterBody b in new[] { close, outside })
            {
                Assert.Equal(Vector3.zero, b.characterMotor.velocity);
                Assert.False(b.HasBuff(RoR2Content.Buffs.Slow60));
            }
            body.inventory.GiveItem(Fresh.Def("BLACK_HOLE"), 5); // 10 - 7 = 3, held at 4 s
            inside.characterMotor.velocity = Vector3.zero;
            Host.Step(3.8f);
            Assert.Equal(Vector3.zero, inside.characterMotor.velocity);
            Host.Step(0.4f);
            // With 8 stacks the next pulse comes 4 s after the last, between 11.9 and 12.3 s.
            Assert.Equal(-14f, inside.characterMotor.velocity.x, 3);
        }

        [Fact]
        public void PulseHealBarrierAndBlastFireOncePerInterval()
        {
            Fresh.Load(NoRad);
            CharacterBody enemy = Foe(5f);
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("DROPLETS", 1), ("SAPPHIRE", 1), ("NIGHTSTAR", 1));
            HealthComponent hc = body.healthComponent, foe = enemy.healthComponent;
            hc.health = 50f;
            Host.Step(4.9f);
            Assert.Equal(50f, hc.health, 3);
            Assert.Equal(100f, foe.health, 3);
            Host.Step(0.2f); // t 5.1: heal 1%, blast 3.5 x 13.2
            Assert.Equal(51f, hc.health, 3);
            // 100 - 3.5 x 13.2 = 100 - 46.2 = 53.8.
            Assert.Equal(53.8f, foe.health, 3);
            Host.Step(2.8f);
            Assert.Equal(0f, hc.barrier);
            Host.Step(0.2f); // t 8.1: barrier 4%
            Assert.Equal(4f, hc.barrier, 3);
            Host.Step(1.8f);
            Assert.Equal(51f, hc.health, 3);
            Assert.Equal(53.8f, foe.health, 3);
            Host.Step(0.2f); // t 10.1
            Assert.Equal(52f, hc.health, 3);
            // Second heal and blast at 10.1 s: 53.8 - 46.2 = 7.6. The barrier fired only at 8 s,
            // so it is still 4.
            Assert.Equal(7.6f, foe.health, 3);
            Assert.Equal(4f, hc.barrier, 3);
        }

        [Fact]
        public void PulseZapRetriesUntilATargetComesInRange()
        {
            Fresh.Load();
            Host.StartRun(1);
            CharacterBody enemy = Foe(23f);
            Fresh.Body(TeamIndex.Player, Vector3.zero, ("HARP", 1));
            Host.Step(6f);
            // At distance 23 the enemy is out of range when the 6 s pulse comes, so the zap waits.
            Assert.Equal(100f, enemy.healthComponent.health, 3);
            enemy.transform.position = new Vector3(21f, 0f, 0f);
            Host.Step(0.02f);
            Assert.Equal(85.6f, enemy.healthComponent.health, 3); // 1.2 x 12
            Host.Step(4.8f);
            // The next zap comes 5 s after the first: none at 4.82 s, one by 5.22 s, 85.6 - 14.4 =
            // 71.2.
            Assert.Equal(85.6f, enemy.healthComponent.health, 3);
            Host.Step(0.4f);
            Assert.Equal(71.2f, enemy.healthComponent.health, 3);
        }

        [Fact]
        public void LowHealthEffectsFireBelowTheirThresholdThenCoolDown()
        {
            Fresh.Load(NoRad);
            CharacterBody enemy = Foe(5f);
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("FLASH", 1), ("LANTERN", 1), ("MAMAS_BEADS", 1));
            HealthComponent hc = body.healthComponent, foe = enemy.healthComponent;
            // With these three items full health is 118, so 25% is 29.5.
            Assert.Equal(118f, hc.fullHealth, 3);
            hc.health = 29.5f; // 25%
            Host.Step(0.1f);
            Assert.True(body.HasBuff(RoR2Content.Buffs.Cloak));
            Assert.Equal(52f, foe.health, 3);  // Lantern: 4 x 12
            Assert.Equal(29.5f, hc.barrier, 3); // Beads: 25% barrier and 25% heal
            Assert.Equal(59f, hc.health, 3);
            hc.health = 29.5f;
            // Health is set back to 25% to show that each effect waits for its own cooldown before
            // firing again.
            Host.Step(24.5f);
            Assert.Equal(52f, foe.health, 3);
            Assert.False(body.HasBuff(RoR2Content.Buffs.Cloak));
            Host.Step(0.6f); // Lantern's 25 s are over
            Assert.Equal(4f, foe.health, 3);
            Host.Step(14.6f);
            // At 39.82 s Beads has not yet healed again.
            Assert.Equal(29.5f, hc.health, 3);
            Assert.False(body.HasBuff(RoR2Content.Buffs.Cloak));
            Host.Step(0.4f); // Beads' and Flash's 40 s are over
            Assert.Equal(59f, hc.health, 3);
            Assert.True(body.HasBuff(RoR2Content.Buffs.Cloak));
        }

        [Fact]
        public void KillBuffStacksDecayWhenTheirTimerRunsOut()
        {
            Fresh.Load();
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("CHOCOLATE_BAR", 1));
            foreach (CharacterBody foe in new[] { Foe(5f), Foe(6f) })
                foe.healthComponent.TakeDamage(new DamageInfo { damage = 200f, attacker = body.gameObject });
            Host.Step(0.1f);
            // Two kills raise move speed from 7 to 7.7.
            Assert.Equal(7.7f, body.moveSpeed, 3);
            Host.Step(4.7f);
            Assert.Equal(7.7f, body.moveSpeed, 3);
            Host.Step(0.4f);
            // All stacks drop together between 4.8 and 5.2 s, back to 7.
            Assert.Equal(7f, body.moveSpeed, 3);
        }

        [Fact]
        public void JumpsAndLandingsAreSeenFromTheMotor()
        {
            Fresh.Load(NoRad);
            CharacterBody enemy = Foe(3f);
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("SPINNER", 1), ("SKIPJACK", 1));
            CharacterMotor motor = body.characterMotor;
            HealthComponent hc = body.healthComponent, foe = enemy.healthComponent;
            Host.Step(0.1f);
            // Sets grounded state and vertical velocity, then advances time.
            void Move(bool grounded, float vy, float seconds) { motor.isGrounded = grounded; motor.velocity = new Vector3(0f, vy, 0f); Host.Step(seconds); }
            Move(false, 3f, 0.3f); // walking off a ledge is no jump
            Move(true, 0f, 0.02f); // nor a landing after 0.3 s
            Assert.Equal(0f, hc.barrier);
            Assert.Equal(100f, foe.health, 3);
            Move(false, 10f, 0.02f);
            // Rising at 10 off the ground counts as a jump, and Spinner gives 3 barrier.
            Assert.Equal(3f, hc.barrier, 3);
            Move(false, 10f, 2.1f);
            Move(false, 4f, 0.02f);
            Move(false, 9.5f, 0.02f); // an air jump
            // Rising at 4, then at 9.5 while still airborne, counts as an air jump for another 3
            // barrier.
            Assert.Equal(6f, hc.barrier, 3);
            Move(true, 0f, 0.02f);
            Assert.Equal(52f, foe.health, 3); // Skipjack: 4 x 12
            Move(true, 0f, 1.9f);
            Move(false, 0f, 0.4f);
            Move(true, 0f, 0.02f);
            // The second landing, after 0.4 s in the air, deals 48 again, where 0.3 s earlier did
            // not count.
            Assert.Equal(4f, foe.health, 3);
        }

        [Fact]
        public void OnAClientOnlyTheFlagsUpdate()
        {
            Fresh.Load();
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("WEIRD_BOLT", 1), ("THUNDERBERRY", 1));
            NetworkServer.active = false;
            body.healthComponent.health = 40f;
            Host.Step(3f);
            // On a client, bit 4 still follows the drop to 40.
            Assert.Equal(4, Ctrl(body).Flags & 4);
            Assert.Equal(0f, body.healthComponent.barrier);
            // No barrier and no Radiation Sickness while the server is inactive.
            Assert.Equal(0, body.inventory.GetItemCount(Fresh.Def("RADIATION_SICKNESS")));
            NetworkServer.active = true;
            Host.Step(0.02f);
            // Once the server is active, Weird Bolt's barrier, half of 100, is given on the next
            // step.
            Assert.Equal(50f, body.healthComponent.barrier, 3);
        }
    }
}
