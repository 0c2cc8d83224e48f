/*
 * Holds the numeric tuning for the zone artifacts and the enums that identify them. Most fractions
 * are multiplied by a health pool and a stack count where they are used, and times are in seconds.
 * For example, ZoneController grants a barrier of fullCombinedHealth × bubble_barrier × stacks.
 * ZoneItemId values are the keys that ArtifactEffects.CountStacks resolves against a body's
 * inventory.
 */
using RoR2;
using UnityEngine;

namespace ZoneArtifacts.Legacy
{
    /// <summary>
    /// All values are compile-time constants, so changing one means rebuilding. Per-stack values
    /// scale linearly. For example, the flower cloak lasts 8 + 3 × (stacks − 1) seconds, which is
    /// 14 s for three stacks.
    /// </summary>
    static class Tuning
    {
        // radiation
        public const float RadAtk = 0.03f, RadCd = 0.03f, RadAtkCap = 0.6f, RadCdCap = 0.6f;

        // battery
        public const float battery_move = 0.08f, battery_chance = 0.07f, battery_dmg = 0.6f;
        /// <summary>
        /// Bounce counts are stored as floats. Thunderberry's count is cast to int before it
        /// reaches Zap, so a fractional value is truncated.
        /// </summary>
        public const float battery_bounces = 2f, battery_range = 18f;

        // crystal / cavity
        public const float crystal_armor = 6f, crystal_burn_res = 0.25f;
        public const float cavity_hp = 0.08f, cavity_regen = 0.5f, cavity_bleed_res = 0.3f;

        // bubble
        public const float bubble_barrier = 0.12f, bubble_thresh = 0.5f, bubble_cd = 15f;

        // frost
        public const float frost_heal = 0.12f, frost_armor = 5f, frost_chance = 0.15f, frost_slow = 3f;

        // static
        public const float static_armor = 10f, static_chance = 0.25f, static_dmg = 1.5f;
        /// <summary>
        /// static_cd is the cooldown that ZoneController.StaticUsed sets. StaticReady stays false
        /// until the server's FixedUpdate has counted it back down to zero.
        /// </summary>
        public const float static_bounces = 3f, static_range = 20f, static_cd = 1.5f;

        // heart
        public const float heart_regen = 0.8f, heart_heal = 0.12f, heart_pulse = 0.025f, heart_interval = 6f;

        // sun
        public const float sun_hp = 0.10f, sun_regen = 1f, sun_bonus_regen = 2f, sun_calm = 5f;

        // weird trio
        public const float weird_flower_cloak = 8f, weird_flower_cloak_stack = 3f;
        public const float weird_pot_kill_heal = 0.015f, weird_pot_side_chance = 0.08f, weird_pot_side_slow = 2f;
        /// <summary>
        /// The bolt barrier is granted once, on the body's first server tick, as fullCombinedHealth
        /// × 0.2 × stacks.
        /// </summary>
        public const float weird_bolt_env_res = 0.7f, weird_bolt_barrier = 0.2f;

        // thunderberry / compass
        public const float thunderberry_move = 0.25f, thunderberry_interval = 2f, thunderberry_dmg = 2.5f, thunderberry_bounces = 3f, thunderberry_range = 28f;
        public const float compass_armor = 30f, compass_big_hit = 0.2f, compass_big_res = 0.4f;

        // hypercube / liquid rock
        public const float hypercube_hp = 0.15f;
        public const float liquid_rock_surplus_regen = 0.4f, liquid_rock_surplus_cap = 6f;

        // bubblegum
        public const float bubblegum_armor = 45f, bubblegum_move_pen = 0.12f, bubblegum_bleed_res = 0.45f, bubblegum_slow = 2f;

        // firebird
        public const float firebird_heal = 0.25f, firebird_regen = 1.4f, firebird_ignite = 0.15f;
        public const float firebird_burn_dur = 4f, firebird_burn_heal = 0.04f;

        // black hole
        public const float black_hole_armor = 25f, black_hole_atk = 0.1f;
        /// <summary>
        /// The black hole interval shrinks by one second per extra stack and never drops below 4 s.
        /// One stack gives 10 s, three give 8 s, and seven or more give 4 s.
        /// </summary>
        public const float black_hole_interval = 10f, black_hole_interval_stack = 1f, black_hole_interval_min = 4f;
        public const float black_hole_radius = 22f, black_hole_pull = 14f, black_hole_slow = 1.5f;

        // weird finale
        public const float weird_water_hp = 0.15f, weird_water_atk_pen = 0.12f;
        /// <summary>
        /// The stumble timer runs only while the body is alive on the server. Every 30 s it slows
        /// the carrier itself for 2 s.
        /// </summary>
        public const float weird_water_stumble_interval = 30f, weird_water_stumble_slow = 2f;
        public const float weird_nut_armor = 12f, weird_nut_heal_pen = 0.35f;

        // eye of the storm / Heart
        public const float eye_of_storm_move = 0.2f, eye_of_storm_jump = 0.1f, eye_of_storm_hp_pen = 0.15f;
        /// <summary>
        /// According to the plugin's config text, this damage bonus is off when RadiationEnabled is
        /// false, and RadiationStrength does not scale it.
        /// </summary>
        public const float heart_of_chornobyl_dmg_per_rad = 0.03f, heart_of_chornobyl_dmg_cap = 1.5f;
    }

    enum DotKind { None, Burn, Bleed, Chem, Other }

    /// <summary>
    /// These values are passed to ArtifactEffects.CountStacks to read how many of each artifact a
    /// body holds.
    /// </summary>
    enum ZoneItemId
    {
        Battery,
        Crystal,
        Cavity,
        Bubble,
        Frost,
        Static,
        Heart,
        Sun,
        WeirdFlower,
        WeirdPot,
        WeirdBolt,
        Thunderberry,
        Compass,
        Hypercube,
        LiquidRock,
        Bubblegum,
        Firebird,
        BlackHole,
        WeirdWater,
        WeirdNut,
        EyeOfStorm,
        HeartOfChornobyl,
    }
}
