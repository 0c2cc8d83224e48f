/*
 * Drives bodies through Host.Step to check the radiation loop. Items set a net radiation on
 * ZoneController, and the dose climbs toward a target set by that net and the configured strength.
 * The Radiation Sickness count follows the rounded dose and cuts full health by one percent a
 * stack. Config text passed to Fresh.Load switches radiation off or changes its strength.
 */
using RoR2;
using StandIn;
using UnityEngine;
using Xunit;

namespace ZoneArtifacts.Tests
{
    public class RadiationTests
    {
        private static int Sick(CharacterBody b) { return b.inventory.GetItemCount(Fresh.Def("RADIATION_SICKNESS")); }

        private static float Dose(CharacterBody b) { return b.GetComponent<ZoneController>().Dose; }

        [Fact]
        public void RadiatingItemsBringSicknessThatResistanceWashesOut()
        {
            Fresh.Load();
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("THUNDERBERRY", 2));
            Host.Step(10f); // net 8: dose 0.96 per s
            // 0.96 × 10 = 9.6 rounds to 10 stacks, and at one percent a stack full health drops
            // from 100 to 90.
            Assert.Equal(10, Sick(body));
            body.RecalculateStats();
            Assert.Equal(90f, body.healthComponent.fullHealth, 3);
            body.inventory.GiveItem(Fresh.Def("LIQUID_ROCK"), 2);
            Host.Step(20f);
            // With resistance above the radiation, net is 0, so within 20 s the dose falls back to
            // nothing and every stack goes.
            Assert.Equal(0, Sick(body));
            body.RecalculateStats();
            Assert.Equal(100f, body.healthComponent.fullHealth, 3);
        }

        [Fact]
        public void NetRadiationTakesResistanceSurplusAndHeartOfChornobyl()
        {
            Fresh.Load();
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("THUNDERBERRY", 2), ("BUBBLE", 1));
            ZoneController c = body.GetComponent<ZoneController>();
            Assert.Equal(6, c.Net); // 2 x 4 - 2
            body.inventory.GiveItem(Fresh.Def("HEART_OF_CHORNOBYL"), 2);
            body.RecalculateStats();
            // Two Hearts triple the net: (8 − 2) × 3 = 18. The expected damage multiplier is then
            // 1 + 0.03 × 18 = 1.54.
            Assert.Equal(18, c.Net);
            Assert.Equal(12f * 1.54f, body.damage, 3);
            body.inventory.GiveItem(Fresh.Def("LIQUID_ROCK"), 2); // resistance 10 against 8
            body.RecalculateStats();
            // Resistance past the radiation holds net at 0 rather than going negative, and Heart's
            // damage bonus goes with it.
            Assert.Equal(0, c.Net);
            Assert.Equal(12f, body.damage, 3);
            Assert.Equal(1.8f, body.regen, 3); // surplus 2, not tripled: 0.4 x 2
        }

        [Fact]
        public void DoseRisesWithNetFallsFlatFollowsStrengthAndCaps()
        {
            Fresh.Load("[Gameplay]\nRadiationStrength = 0.5\n");
            CharacterBody low = Fresh.Body(TeamIndex.Player, Vector3.zero, ("THUNDERBERRY", 1));
            CharacterBody high = Fresh.Body(TeamIndex.Player, Vector3.zero, ("THUNDERBERRY", 10), ("HEART_OF_CHORNOBYL", 2));
            Host.Step(5f);
            Assert.Equal(2.4f, Dose(low), 3); // 0.12 x 4 per s
            Assert.Equal(2, Sick(low));
            // Ten Thunderberries with two Hearts give 40 × 3 = 120, rising 14.4 per s, so the dose
            // hits the 60 cap before 5 s.
            Assert.Equal(60f, Dose(high), 3); // net 120 would aim at 150
            Assert.Equal(60, Sick(high));
            high.RecalculateStats();
            Assert.Equal(40f, high.healthComponent.fullHealth, 3);
            Host.Step(0.5f);
            Assert.Equal(2.64f, Dose(low), 3);
            Assert.Equal(3, Sick(low)); // rounded, not floored
            // Rising 0.48 per s for 9.5 s more would pass 7, but the dose stops at its target
            // instead.
            Host.Step(9.5f);
            Assert.Equal(5f, Dose(low), 3); // 4 x 2.5 x 0.5
            low.inventory.RemoveItem(Fresh.Def("THUNDERBERRY"));
            Host.Step(4f);
            // With net 0 the dose falls at a flat rate, here 2 over 4 s, and does not snap to 0.
            Assert.Equal(3f, Dose(low), 3);
            Assert.Equal(3, Sick(low));
        }

        [Fact]
        public void RadPurgeLowersTheDose()
        {
            Fresh.Load();
            CharacterBody body = Fresh.Body(TeamIndex.Player, Vector3.zero, ("THUNDERBERRY", 2), ("SLIME", 2));
            Host.Step(9.9f);
            Assert.Equal(0.96f * 9.9f, Dose(body), 3);
            Host.Step(0.2f); // every 10 s, 2 per Slime
            // The purge takes 4 off at the 10 s mark: 9.696 − 4 = 5.696, which rounds to 6 stacks.
            Assert.Equal(0.96f * 10.1f - 4f, Dose(body), 3);
            Assert.Equal(6, Sick(body));
        }

        [Fact]
        public void RadiationOffDrainsTheDoseAndDropsItsBonuses()
        {
            Fresh.Load("[Gameplay]\nRadiationEnabled = false\n");
            CharacterMaster m = Host.SpawnMaster();
            foreach (var (key, n) in new[] { ("RADIATION_SICKNESS", 10), ("THUNDERBERRY", 2), ("HEART_OF_CHORNOBYL", 1) }) m.inventory.GiveItem(Fresh.Def(key), n);
            CharacterBody body = m.SpawnBody(Vector3.zero, TeamIndex.Player);
            Host.Step(0.02f);
            Assert.Equal(0, body.GetComponent<ZoneController>().Net);
            Assert.Equal(12f, body.damage, 3);
            Assert.Equal(6, Sick(body)); // restarts at 6
            Host.Step(4f);
            // The restarted dose drains at 0.5 per s, from 6 to 4 in 4 s, and is gone 8 s later.
            Assert.Equal(4, Sick(body));
            Host.Step(8f);
            Assert.Equal(0, Sick(body));
            body.RecalculateStats();
            Assert.Equal(100f, body.healthComponent.fullHealth, 3);
        }
    }
}
