/*
 * Tracks per-body condition state for one character and drives its timed item effects on each
 * physics step. Refresh rebuilds the list of owned specs and the mask of condition bits that stat
 * effects depend on. FixedUpdate then recomputes Flags on every peer, and marks stats dirty only
 * when a masked bit changes. On the server, for a living body, it then runs the first-tick setup,
 * jump and landing detection, the per-item timers, Engine.Tick and the radiation dose. Engine.Tick
 * receives this controller, and the cooldown, timer and stack arrays hold one entry per spec slot.
 */
using System;
using System.Collections.Generic;
using BepInEx;
using BepInEx.Configuration;
using RoR2;
using UnityEngine;

namespace ZoneArtifacts
{
    /// <summary>
    /// Classify only ever yields Burn, Bleed, Chem or Other; None is not produced by it.
    /// </summary>
    internal enum DotKind { None, Burn, Bleed, Chem, Other }

    /// <summary>
    /// Engine.IsStat picks out the stat kinds; only their conditions feed StatMask in Refresh.
    /// </summary>
    internal enum EffectKind
    {
        Armor,
        Hp,
        Regen,
        Move,
        Atk,
        Dmg,
        Crit,
        Jump,
        Luck,
        Jumps,
        Dr,
        Res,
        DrBig,
        Dodge,
        RetZap,
        RetDebuff,
        HurtBarrier,
        HitZap,
        HitDebuff,
        HitBlast,
        Lifesteal,
        HitBarrier,
        HitGold,
        KillHeal,
        KillBarrier,
        KillBuff,
        KillGold,
        KillBlast,
        PulseHeal,
        PulseBarrier,
        PulseBlast,
        PulseDebuff,
        PulsePull,
        PulseZap,
        Low,
        LowBlast,
        LowCloak,
        StageBarrier,
        StageCloak,
        LandBlast,
        JumpBarrier,
        CheatDeath,
        HealAmp,
        Overheal,
        RadStat,
        RadPurge
    }

    /// <summary>
    /// One owned spec as captured by Refresh: Index is its position in Specs.All and Count its
    /// stack count at that moment, so it is stale until the next Refresh.
    /// </summary>
    internal struct Owned
    {
        public int Index;
        public ItemSpec Spec;
        public int Count;
    }

    public class ZoneController : MonoBehaviour
    {
        private CharacterBody _body;
        private bool _started;
        /// <summary>
        /// Starts far in the past so a new body reads as calm and out of combat from its first
        /// tick.
        /// </summary>
        private float _lastHitTime = -999f;
        private float _prevHealth;
        private float _prevFull;
        /// <summary>
        /// Hysteresis state for the standing-still bit; see UpdateFlags.
        /// </summary>
        private bool _still = true;
        private bool _wasGrounded = true;
        private float _airTime;
        private float _prevVy;

        // ---------- state read by RecalculateStats (hot path) ----------
        internal Owned[] Items = new Owned[0];
        /// <summary>
        /// Bit 0 is always set by UpdateFlags. The starting value 3 also sets the calm bit before
        /// the first UpdateFlags.
        /// </summary>
        internal int Flags = 3;
        /// <summary>
        /// Condition bits used by owned stat effects, plus the calm bit when Sun is held; rebuilt
        /// by Refresh.
        /// </summary>
        internal int StatMask;
        internal int Net;            // dose-counted net radiation, before cap
        /// <summary>
        /// Smoothed dose that TickDose moves toward its target; its rounded value is kept as the
        /// RadiationSickness stack count.
        /// </summary>
        internal float Dose;
        internal float InvulnUntil;

        /// <summary>
        /// Reused by Refresh so that rebuilding Items does not allocate a new list each time.
        /// </summary>
        private readonly List<Owned> _scratch = new List<Owned>();
        /// <summary>
        /// Engine.Slots entries per spec.
        /// </summary>
        internal readonly float[] Cooldowns = new float[Specs.All.Length * Engine.Slots];
        /// <summary>
        /// Sized like Cooldowns, with Engine.Slots entries per spec.
        /// </summary>
        internal readonly float[] Timers = new float[Specs.All.Length * Engine.Slots];
        internal readonly float[] StackTimers = new float[Specs.All.Length * Engine.Slots];
        internal readonly int[] Stacks = new int[Specs.All.Length * Engine.Slots];

