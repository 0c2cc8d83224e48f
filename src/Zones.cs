/*
 * Holds the balance constants and the shared static helpers used by the controller and the item
 * logic. The helpers count item stacks, turn per-stack chances into diminishing totals, roll with
 * luck, total radiation and resistance, and classify damage-over-time types. They also find
 * enemies and apply zaps, pulls, blasts, debuffs and gold. Two static flags, SkipHealBonus and
 * InBlast, are raised only for the length of one heal or blast. Stack changes for the dose item go
 * through Inventory methods found once by reflection.
 */
using System.Collections.Generic;
using BepInEx;
using RoR2;
using RoR2.Orbs;
using UnityEngine;

namespace ZoneArtifacts
{

    /// <summary>
    /// Bounce counts are stored as floats and cast to int at the point of use.
    /// </summary>
    internal static class Tuning
    {
        /// <summary>
        /// Dose target per point of net radiation, before the strength setting scales it.
        /// </summary>
        public const float RadPer = 2.5f;
        public const float RadCap = 60f;
        /// <summary>
        /// Rise per second per point of net radiation: with Net 4 the dose climbs 0.48 per second.
        /// </summary>
        public const float RadRise = 0.12f;
        /// <summary>
        /// Fall per second, independent of Net.
        /// </summary>
        public const float RadFall = 0.5f;
        /// <summary>
        /// Fraction of held dose stacks dropped on a controller's first tick: 10 stacks seed a dose
        /// of 6.
        /// </summary>
        public const float RadStagePurge = 0.4f;
        public const float battery_move = 0.08f;
        public const float battery_chance = 0.07f;
        public const float battery_dmg = 0.6f;
        public const float battery_bounces = 2;
        public const float battery_range = 18f;
        public const float crystal_armor = 6f;
        public const float crystal_burn_res = 0.25f;
        public const float cavity_hp = 0.08f;
        public const float cavity_regen = 0.5f;
        public const float cavity_bleed_res = 0.3f;
        public const float bubble_barrier = 0.12f;
        public const float bubble_thresh = 0.5f;
        public const float bubble_cd = 15f;
        public const float frost_heal = 0.12f;
        public const float frost_armor = 5f;
        public const float frost_chance = 0.15f;
        public const float frost_slow = 3f;
        public const float static_armor = 10f;
        public const float static_chance = 0.25f;
        public const float static_dmg = 1.5f;
        public const float static_bounces = 3;
        public const float static_range = 20f;
        /// <summary>
        /// Set by ZoneController.StaticUsed and counted down each physics step.
        /// </summary>
        public const float static_cd = 1.5f;
        public const float heart_regen = 0.8f;
        public const float heart_heal = 0.12f;
        public const float heart_pulse = 0.025f;
        public const float heart_interval = 6f;
        public const float sun_hp = 0.10f;
        public const float sun_regen = 1.0f;
        public const float sun_bonus_regen = 2.0f;
        public const float sun_calm = 5.0f;
        public const float thunderberry_move = 0.25f;
        public const float thunderberry_interval = 2f;
        public const float thunderberry_dmg = 2.5f;
        public const float thunderberry_bounces = 3;
        public const float thunderberry_range = 28f;
        public const float compass_armor = 30f;
        public const float compass_big_hit = 0.2f;
        public const float compass_big_res = 0.4f;
        public const float hypercube_hp = 0.15f;
        public const float liquid_rock_surplus_regen = 0.4f;
        public const float liquid_rock_surplus_cap = 6f;
        public const float bubblegum_armor = 45f;
        public const float bubblegum_move_pen = 0.12f;
        public const float bubblegum_bleed_res = 0.45f;
        public const float bubblegum_slow = 2f;
        public const float firebird_heal = 0.25f;
        public const float firebird_regen = 1.4f;
        public const float firebird_ignite = 0.15f;
        public const float firebird_burn_dur = 4f;
        public const float firebird_burn_heal = 0.04f;
        public const float black_hole_armor = 25f;
        public const float black_hole_atk = 0.1f;
        /// <summary>
        /// Base pull interval in seconds; black_hole_interval_stack is taken off per extra stack,
        /// never below black_hole_interval_min.
        /// </summary>
        public const float black_hole_interval = 10f;
        public const float black_hole_interval_stack = 1f;
        public const float black_hole_interval_min = 4f;
        public const float black_hole_radius = 22f;
        public const float black_hole_pull = 14f;
        public const float black_hole_slow = 1.5f;
        public const float eye_of_storm_move = 0.20f;
        public const float eye_of_storm_jump = 0.1f;
        public const float eye_of_storm_hp_pen = 0.15f;
        public const float heart_of_chornobyl_dmg_per_rad = 0.03f;
        public const float heart_of_chornobyl_dmg_cap = 1.5f;
    }

