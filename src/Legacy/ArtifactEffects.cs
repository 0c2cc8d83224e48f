/*
 * Static helpers used by the item behaviours. Stack counts are read from the Defs table, which
 * item registration fills by item id, and those counts drive chance stacking, radiation totals and
 * luck-adjusted rolls. Radiation sums each spec's signed Rad value times its stacks, and
 * NetRadiation turns that sum into exposure or surplus. Targeting collects the living bodies of
 * each listed team other than the caller's, picks the nearest one in range, and then zaps, ignites
 * or pushes it. SkipHealBonus is a shared flag that is raised only while SelfHeal runs.
 */
using System;
using System.Collections.Generic;
using BepInEx;
using R2API;
using RoR2;
using RoR2.Orbs;
using UnityEngine;

namespace ZoneArtifacts.Legacy {
    // Helpers shared by the item behaviours. Kept deliberately small.
    internal static class ArtifactEffects {
        // Heals through the regular API while SkipHealBonus is raised, so the
        // heal bonus logic does not apply to this heal.
        internal static void SelfHeal(HealthComponent hc, float amount) {
            // A missing component or a non-positive amount returns before the flag is touched.
            if (!hc || amount <= 0f) return;
            SkipHealBonus = true;
            // The finally lowers the flag even if Heal throws, so a failure cannot leave later
            // heals skipping the bonus.
            try { hc.Heal(amount, default(ProcChainMask), true); }
            finally { SkipHealBonus = false; }
        }

        /// <summary>
        /// Indexed by (int)ZoneItemId. A slot stays null when ItemAPI.Add refused that item, and
        /// CountStacks then reports 0 for it.
        /// </summary>
        internal static readonly ItemDef[] Defs = new ItemDef[Specs.All.Length];
        internal static bool SkipHealBonus;

        /// <summary>
        /// Returns 0 for a missing body, inventory or registered def, so callers can pass any body
        /// without checks.
        /// </summary>
        internal static int CountStacks(CharacterBody body, ZoneItemId id) {
            if (!body) return 0;
            Inventory inv = body.inventory;
            if (!inv) return 0;
            ItemDef def = Defs[(int)id];
            if (!def) return 0;
            return inv.GetItemCount(def);
        }

        // Stacking a flat chance the way the game does: each extra item cuts what is left.
        internal static float Red(int n, float p) {
            if (n <= 0 || p <= 0f) return 0f;
            // Catching p >= 1 here keeps the next line from dividing by zero.
            if (p >= 1f) return 1f;
            // Converts the chance to odds, scales them by the stack count, then converts back. For
            // example, p = 0.25 and n = 3 give odds 1/3 × 3 = 1, so the result is 0.5.
            float odds = p / (1f - p) * n;
            return odds / (1f + odds);
        }

        // Rolls a 0..1 chance, clamped, with the owner's luck applied.
        internal static bool Roll(float chance, CharacterBody body) {
            if (chance <= 0f) return false;
            CharacterMaster m = body ? body.master : null;
            // CheckRoll works in percent, so the chance is scaled by 100 after clamping. An input
            // of 1.5 becomes 100, not 150.
            return Util.CheckRoll(Mathf.Clamp01(chance) * 100f, m);
        }

        internal static void Radiation(CharacterBody body, out int positive, out int resist) {
            positive = 0; resist = 0;
            ItemSpec[] all = Specs.All;
            for (int i = 0; i < all.Length; i++) {
                int r = all[i].Rad;
                if (r == 0) continue;
                int n = CountStacks(body, all[i].Id);
                if (n <= 0) continue;
                // A positive Rad adds exposure for each stack, and a negative one adds resistance.
                // For example, Rad −2 with 3 stacks adds 6 to resist.
                if (r > 0) positive += r * n; else resist += -r * n;
            }
        }

        // Net exposure after resistance, multiplied up by Heart of Chornobyl stacks;
        // surplus is the resistance left over beyond the exposure.
        internal static int NetRadiation(CharacterBody body, out int surplus) {
            int pos, res;
            Radiation(body, out pos, out res);
            surplus = Mathf.Max(0, res - pos);
            int net = Mathf.Max(0, pos - res);
            int hof = CountStacks(body, ZoneItemId.HeartOfChornobyl);
            // For example, pos 5, res 2 and 2 Heart stacks give a net of 3 × 3 = 9 and a surplus
            // of 0. When resistance covers the exposure, net is 0 and the multiplier changes
            // nothing.
            if (hof > 0) net = net * (1 + hof);
            return net;
        }