        /// <summary>
        /// Thunderberry, Heart and Black Hole timers count up to their intervals; the Bubble and
        /// Static cooldowns count down in FixedUpdate.
        /// </summary>
        private float _tThunder, _tHeart, _tBlack, _bubbleCd, _staticCd;

        internal bool On(int condition)
        {
            // A condition of 0 or less means unconditional. Otherwise that bit is tested: 1 is
            // calm, 2 is low health.
            return condition <= 0 || (Flags & (1 << condition)) != 0;
        }

        public bool IsCalm { get { return (Flags & 2) != 0; } }
        /// <summary>
        /// Ready once the countdown started by StaticUsed has reached zero or below.
        /// </summary>
        public bool StaticReady { get { return _staticCd <= 0f; } }
        public void StaticUsed() { _staticCd = Tuning.static_cd; }
        /// <summary>
        /// Records a hit directly, restarting the calm and in-combat windows that UpdateFlags
        /// measures from _lastHitTime.
        /// </summary>
        public void MarkHit() { _lastHitTime = Time.time; }

        private void Awake()
        {
            _body = GetComponent<CharacterBody>();
        }

        /// <summary>
        /// Rebuilds Items and StatMask from the inventory, skipping specs with no effects or no
        /// stacks. Only stat effects with a positive Condition add a bit, 1 &lt;&lt; Condition, so
        /// UpdateFlags can ignore flag changes no owned stat uses. Example: a stat effect with
        /// Condition 2 adds bit value 4, the low-health bit.
        /// </summary>
        internal void Refresh()
        {
            if (!_body || !_body.inventory) return;
            _scratch.Clear();
            ItemSpec[] all = Specs.All;
            int mask = 0;
            for (int i = 0; i < all.Length; i++)
            {
                ItemSpec sp = all[i];
                if (sp.Fx.Length == 0) continue;
                int n = ArtifactEffects.CountStacks(_body, sp.Id);
                if (n <= 0) continue;
                _scratch.Add(new Owned { Index = i, Spec = sp, Count = n });
                for (int k = 0; k < sp.Fx.Length; k++)
                {
                    Eff e = sp.Fx[k];
                    if (!Engine.IsStat(e.Kind)) continue;
                    if (e.Condition > 0) mask |= 1 << e.Condition;
                }
            }
            // Holding Sun adds the calm bit, so gaining or losing calm also marks stats dirty.
            if (ArtifactEffects.CountStacks(_body, ZId.Sun) > 0) mask |= 2; // calm
            // Items is replaced as a whole array, so a reader holds either the old list or the new
            // one.
            Items = _scratch.ToArray();
            StatMask = mask;
        }

        /// <summary>
        /// UpdateFlags runs before the server check, so conditions stay current on every peer. The
        /// steps after it run only on the server and only while the body is alive.
        /// </summary>
        private void FixedUpdate()
        {
            if (!_body || !_body.inventory) return;
            HealthComponent hc = _body.healthComponent;
            if (!hc) return;
            UpdateFlags(hc);
            if (!UnityEngine.Networking.NetworkServer.active) return;
            if (!hc.alive) return;
            float dt = Time.fixedDeltaTime;
            // The first live server tick seeds Dose and fires Engine.OnStage once for this
            // controller.
            if (!_started)
            {
                _started = true;
                OnFirstTick(hc);
            }
            if (_staticCd > 0f) _staticCd -= dt;
            if (_bubbleCd > 0f) _bubbleCd -= dt;
            TrackMovement(hc, dt);

            TickThunderberry(dt);
            TickBubble(hc);
            TickHeart(hc, dt);
            TickBlackHole(dt);
            Engine.Tick(this, _body, hc, dt);
            // TickDose runs after the item ticks and Engine.Tick in each step.
            TickDose(dt);
        }