    /// <summary>Per-body helpers shared between the hook file and the controller.</summary>
    internal static class ArtifactEffects
    {
        /// <summary>Set for the duration of SelfHeal.</summary>
        internal static bool SkipHealBonus;

        /// <summary>
        /// Indexed by (int)ZId, so every ZId value must stay below Specs.All.Length. Entries can be
        /// null, and CountStacks treats a null entry as zero stacks.
        /// </summary>
        internal static readonly ItemDef[] Defs = new ItemDef[Specs.All.Length];

        /// <summary>Set for the duration of a BlastAttack so that our own damage cannot trigger more BlastAttacks (loop guard).</summary>
        internal static bool InBlast;

        /// <summary>
        /// Does nothing for a missing component or a non-positive amount. The finally block clears
        /// SkipHealBonus even if Heal throws.
        /// </summary>
        internal static void SelfHeal(HealthComponent hc, float amount)
        {
            if (!hc || amount <= 0f) return;
            SkipHealBonus = true;
            try { hc.Heal(amount, default(ProcChainMask), true); }
            finally { SkipHealBonus = false; }
        }

        /// <summary>
        /// Returns 0 when the body, its inventory or the registered ItemDef is missing.
        /// </summary>
        internal static int CountStacks(CharacterBody body, ZId id)
        {
            if (!body) return 0;
            Inventory inv = body.inventory;
            if (!inv) return 0;
            ItemDef def = Defs[(int)id];
            if (!def) return 0;
            return inv.GetItemCount(def);
        }

        /// <summary>
        /// Hyperbolic stacking: the odds p / (1 - p) are multiplied by n and turned back into a
        /// fraction that approaches but never reaches 1. One stack returns p. Example: p = 0.25 and
        /// n = 2 give odds 0.667 and a result of 0.4. Any p of 1 or more returns 1.
        /// </summary>
        internal static float Red(int n, float p)
        {
            if (n <= 0 || p <= 0f) return 0f;
            if (p >= 1f) return 1f;
            float a = (p / (1f - p)) * n;
            return a / (1f + a);
        }

        /// <summary>
        /// Clamps the chance to 0..1 and converts it to a percent for Util.CheckRoll, passing the
        /// body's master, or null when there is none.
        /// </summary>
        internal static bool Roll(float chance, CharacterBody body)
        {
            if (chance <= 0f) return false;
            CharacterMaster master = body ? body.master : null;
            return Util.CheckRoll(Mathf.Clamp01(chance) * 100f, master);
        }

        // ---- radiation ----

        internal static void Radiation(CharacterBody body, out int positive, out int resist)
        {
            // Positive Rad × stacks adds to positive, and negative Rad adds its magnitude to
            // resist. Example: a Rad 2 spec held twice and a Rad -1 spec held three times give
            // positive 4 and resist 3.
            positive = 0;
            resist = 0;
            ItemSpec[] all = Specs.All;
            for (int i = 0; i < all.Length; i++)
            {
                int r = all[i].Rad;
                if (r == 0) continue;
                int n = CountStacks(body, all[i].Id);
                if (n <= 0) continue;
                if (r > 0) positive += r * n;
                else resist += -r * n;
            }
        }

