/*
 * Drives an artifact carrier's timed effects from a per-body component. FixedUpdate first tracks
 * the calm state on every peer and dirties stats when calm flips while Sun is held. Then, only on
 * the server and while the body lives, it runs one-time first-tick effects and advances the
 * Thunderberry, Bubble, Heart, Black Hole and Weird Water timers. MarkHit resets the calm clock,
 * and StaticReady/StaticUsed share a cooldown that this loop counts down. Stack counts are read
 * again every tick.
 */
using RoR2;
using UnityEngine;
using UnityEngine.Networking;
using Buffs = RoR2.RoR2Content.Buffs;

namespace ZoneArtifacts.Legacy
{
    /// <summary>
    /// Per body: timed abilities and the active effects of stateful artifacts.
    /// Server work is guarded so nothing double-fires on clients; calm-state
    /// stat refreshes run everywhere.
    /// </summary>
    public class ZoneController : MonoBehaviour
    {
        CharacterBody _body;
        /// <summary>
        /// _wasCalm starts true, so the first MarkHit counts as a calm-to-hit transition and
        /// dirties stats.
        /// </summary>
        bool _wasCalm = true;
        bool _started;

        float _tThunder, _tHeart, _tBlack, _tStumble, _bubbleCd;
        /// <summary>
        /// The −999 start makes IsCalm true from spawn.
        /// </summary>
        float _lastHitTime = -999f;

        /// <summary>
        /// The body is calm once 5 s have passed since the last MarkHit. A hit at t = 10 makes it
        /// calm again at t = 15.
        /// </summary>
        public bool IsCalm => Time.time - _lastHitTime >= Tuning.sun_calm;

        public bool StaticReady => _staticCd <= 0f;
        float _staticCd;
        public void StaticUsed() => _staticCd = Tuning.static_cd;

        public void MarkHit()
        {
            _lastHitTime = Time.time;
            if (_wasCalm)
            {
                _wasCalm = false;
                // Unlike the calm check in FixedUpdate, this dirties stats whether or not Sun is
                // held.
                if (_body) _body.MarkAllStatsDirty();
            }
        }

        void Awake() => _body = GetComponent<CharacterBody>();

        void FixedUpdate()
        {
            if (!_body || !_body.inventory) return;

            bool calm = IsCalm;
            if (calm != _wasCalm)
            {
                _wasCalm = calm;
                if (ArtifactEffects.CountStacks(_body, ZoneItemId.Sun) > 0) _body.MarkAllStatsDirty();
            }

            // Everything below runs only on the server, so pulses, barriers and pulls are not
            // applied twice.
            if (!NetworkServer.active) return;
            var hc = _body.healthComponent;
            if (!hc || !hc.alive) return;

            float dt = Time.fixedDeltaTime;
            // The first-tick effects are deferred to the first server tick with a live health
            // component.
            if (!_started)
            {
                _started = true;
                OnFirstTick(hc);
            }

            if (_staticCd > 0f) _staticCd -= dt;
            if (_bubbleCd > 0f) _bubbleCd -= dt;

            TickThunderberry(dt);
            TickBubble(hc);
            TickHeart(hc, dt);
            TickBlackHole(dt);
            TickWeirdWater(dt);
        }

        void OnFirstTick(HealthComponent hc)
        {
            int flower = ArtifactEffects.CountStacks(_body, ZoneItemId.WeirdFlower);
            if (flower > 0)
            {
                // One flower gives an 8 s cloak and three give 14 s.
                float d = Tuning.weird_flower_cloak + Tuning.weird_flower_cloak_stack * (flower - 1);
                _body.AddTimedBuff(Buffs.Cloak, d);
                _body.AddTimedBuff(Buffs.CloakSpeed, d);
            }
            int bolt = ArtifactEffects.CountStacks(_body, ZoneItemId.WeirdBolt);
            if (bolt > 0) hc.AddBarrier(hc.fullCombinedHealth * Tuning.weird_bolt_barrier * bolt);
        }

        void TickThunderberry(float dt)
        {
            if (ArtifactEffects.CountStacks(_body, ZoneItemId.Thunderberry) <= 0) return;
            // While not sprinting, the timer is capped at 1 s rather than reset. After resuming a
            // sprint, the next zap therefore needs at least 1 more second.
            if (!_body.isSprinting) { _tThunder = Mathf.Min(_tThunder, 1f); return; }
            _tThunder += dt;
            if (_tThunder < Tuning.thunderberry_interval) return;
            var target = ArtifactEffects.Nearest(_body, Tuning.thunderberry_range);
            // With no target in range, the timer stays full, so the zap fires as soon as an enemy
            // comes within 28 units.
            if (!target) return;
            _tThunder = 0f;
            ArtifactEffects.Zap(_body, target, Tuning.thunderberry_dmg, (int)Tuning.thunderberry_bounces, 20f);
        }

        void TickBubble(HealthComponent hc)
        {
            int n = ArtifactEffects.CountStacks(_body, ZoneItemId.Bubble);
            if (n <= 0 || _bubbleCd > 0f) return;
            // The barrier triggers at or below half of combined health, then locks out for 15 s.
            if (hc.combinedHealthFraction > Tuning.bubble_thresh) return;
            hc.AddBarrier(hc.fullCombinedHealth * Tuning.bubble_barrier * n);
            _bubbleCd = Tuning.bubble_cd;
        }

        void TickHeart(HealthComponent hc, float dt)
        {
            int n = ArtifactEffects.CountStacks(_body, ZoneItemId.Heart);
            if (n <= 0) return;
            _tHeart += dt;
            if (_tHeart < Tuning.heart_interval) return;
            _tHeart = 0f;
            // The Heart pulse heals 2.5 % of full health per stack every 6 s, so two stacks heal 5
            // %. Overshoot past the interval is discarded.
            ArtifactEffects.SelfHeal(hc, hc.fullHealth * Tuning.heart_pulse * n);
        }

        void TickBlackHole(float dt)
        {
            int n = ArtifactEffects.CountStacks(_body, ZoneItemId.BlackHole);
            if (n <= 0) return;
            float interval = Mathf.Max(Tuning.black_hole_interval_min, Tuning.black_hole_interval - Tuning.black_hole_interval_stack * (n - 1));
            _tBlack += dt;
            if (_tBlack < interval) return;
            _tBlack = 0f;
            Vector3 center = _body.corePosition;
            foreach (var e in ArtifactEffects.Enemies(_body))
            {
                Vector3 to = center - e.corePosition;
                float d = to.magnitude;
                // Enemies within 1.5 units are skipped, which also keeps the division by d away
                // from zero. to / d is the unit direction toward the carrier.
                if (d > Tuning.black_hole_radius || d < 1.5f) continue;
                ArtifactEffects.Pull(e, to / d, Tuning.black_hole_pull);
                e.AddTimedBuff(Buffs.Slow60, Tuning.black_hole_slow);
            }
        }

        void TickWeirdWater(float dt)
        {
            if (ArtifactEffects.CountStacks(_body, ZoneItemId.WeirdWater) <= 0) return;
            _tStumble += dt;
            if (_tStumble < Tuning.weird_water_stumble_interval) return;
            _tStumble = 0f;
            // Weird Water applies the slow to the carrier itself, not to enemies.
            _body.AddTimedBuff(Buffs.Slow60, Tuning.weird_water_stumble_slow);
        }
    }
}