        private void UpdateFlags(HealthComponent hc)
        {
            float now = Time.time;
            float hp = hc.health + hc.shield;
            float full = hc.fullHealth + hc.fullShield;
            // A hit is counted when health plus shield drops by more than 0.5 while the maximum
            // did not shrink, so losing max health is not read as damage. Example: 200 to 185 with
            // a steady max of 250 sets _lastHitTime. While _prevFull is still 0, the first reading
            // is skipped.
            if (_prevFull > 0f && hp < _prevHealth - 0.5f && full >= _prevFull - 0.01f) _lastHitTime = now;
            _prevHealth = hp;
            _prevFull = full;

            float since = now - _lastHitTime;
            int f = 1;
            if (since >= Engine.CalmSeconds) f |= 2;                             // calm
            if (hc.combinedHealthFraction < 0.5f) f |= 4;                        // low health
            // Near full compares plain health only, ignoring shield.
            if (hc.fullHealth > 0f && hc.health > hc.fullHealth * 0.9f) f |= 8;  // near full
            if (_body.isSprinting) f |= 16;                                      // sprinting

            CharacterMotor motor = _body.characterMotor;
            if (motor)
            {
                Vector3 v = motor.velocity;
                float horiz = new Vector2(v.x, v.z).magnitude;
                // A still body stays still until horizontal speed reaches 1, and a moving one
                // becomes still only below 0.4, which keeps the bit from flickering around a
                // single threshold.
                _still = _still ? horiz < 1f : horiz < 0.4f;
                if (_still && !_body.isSprinting) f |= 32;                       // standing still
                if (!motor.isGrounded) f |= 64;                                  // airborne
            }
            else f |= 32;
            if (since < Engine.HurtSeconds) f |= 128;                            // in combat
            if (hc.barrier > 0.5f) f |= 256;                                     // has barrier

            // Only bits in StatMask can dirty stats. For example, going airborne (64) with no stat
            // effect conditioned on it updates Flags but skips recalculation.
            int changed = (f ^ Flags) & StatMask;
            Flags = f;
            if (changed != 0) _body.MarkAllStatsDirty();
        }

        private void TrackMovement(HealthComponent hc, float dt)
        {
            CharacterMotor motor = _body.characterMotor;
            if (!motor) return;
            bool g = motor.isGrounded;
            float vy = motor.velocity.y;
            // Leaving the ground at 4 or less upward speed, such as walking off a ledge, is not
            // treated as a jump.
            if (_wasGrounded && !g && vy > 4f)
            {
                // a jump from the ground
                Engine.OnJump(this, hc);
            }
            else if (!g && vy - _prevVy > 5f)
            {
                // upward velocity increased a lot while in the air: a bunny hop
                Engine.OnJump(this, hc);
            }
            if (!g) _airTime += dt;
            else
            {
                // Landing fires only after at least 0.35 seconds in the air, so small bumps do not
                // count.
                if (!_wasGrounded && _airTime >= 0.35f) Engine.OnLand(this, _body);
                _airTime = 0f;
            }
            _wasGrounded = g;
            _prevVy = vy;
        }

        /// <summary>
        /// Moves Dose toward min(RadCap, Net × RadPer × strength), rising at RadRise × Net per
        /// second and falling at RadFall per second. Example: Net 4 at strength 1 gives a target of
        /// 10, reached at 0.48 per second. Radiation disabled makes the target 0.
        /// </summary>
        private void TickDose(float dt)
        {
            ItemDef def = ArtifactEffects.Defs[(int)ZId.RadiationSickness];
            if (!def) return;
            bool active = ZoneArtifactsPlugin.RadiationEnabled == null || ZoneArtifactsPlugin.RadiationEnabled.Value;
            float strength = ZoneArtifactsPlugin.RadiationStrength != null ? ZoneArtifactsPlugin.RadiationStrength.Value : 1f;
            float target = active ? Mathf.Min(Tuning.RadCap, Net * Tuning.RadPer * strength) : 0f;
            if (Dose < target) Dose = Mathf.Min(target, Dose + Tuning.RadRise * Net * dt);
            else if (Dose > target) Dose = Mathf.Max(target, Dose - Tuning.RadFall * dt);
            // Rounds half up, so a dose of 2.5 means 3 stacks; only the difference from the held
            // count is given or removed.
            int want = Mathf.FloorToInt(Dose + 0.5f);
            int have = ArtifactEffects.CountStacks(_body, ZId.RadiationSickness);
            if (want != have) ArtifactEffects.ChangeCount(_body.inventory, def, want - have);
        }