        /// <summary>Net radiation, multiplied by the Heart of Chornobyl stacks. surplus is the resistance beyond the radiation.</summary>
        internal static int NetRadiation(CharacterBody body, out int surplus)
        {
            Radiation(body, out int pos, out int res);
            surplus = Mathf.Max(0, res - pos);
            // pos 6 and res 2 give net 4 and surplus 0; pos 2 and res 5 give net 0 and surplus 3.
            int net = Mathf.Max(0, pos - res);
            int h = CountStacks(body, ZId.HeartOfChornobyl);
            // h stacks multiply by 1 + h, so net 4 with 2 stacks becomes 12.
            if (h > 0) net *= 1 + h;
            return net;
        }

        // ---- DOT detection ----

        private static readonly Dictionary<int, DotKind> DotCache = new Dictionary<int, DotKind>();

        /// <summary>
        /// Sorts a DoT by matching substrings of its enum name, case-insensitively, and caches the
        /// result per index, including Other. An index with no enum name gives a numeric string and
        /// therefore Other.
        /// </summary>
        internal static DotKind Classify(DotController.DotIndex index)
        {
            int k = (int)index;
            if (DotCache.TryGetValue(k, out DotKind cached)) return cached;
            string n = index.ToString();
            DotKind kind;
            // Order matters: a name containing both Burn and Bleed is classed as Burn.
            if (n.IndexOf("Burn", System.StringComparison.OrdinalIgnoreCase) >= 0
                || n.IndexOf("Helfire", System.StringComparison.OrdinalIgnoreCase) >= 0) kind = DotKind.Burn;
            else if (n.IndexOf("Bleed", System.StringComparison.OrdinalIgnoreCase) >= 0) kind = DotKind.Bleed;
            else if (n.IndexOf("Poison", System.StringComparison.OrdinalIgnoreCase) >= 0
                || n.IndexOf("Blight", System.StringComparison.OrdinalIgnoreCase) >= 0) kind = DotKind.Chem;
            else kind = DotKind.Other;
            DotCache[k] = kind;
            return kind;
        }

        // ---- targeting and effects ----

        private static readonly TeamIndex[] AllTeams = { TeamIndex.Player, TeamIndex.Monster, TeamIndex.Lunar, TeamIndex.Void };

        /// <summary>
        /// Builds a new list on each call from every listed team except the caller's. It keeps only
        /// living bodies with a health component. A body without a team component gets None, so all
        /// four teams count as enemies.
        /// </summary>
        internal static List<CharacterBody> Enemies(CharacterBody me)
        {
            var list = new List<CharacterBody>();
            TeamIndex mine = me.teamComponent ? me.teamComponent.teamIndex : TeamIndex.None;
            for (int t = 0; t < AllTeams.Length; t++)
            {
                if (AllTeams[t] == mine) continue;
                var members = TeamComponent.GetTeamMembers(AllTeams[t]);
                foreach (TeamComponent m in members)
                {
                    if (!m) continue;
                    CharacterBody b = m.body;
                    if (!b || !b.healthComponent || !b.healthComponent.alive) continue;
                    list.Add(b);
                }
            }
            return list;
        }

        /// <summary>
        /// Compares squared distances and keeps only strictly closer candidates, so a body exactly
        /// at range is excluded. Bodies without a main hurtbox are skipped. Returns null when
        /// nothing qualifies.
        /// </summary>
        internal static CharacterBody Nearest(CharacterBody me, float range)
        {
            CharacterBody best = null;
            float bestSq = range * range;
            Vector3 origin = me.corePosition;
            foreach (CharacterBody b in Enemies(me))
            {
                float sq = (b.corePosition - origin).sqrMagnitude;
                if (sq >= bestSq) continue;
                if (!b.mainHurtBox) continue;
                bestSq = sq;
                best = b;
            }
            return best;
        }