        // Map a DotController slot to a family by name matching, and cache the answer.
        internal static DotKind Classify(DotController.DotIndex index) {
            int key = (int)index;
            DotKind cached;
            if (DotCache.TryGetValue(key, out cached)) return cached;
            // Classification goes by the enum member name. Burn is tested first, so a name
            // containing both Burn and Bleed counts as Burn. A value with no named member formats
            // as a number and falls into Other.
            string name = index.ToString();
            DotKind kind;
            if (name.IndexOf("Burn", StringComparison.OrdinalIgnoreCase) >= 0 ||
                name.IndexOf("Helfire", StringComparison.OrdinalIgnoreCase) >= 0) kind = DotKind.Burn;
            else if (name.IndexOf("Bleed", StringComparison.OrdinalIgnoreCase) >= 0) kind = DotKind.Bleed;
            else if (name.IndexOf("Poison", StringComparison.OrdinalIgnoreCase) >= 0 ||
                     name.IndexOf("Blight", StringComparison.OrdinalIgnoreCase) >= 0) kind = DotKind.Chem;
            else kind = DotKind.Other;
            DotCache[key] = kind;
            return kind;
        }

        /// <summary>
        /// Teams not listed here, None included, are never searched for enemies.
        /// </summary>
        static readonly TeamIndex[] AllTeams = new TeamIndex[] { TeamIndex.Player, TeamIndex.Monster, TeamIndex.Lunar, TeamIndex.Void };
        static readonly Dictionary<int, DotKind> DotCache = new Dictionary<int, DotKind>();

        internal static List<CharacterBody> Enemies(CharacterBody me) {
            var list = new List<CharacterBody>();
            // A body without a team component gets None, which matches no listed team, so all four
            // listed teams count as hostile.
            TeamIndex mine = me.teamComponent ? me.teamComponent.teamIndex : TeamIndex.None;
            for (int ti = 0; ti < AllTeams.Length; ti++) {
                TeamIndex t = AllTeams[ti];
                if (t == mine) continue;
                foreach (TeamComponent tc in TeamComponent.GetTeamMembers(t)) {
                    if (!tc) continue;
                    CharacterBody b = tc.body;
                    if (b && b.healthComponent && b.healthComponent.alive) list.Add(b);
                }
            }
            return list;
        }

        internal static CharacterBody Nearest(CharacterBody me, float range) {
            CharacterBody best = null;
            // Squared distances avoid square roots. Starting from range² means only bodies
            // strictly inside range qualify, and null is returned when none do.
            float bestSq = range * range;
            Vector3 p = me.corePosition;
            foreach (CharacterBody b in Enemies(me)) {
                float d = (b.corePosition - p).sqrMagnitude;
                // Bodies without a mainHurtBox are skipped, since Zap needs one to aim at.
                if (d < bestSq && b.mainHurtBox) { bestSq = d; best = b; }
            }
            return best;
        }

        internal static void Zap(CharacterBody attacker, CharacterBody target, float damageMult, int bounces, float range) {
            if (!attacker || !target || !target.mainHurtBox || !attacker.teamComponent) return;
            if (OrbManager.instance == null) return;

            LightningOrb orb = new LightningOrb();
            orb.origin = attacker.corePosition;
            orb.damageValue = attacker.damage * damageMult;
            orb.isCrit = false;
            // A negative bounce count is clamped to zero.
            orb.bouncesRemaining = Mathf.Max(0, bounces);
            orb.teamIndex = attacker.teamComponent.teamIndex;
            orb.attacker = attacker.gameObject;
            orb.procCoefficient = 0f; // procs nothing else, so it cannot chain into recursion
            orb.bouncedObjects = new List<HealthComponent>();
            orb.lightningType = LightningOrb.LightningType.Ukulele;
            orb.damageColorIndex = DamageColorIndex.Item;
            orb.range = range;
            orb.target = target.mainHurtBox;
            OrbManager.instance.AddOrb(orb);
        }

        internal static void Ignite(CharacterBody attacker, CharacterBody victim, float seconds) {
            if (!attacker || !victim) return;
            InflictDotInfo info = new InflictDotInfo();
            info.victimObject = victim.gameObject;
            info.attackerObject = attacker.gameObject;
            info.dotIndex = DotController.DotIndex.Burn;
            info.duration = seconds;
            info.damageMultiplier = 1f;
            DotController.InflictDot(ref info);
        }

        internal static void Pull(CharacterBody target, Vector3 dir, float speed) {
            CharacterMotor cm = target.characterMotor;
            if (cm) {
                // The push is scaled by mass so that speed, rather than the body's weight, sets
                // the resulting motion.
                cm.ApplyForce(dir * speed * cm.mass, true, false);
                return;
            }
            Rigidbody rb = target.GetComponent<Rigidbody>();
            // An impulse of mass × speed changes the velocity by exactly speed along dir.
            if (rb) rb.AddForce(dir * speed * rb.mass, ForceMode.Impulse);
        }
    }
}