        private void OnFirstTick(HealthComponent hc)
        {
            // The dose carries over with RadStagePurge removed: 10 held stacks seed a dose of 6,
            // and the next TickDose trims the stacks to match.
            Dose = ArtifactEffects.CountStacks(_body, ZId.RadiationSickness) * (1f - Tuning.RadStagePurge);
            Engine.OnStage(this, _body, hc);
        }

        private void TickThunderberry(float dt)
        {
            if (ArtifactEffects.CountStacks(_body, ZId.Thunderberry) <= 0) return;
            // When not sprinting, the charge is capped at 1 second, so resuming a sprint needs
            // another interval minus 1 second before zapping.
            if (!_body.isSprinting) { _tThunder = Mathf.Min(_tThunder, 1f); return; }
            _tThunder += dt;
            if (_tThunder < Tuning.thunderberry_interval) return;
            CharacterBody t = ArtifactEffects.Nearest(_body, Tuning.thunderberry_range);
            if (!t) return;
            // The timer resets only when a target is found, so a charged zap fires as soon as an
            // enemy comes within range.
            _tThunder = 0f;
            ArtifactEffects.Zap(_body, t, Tuning.thunderberry_dmg, (int)Tuning.thunderberry_bounces, 20f);
        }

        private void TickBubble(HealthComponent hc)
        {
            int n = ArtifactEffects.CountStacks(_body, ZId.Bubble);
            if (n <= 0 || _bubbleCd > 0f) return;
            if (hc.combinedHealthFraction > Tuning.bubble_thresh) return;
            // Scales with stacks: 2 stacks at 500 combined max health give 500 × 0.12 × 2 = 120
            // barrier, then a 15 second cooldown.
            hc.AddBarrier(hc.fullCombinedHealth * Tuning.bubble_barrier * n);
            _bubbleCd = Tuning.bubble_cd;
        }

        private void TickHeart(HealthComponent hc, float dt)
        {
            int n = ArtifactEffects.CountStacks(_body, ZId.Heart);
            if (n <= 0) return;
            _tHeart += dt;
            if (_tHeart < Tuning.heart_interval) return;
            _tHeart = 0f;
            // Goes through SelfHeal so that the heal-bonus logic skips this heal.
            ArtifactEffects.SelfHeal(hc, hc.fullHealth * Tuning.heart_pulse * n);
        }

        private void TickBlackHole(float dt)
        {
            int n = ArtifactEffects.CountStacks(_body, ZId.BlackHole);
            if (n <= 0) return;
            // Each stack past the first shortens the interval by 1 second down to a floor of 4: 3
            // stacks give 8 seconds, and 8 stacks give max(4, 3) = 4.
            float interval = Mathf.Max(Tuning.black_hole_interval_min, Tuning.black_hole_interval - Tuning.black_hole_interval_stack * (n - 1));
            _tBlack += dt;
            if (_tBlack < interval) return;
            _tBlack = 0f;
            Vector3 c = _body.corePosition;
            var list = ArtifactEffects.Enemies(_body);
            for (int i = 0; i < list.Count; i++)
            {
                CharacterBody b = list[i];
                Vector3 d = c - b.corePosition;
                float dist = d.magnitude;
                // Enemies within 1.5 units are skipped, which also keeps the division by dist away
                // from zero.
                if (dist > Tuning.black_hole_radius || dist < 1.5f) continue;
                // d / dist is the unit vector from the enemy toward this body, so enemies are
                // drawn inward.
                ArtifactEffects.Pull(b, d / dist, Tuning.black_hole_pull);
                b.AddTimedBuff(RoR2Content.Buffs.Slow60, Tuning.black_hole_slow);
            }
        }
    }
}