        /// <summary>
        /// Fires a non-crit lightning orb for attacker.damage × damageMult with proc coefficient 0,
        /// so it cannot proc other items. range limits how far each bounce may jump.
        /// </summary>
        internal static void Zap(CharacterBody attacker, CharacterBody target, float damageMult, int bounces, float range)
        {
            if (!attacker || !target || !target.mainHurtBox || !attacker.teamComponent) return;
            if (OrbManager.instance == null) return;
            var orb = new LightningOrb();
            orb.origin = attacker.corePosition;
            orb.damageValue = attacker.damage * damageMult;
            orb.isCrit = false;
            orb.bouncesRemaining = Mathf.Max(0, bounces);
            orb.teamIndex = attacker.teamComponent.teamIndex;
            orb.attacker = attacker.gameObject;
            orb.procCoefficient = 0f;
            orb.bouncedObjects = new List<HealthComponent>();
            orb.lightningType = LightningOrb.LightningType.Ukulele;
            orb.damageColorIndex = DamageColorIndex.Bleed;
            orb.range = range;
            orb.target = target.mainHurtBox;
            OrbManager.instance.AddOrb(orb);
        }

        /// <summary>
        /// Applies the Burn DoT for the given seconds at multiplier 1; does nothing without both
        /// bodies.
        /// </summary>
        internal static void Ignite(CharacterBody attacker, CharacterBody victim, float seconds)
        {
            if (!attacker || !victim) return;
            InflictDotInfo info = new InflictDotInfo
            {
                victimObject = victim.gameObject,
                attackerObject = attacker.gameObject,
                dotIndex = DotController.DotIndex.Burn,
                duration = seconds,
                damageMultiplier = 1f
            };
            DotController.InflictDot(ref info);
        }

        /// <summary>
        /// Force is scaled by mass so every target gets the same speed change. A motor takes the
        /// force when present, otherwise a Rigidbody takes an impulse, and a target with neither is
        /// left alone.
        /// </summary>
        internal static void Pull(CharacterBody target, Vector3 dir, float speed)
        {
            CharacterMotor motor = target.characterMotor;
            if (motor)
            {
                motor.ApplyForce(dir * speed * motor.mass, true, false);
                return;
            }
            Rigidbody rb = target.GetComponent<Rigidbody>();
            if (rb) rb.AddForce(dir * speed * rb.mass, ForceMode.Impulse);
        }

        /// <summary>Friendly-fire-free blast: damage only, no pushing, own damage ignored via teamIndex.</summary>
        internal static void Blast(CharacterBody atk, Vector3 pos, float radius, float damage)
        {
            // Applies full damage across the whole radius with no falloff, no force, no crit and
            // proc coefficient 0.
            if (!atk || !atk.teamComponent || radius <= 0f || damage <= 0f) return;
            if (InBlast) return; // never let blast damage trigger another blast
            InBlast = true;
            try
            {
                new BlastAttack
                {
                    attacker = atk.gameObject,
                    inflictor = atk.gameObject,
                    teamIndex = atk.teamComponent.teamIndex,
                    position = pos,
                    radius = radius,
                    baseDamage = damage,
                    baseForce = 0f,
                    falloffModel = BlastAttack.FalloffModel.None,
                    crit = false,
                    procCoefficient = 0f,
                    damageColorIndex = DamageColorIndex.Bleed
                }.Fire();
            }
            finally { InBlast = false; }
        }

        /// <summary>debuff codes: 0 slow, 1 cripple, 2 weaken, 3 ignite, 4 bleed, 5 poison, 6 stun, 7 super slow</summary>
        internal static void Debuff(CharacterBody atk, CharacterBody victim, int type, float seconds)
        {
            // Codes outside 0 to 7 do nothing. The DoT codes 3 to 5 also need a non-null attacker.
            if (!victim || seconds <= 0f) return;
            switch (type)
            {
                case 0: victim.AddTimedBuff(RoR2Content.Buffs.Slow60, seconds); break;
                case 1: victim.AddTimedBuff(RoR2Content.Buffs.Cripple, seconds); break;
                case 2: victim.AddTimedBuff(RoR2Content.Buffs.Weak, seconds); break;
                case 3: Ignite(atk, victim, seconds); break;
                case 4: InflictDot(atk, victim, DotController.DotIndex.Bleed, seconds); break;
                case 5: InflictDot(atk, victim, DotController.DotIndex.Poison, seconds); break;
                case 6:
                {
                    SetStateOnHurt s = victim.healthComponent ? victim.healthComponent.GetComponent<SetStateOnHurt>() : null;
                    // The stun applies only to victims with a SetStateOnHurt that allows stunning;
                    // others are unaffected.
                    if (s && s.canBeStunned) { s.SetStun(seconds); break; }
                    break;
                }
                case 7: victim.AddTimedBuff(RoR2Content.Buffs.Slow80, seconds); break;
            }
        }

        private static void InflictDot(CharacterBody attacker, CharacterBody victim, DotController.DotIndex index, float seconds)
        {
            if (!attacker || !victim) return;
            InflictDotInfo info = new InflictDotInfo
            {
                victimObject = victim.gameObject,
                attackerObject = attacker.gameObject,
                dotIndex = index,
                duration = seconds,
                damageMultiplier = 1f
            };
            DotController.InflictDot(ref info);
        }

        /// <summary>
        /// Scales the amount by the run's difficulty coefficient, or 1 with no run. Example: base 5
        /// at coefficient 2.4 gives 12. The result is always at least 1 gold.
        /// </summary>
        internal static void Gold(CharacterBody body, float baseAmount)
        {
            if (!body || !body.master || baseAmount <= 0f) return;
            float diff = Run.instance ? Run.instance.difficultyCoefficient : 1f;
            body.master.GiveMoney((uint)Mathf.Max(1, Mathf.RoundToInt(baseAmount * diff)));
        }

        // ---- dose counter item ----

        private static System.Reflection.MethodInfo _give, _remove;
        private static bool _invSearched, _invWarned;

        /// <summary>
        /// Adds or removes stacks by reflection. The sign of delta picks the method and its
        /// magnitude is passed as the count. Zero, a missing inventory or a missing def does
        /// nothing.
        /// </summary>
        internal static void ChangeCount(Inventory inv, ItemDef def, int delta)
        {
            if (!inv || !def || delta == 0) return;
            if (!_invSearched)
            {
                // The lookup runs once per session, even when it finds nothing; later calls reuse
                // the result.
                _invSearched = true;
                _give = FindInvMethod("GiveItemPermanent", "GiveItem");
                _remove = FindInvMethod("RemoveItemPermanent", "RemoveItem");
            }
            System.Reflection.MethodInfo m = delta > 0 ? _give : _remove;
            if (m == null)
            {
                if (!_invWarned)
                {
                    _invWarned = true;
                    // Warns only once, then silently skips every later change.
                    ZoneArtifactsPlugin.Log.LogWarning("Inventory.GiveItem/RemoveItem not found; the radiation dose cannot be applied.");
                }
                return;
            }
            var ps = m.GetParameters();
            object[] args = new object[ps.Length];
            args[0] = def;
            args[1] = Mathf.Abs(delta);
            // Any parameters after the ItemDef and count receive their declared defaults.
            for (int i = 2; i < ps.Length; i++) args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
            m.Invoke(inv, args);
        }

        /// <summary>
        /// Names are tried in priority order, so a permanent variant wins over the plain one. A
        /// match needs ItemDef and int as its first two parameters and defaults on the rest;
        /// returns null when none fits.
        /// </summary>
        private static System.Reflection.MethodInfo FindInvMethod(params string[] names)
        {
            System.Type t = typeof(Inventory);
            System.Reflection.MethodInfo[] all = t.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            foreach (string n in names)
            {
                for (int i = 0; i < all.Length; i++)
                {
                    if (all[i].Name != n) continue;
                    System.Reflection.ParameterInfo[] ps = all[i].GetParameters();
                    if (ps.Length < 2) continue;
                    if (ps[0].ParameterType != typeof(ItemDef)) continue;
                    if (ps[1].ParameterType != typeof(int)) continue;
                    bool rest = true;
                    for (int j = 2; j < ps.Length; j++) if (!ps[j].HasDefaultValue) rest = false;
                    if (rest) return all[i];
                }
            }
            return null;
        }
    }
}
