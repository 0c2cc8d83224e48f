/*
 * Applies item effects from the items a ZoneController owns. Each hook walks ctrl.Items and,
 * within each item, its Spec.Fx effect list, scales values by the stack count, and skips effects
 * whose Condition is off. The hooks cover stat recalculation, incoming and dealt damage, kills,
 * healing, per-frame ticks, stage start, jumping and landing. Per-effect state lives in the
 * controller's Cooldowns, Timers, Stacks and StackTimers arrays, shared by slot index Index ×
 * Slots + effect index. Tick counts cooldowns down and advances timers, while the event hooks set
 * them. Kill stacks written by OnKill and cleared by Tick are read back by Stats after
 * MarkAllStatsDirty.
 */
using System;
using BepInEx.Configuration;
using RoR2;
using UnityEngine;
using R2API;

namespace ZoneArtifacts {
    internal static class Engine {
        /// <summary>
        /// Each item reserves Slots entries in Cooldowns, Timers, Stacks and StackTimers, addressed as
        /// item Index * Slots + effect index, so an item holds at most Slots effects.
        /// </summary>
        internal const int Slots = 6;
        internal const float CalmSeconds = 5f;
        internal const float HurtSeconds = 3f;

        // Which kinds are applied in the stat hook
        internal static bool IsStat(EffectKind k) {
            // KillBuff counts as a stat kind because Stats turns its stacks into a stat bonus,
            // even though OnKill and Tick manage the stacks.
            switch (k) {
                case EffectKind.Armor: case EffectKind.Hp: case EffectKind.Regen: case EffectKind.Move: case EffectKind.Atk:
                case EffectKind.Dmg: case EffectKind.Crit: case EffectKind.Jump: case EffectKind.Luck: case EffectKind.Jumps:
                case EffectKind.RadStat: case EffectKind.KillBuff: return true;
            }
            return false;
        }

        /// <summary>
        /// Stat codes: 0 attack speed, 1 move speed, 2 armor, 3 damage, 4 regen scaled by lvl, 5
        /// crit. Crit is given as a fraction, so 0.05 becomes 5. Negative attack or move speed goes
        /// into the reduction fields as a positive amount; any other code adds nothing.
        /// </summary>
        static void AddStat(R2API.RecalculateStatsAPI.StatHookEventArgs a, int stat, float v, float lvl) {
            switch (stat) {
                case 0: if (v >= 0) a.attackSpeedMultAdd += v; else a.attackSpeedReductionMultAdd += -v; break;
                case 1: if (v >= 0) a.moveSpeedMultAdd += v; else a.moveSpeedReductionMultAdd += -v; break;
                case 2: a.armorAdd += v; break;
                case 3: a.damageMultAdd += v; break;
                case 4: a.baseRegenAdd += v * lvl; break;
                case 5: a.critAdd += v * 100f; break;
            }
        }

        /// <summary>
        /// hpMinus collects negative max-HP effects as a positive total so the caller can apply
        /// them outside the stat args.
        /// </summary>
        internal static void Stats(CharacterBody body, ZoneController ctrl, R2API.RecalculateStatsAPI.StatHookEventArgs a, float lvl, ref float hpMinus) {
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx;
                int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j]; var k = e.Kind;
                    // Only stat kinds whose Condition is on are applied here. The other kinds
                    // are handled by the damage, hit, kill and tick methods.
                    if (!IsStat(k) || !ctrl.On(e.Condition)) continue;
                    // A value of 0.1 with 3 stacks gives 0.3.
                    float v = e.A * n; // flat per stack
                    switch (k) {
                        case EffectKind.Armor: a.armorAdd += v; break;
                        // An A of -0.1 with 2 stacks adds 0.2 to hpMinus instead of lowering
                        // healthMultAdd.
                        case EffectKind.Hp: if (v >= 0) a.healthMultAdd += v; else hpMinus += -v; break; // curse: negative max HP
                        case EffectKind.Regen: a.baseRegenAdd += v * lvl; break;
                        case EffectKind.Move: AddStat(a, 1, v, lvl); break;
                        case EffectKind.Atk: AddStat(a, 0, v, lvl); break;
                        case EffectKind.Dmg: a.damageMultAdd += v; break;
                        case EffectKind.Crit: a.critAdd += v * 100f; break;
                        case EffectKind.Jump: a.jumpPowerMultAdd += v; break;
                        case EffectKind.Luck: a.luckAdd += v; break;
                        // Rounded to whole jumps, so 0.4 × 1 stack adds none and 1 × 2 stacks adds
                        // 2.
                        case EffectKind.Jumps: a.jumpCountAdd += Mathf.RoundToInt(v); break;
                        // D picks the stat code. Each stack gives A × ctrl.Net capped at B, then
                        // multiplied by stacks; A 0.01, Net 30 and B 0.2 give min(0.2, 0.3) = 0.2,
                        // and 2 stacks make 0.4.
                        case EffectKind.RadStat: AddStat(a, (int)e.D, n * Mathf.Min(e.B, e.A * ctrl.Net), lvl); break;
                        // Current kill stacks for this effect's slot, times A and item count, go
                        // to stat code D.
                        case EffectKind.KillBuff: { int idx = owned[i].Index * Slots + j; AddStat(a, (int)e.D, e.A * ctrl.Stacks[idx] * n, lvl); break; }
                    }
                }
            }
        }

        // Incoming damage: dodge, damage reduction, resistances, cheat death. Returns false to
        // cancel the damage.
        internal static bool BeforeDamage(HealthComponent self, CharacterBody body, ZoneController ctrl, RoR2.DamageInfo di, ref float mult) {
            // Any hit inside the window set by cheat death is cancelled before any effect is
            // looked at.
            if (Time.time < ctrl.InvulnUntil) return false; // in the grace window left by cheat death

            bool dot = di.dotIndex != DotController.DotIndex.None;
            // Only non-DoT hits can be environmental, and environmental hits can neither be dodged
            // nor trigger cheat death.
            bool env = !dot && !di.attacker; // falling, crush, stage hazards: no one to dodge
            DotKind kind = dot ? ArtifactEffects.Classify(di.dotIndex) : DotKind.Other;
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j]; var k = e.Kind;
                    switch (k) {
                        // Flat reduction.
                        case EffectKind.Dr:
                            // Reductions multiply through mult, so two reductions of 0.2 leave 0.8
                            // × 0.8 = 0.64 rather than 0.6.
                            if (ctrl.On(e.Condition)) mult *= 1f - ArtifactEffects.Red(n, e.A);
                            break;
                        // Resistance: D 0 fire, 1 bleed, 2 chem item debuffs, 3 environment.
                        case EffectKind.Res: {
                            int t = (int)e.D;
                            // && binds tighter than ||, so each pair checks one resistance code
                            // against its damage kind.
                            bool hit = t == 0 && kind == DotKind.Burn || t == 1 && kind == DotKind.Bleed || t == 2 && kind == DotKind.Chem || t == 3 && env;
                            if (hit && ctrl.On(e.Condition)) {
                                // A full-immunity resistance cancels the hit whatever the stack
                                // count.
                                if (e.A >= 0.999f) return false; // full immunity
                                mult *= 1f - ArtifactEffects.Red(n, e.A);
                            }
                            break;
                        }
                        // Per-strike reduction above a fraction of max HP.
                        case EffectKind.DrBig:
                            // Compares the raw di.damage, not the reduced amount; B 0.25 on 400
                            // max HP reduces hits of 100 or more.
                            if (ctrl.On(e.Condition) && di.damage >= self.fullHealth * e.B) mult *= 1f - ArtifactEffects.Red(n, e.A);
                            break;
                        // Chance to dodge the whole hit, CD between uses.
                        case EffectKind.Dodge: {
                            int slot = owned[i].Index * Slots + j;
                            // Needs a non-DoT hit with an attacker and a ready cooldown; the
                            // chance is Red(n, A). A successful dodge returns at once, so effects
                            // later in the loop and cheat death are not evaluated.
                            if (!dot && di.attacker && ctrl.Cooldowns[slot] <= 0 && ctrl.On(e.Condition) && ArtifactEffects.Roll(ArtifactEffects.Red(n, e.A), body)) {
                                ctrl.Cooldowns[slot] = e.B;
                                return false;
                            }
                            break;
                        }
                    }
                }
            }

            // Cheat death: only when this hit would be lethal.
            float dmg = di.damage * mult;
            // Counts shield and barrier with health, and ignores environmental hits.
            if (dmg > 0 && (di.attacker || dot) && dmg >= self.health + self.shield + self.barrier) {
                for (int i = 0; i < owned.Length; i++) {
                    var fx = owned[i].Spec.Fx;
                    for (int j = 0; j < fx.Length; j++) {
                        var e = fx[j];
                        if (e.Kind != EffectKind.CheatDeath) continue;
                        int slot = owned[i].Index * Slots + j;
                        if (ctrl.Cooldowns[slot] > 0 || !ctrl.On(e.Condition)) continue;
                        // An A of 120 with 3 copies gives a 40 second cooldown.
                        ctrl.Cooldowns[slot] = e.A / owned[i].Count; // extra copies shorten the cooldown
                        // For C seconds the InvulnUntil check at the top cancels every hit, and
                        // the Immune buff lasts as long.
                        ctrl.InvulnUntil = Time.time + e.C;
                        body.AddTimedBuff(RoR2.RoR2Content.Buffs.Immune, e.C);
                        ArtifactEffects.SelfHeal(self, self.fullHealth * e.B);
                        // Only the first ready cheat death fires; the rest keep their cooldowns.
                        return false;
                    }
                }
            }
            // The caller receives the adjusted mult through the ref parameter.
            return true;
        }

        // After concrete damage: retaliation and the emergency barrier.
        internal static void AfterDamage(HealthComponent self, CharacterBody body, ZoneController ctrl, RoR2.DamageInfo di, CharacterBody attacker) {
            // DoT ticks never trigger retaliation or the barrier.
            if (di.dotIndex != DotController.DotIndex.None) return;
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    int slot = owned[i].Index * Slots + j;
                    switch (e.Kind) {
                        case EffectKind.RetZap:
                            // The chance is A per stack without a proc coefficient, and D is the
                            // cooldown set only after a successful zap.
                            if (attacker && self.alive && ctrl.Cooldowns[slot] <= 0 && ctrl.On(e.Condition) && ArtifactEffects.Roll(e.A * n, body)) {
                                ArtifactEffects.Zap(body, attacker, e.B, (int)e.C, 20f);
                                ctrl.Cooldowns[slot] = e.D;
                            }
                            break;
                        case EffectKind.RetDebuff:
                            // Same rule as the zap, with C and B passed to Debuff.
                            if (attacker && self.alive && ctrl.Cooldowns[slot] <= 0 && ctrl.On(e.Condition) && ArtifactEffects.Roll(e.A * n, body)) {
                                ArtifactEffects.Debuff(body, attacker, (int)e.C, e.B);
                                ctrl.Cooldowns[slot] = e.D;
                            }
                            break;
                        case EffectKind.HurtBarrier:
                            // No roll and no attacker needed; any non-DoT hit while alive grants
                            // barrier A × stacks of max HP, then waits B seconds.
                            if (self.alive && ctrl.Cooldowns[slot] <= 0 && ctrl.On(e.Condition)) {
                                self.AddBarrier(self.fullHealth * e.A * n);
                                ctrl.Cooldowns[slot] = e.B;
                            }
                            break;
                    }
                }
            }
        }

        // On-hit procs.
        internal static void OnHit(ZoneController ctrl, CharacterBody atk, CharacterBody vic, float damageDealt, float proc) {
            // On-hit procs have no cooldowns, and every roll is scaled by proc, so low-coefficient
            // hits trigger them less often.
            var hc = atk.healthComponent;
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    switch (e.Kind) {
                        case EffectKind.HitZap:
                            if (ctrl.On(e.Condition) && ArtifactEffects.Roll(e.A * n * proc, atk)) ArtifactEffects.Zap(atk, vic, e.B, (int)e.C, 18f);
                            break;
                        case EffectKind.HitDebuff:
                            if (ctrl.On(e.Condition) && ArtifactEffects.Roll(e.A * n * proc, atk)) ArtifactEffects.Debuff(atk, vic, (int)e.C, e.B);
                            break;
                        case EffectKind.HitBlast:
                            if (ctrl.On(e.Condition) && ArtifactEffects.Roll(e.A * n * proc, atk)) ArtifactEffects.Blast(atk, vic.corePosition, e.C, atk.damage * e.B);
                            break;
                        case EffectKind.Lifesteal:
                            // Lifesteal always applies, with no roll and no proc scaling: damage
                            // dealt × A × stacks.
                            if (ctrl.On(e.Condition) && hc && hc.alive) ArtifactEffects.SelfHeal(hc, damageDealt * e.A * n);
                            break;
                        case EffectKind.HitBarrier:
                            // The chance scales with stacks, but the barrier amount, B of max HP,
                            // does not.
                            if (ctrl.On(e.Condition) && hc && hc.alive && ArtifactEffects.Roll(e.A * n * proc, atk)) hc.AddBarrier(hc.fullHealth * e.B);
                            break;
                        case EffectKind.HitGold:
                            if (ctrl.On(e.Condition) && ArtifactEffects.Roll(e.A * n * proc, atk)) ArtifactEffects.Gold(atk, e.B);
                            break;
                    }
                }
            }
        }

        internal static void OnKill(ZoneController ctrl, CharacterBody atk, CharacterBody vic) {
            var hc = atk.healthComponent;
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    // Condition is checked once for every kind before the switch.
                    if (!ctrl.On(e.Condition)) continue;
                    int slot = owned[i].Index * Slots + j;
                    switch (e.Kind) {
                        case EffectKind.KillHeal: ArtifactEffects.SelfHeal(hc, hc.fullHealth * e.A * n); break;
                        case EffectKind.KillBarrier: hc.AddBarrier(hc.fullHealth * e.A * n); break;
                        // One stack per kill up to the cap, timer refreshed, stats marked dirty.
                        case EffectKind.KillBuff: ctrl.Stacks[slot] = Mathf.Min((int)e.C, ctrl.Stacks[slot] + 1); ctrl.StackTimers[slot] = e.B; atk.MarkAllStatsDirty(); break;
                        case EffectKind.KillGold: ArtifactEffects.Gold(atk, e.A * n); break;
                        // Skipped while ArtifactEffects.InBlast is set, and requires the victim to
                        // still exist.
                        case EffectKind.KillBlast: if (!ArtifactEffects.InBlast && vic && ArtifactEffects.Roll(e.A * n, atk)) ArtifactEffects.Blast(atk, vic.corePosition, e.C, atk.damage * e.B); break;
                    }
                }
            }
        }

        // Healing multiplier: reduced healing (curses) and healing amplification from items.
        internal static float HealMult(ZoneController ctrl, bool own) {
            // Positive HealAmp adds to a bonus, negative HealAmp multiplies a penalty, and the two
            // combine at the end.
            float bonus = 0f, m = 1f;
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    if (e.Kind != EffectKind.HealAmp || !ctrl.On(e.Condition)) continue;
                    // The bonus applies only when own is false, while penalties apply in both
                    // cases; a 0.2 bonus with a 0.7 penalty factor gives 1.2 × 0.7 = 0.84.
                    if (e.A >= 0) { if (!own) bonus += e.A * n; }
                    else m *= 1f - ArtifactEffects.Red(n, -e.A);
                }
            }
            return (1f + bonus) * m;
        }

        // Healing beyond HP becomes barrier, up to the amount of waste: you never get more
        // than what you overhealed.
        internal static void Overheal(HealthComponent self, ZoneController ctrl, float wasted) {
            // Amounts of 0.01 or less are ignored.
            if (wasted <= 0.01f) return;
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    // Each matching effect adds wasted × min(1, A × stacks); an A of 0.25 with 2
                    // stacks and 40 wasted gives 20 barrier.
                    if (e.Kind == EffectKind.Overheal && ctrl.On(e.Condition))
                        self.AddBarrier(wasted * Mathf.Min(1f, e.A * n));
                }
            }
        }

        internal static void Tick(ZoneController ctrl, CharacterBody body, HealthComponent hc, float dt) {
            var owned = ctrl.Items;
            bool stackDirty = false;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    int slot = owned[i].Index * Slots + j;
                    // Cooldowns count down every tick even while the effect's Condition is off,
                    // and can end slightly below zero.
                    if (ctrl.Cooldowns[slot] > 0) ctrl.Cooldowns[slot] -= dt;
                    if (e.Kind == EffectKind.KillBuff) {
                        // Stack timer decay.
                        if (ctrl.Stacks[slot] > 0) {
                            ctrl.StackTimers[slot] -= dt;
                            // All stacks drop together when the timer runs out, rather than one at
                            // a time.
                            if (ctrl.StackTimers[slot] <= 0) { ctrl.Stacks[slot] = 0; stackDirty = true; }
                        }
                        // KillBuff has no tick action beyond decay, so the Condition check below
                        // never pauses its decay.
                        continue;
                    }
                    // For the remaining kinds, interval timers advance only while the Condition is
                    // on.
                    if (!ctrl.On(e.Condition)) continue;
                    switch (e.Kind) {
                        case EffectKind.PulseHeal:
                            // A is the interval in seconds; each pulse heals B × stacks of max HP.
                            if (Elapsed(ctrl, slot, e.A, dt)) ArtifactEffects.SelfHeal(hc, hc.fullHealth * e.B * n);
                            break;
                        case EffectKind.PulseBarrier:
                            if (Elapsed(ctrl, slot, e.A, dt)) hc.AddBarrier(hc.fullHealth * e.B * n);
                            break;
                        case EffectKind.PulseBlast:
                            if (Elapsed(ctrl, slot, e.A, dt)) ArtifactEffects.Blast(body, body.corePosition, e.C, body.damage * e.B * n);
                            break;
                        case EffectKind.PulseDebuff:
                            if (Elapsed(ctrl, slot, e.A, dt)) {
                                var p = body.corePosition; float r = e.B;
                                foreach (var t in ArtifactEffects.Enemies(body))
                                    if ((t.corePosition - p).sqrMagnitude <= r * r) ArtifactEffects.Debuff(body, t, (int)e.D, e.C);
                            }
                            break;
                        // Pulls enemies within range B towards the body (C >= 0) or pushes them away (C < 0).
                        case EffectKind.PulsePull:
                            if (Elapsed(ctrl, slot, e.A, dt)) {
                                var p = body.corePosition; float r = Mathf.Abs(e.C);
                                foreach (var t in ArtifactEffects.Enemies(body)) {
                                    var d = p - t.corePosition; float dist = d.magnitude;
                                    // Enemies beyond B are ignored, as are enemies closer than
                                    // 1.5, which keeps the division below away from a near-zero
                                    // distance.
                                    if (dist > e.B || dist < 1.5f) continue;
                                    Vector3 dir = d / dist;
                                    // The strength is |C| and the sign of C picks the direction.
                                    ArtifactEffects.Pull(t, e.C >= 0 ? dir : -dir, r);
                                }
                            }
                            break;
                        case EffectKind.PulseZap:
                            if (Elapsed(ctrl, slot, e.A, dt)) {
                                var t = ArtifactEffects.Nearest(body, e.D);
                                if (t) ArtifactEffects.Zap(body, t, e.B * n, (int)e.C, 20f);
                                else ctrl.Timers[slot] = e.A; // retry next frame while there is no one around
                            }
                            break;
                        case EffectKind.Low:
                            // Low-health effects use their own cooldown rather than the Timers
                            // interval. The heal and barrier parts apply only when positive.
                            if (ctrl.Cooldowns[slot] <= 0 && hc.combinedHealthFraction <= e.A) {
                                if (e.C > 0) hc.AddBarrier(hc.fullHealth * e.C * n);
                                if (e.D > 0) ArtifactEffects.SelfHeal(hc, hc.fullHealth * e.D * n);
                                ctrl.Cooldowns[slot] = e.B;
                            }
                            break;
                        case EffectKind.LowBlast:
                            // Blasts at the body's position once combined health falls to A, then
                            // waits D.
                            if (ctrl.Cooldowns[slot] <= 0 && hc.combinedHealthFraction <= e.A) {
                                ArtifactEffects.Blast(body, body.corePosition, e.C, body.damage * e.B * n);
                                ctrl.Cooldowns[slot] = e.D;
                            }
                            break;
                        case EffectKind.LowCloak:
                            // Cloaks for B seconds at low health, with C as the cooldown.
                            if (ctrl.Cooldowns[slot] <= 0 && hc.combinedHealthFraction <= e.A) {
                                Cloak(body, e.B);
                                ctrl.Cooldowns[slot] = e.C;
                            }
                            break;
                        case EffectKind.RadPurge:
                            if (Elapsed(ctrl, slot, e.A, dt))
                                ctrl.Dose = Mathf.Max(0f, ctrl.Dose - e.B * n);
                            break;
                    }
                }
            }
            // Stats are marked dirty once per tick, however many stacks expired.
            if (stackDirty) body.MarkAllStatsDirty();
        }

        /// <summary>
        /// Adds dt and fires when the total reaches the interval, resetting to zero and dropping
        /// any overshoot. With interval 2 and dt 0.5 it fires on every fourth call.
        /// </summary>
        static bool Elapsed(ZoneController ctrl, int slot, float interval, float dt) {
            ctrl.Timers[slot] += dt;
            if (ctrl.Timers[slot] < interval) return false;
            ctrl.Timers[slot] = 0f;
            return true;
        }

        static void Cloak(CharacterBody body, float seconds) {
            // Non-positive durations add no buffs.
            if (seconds <= 0) return;
            body.AddTimedBuff(RoR2.RoR2Content.Buffs.Cloak, seconds);
            body.AddTimedBuff(RoR2.RoR2Content.Buffs.CloakSpeed, seconds);
        }

        /// <summary>
        /// Stage effects ignore both Condition and cooldowns; StageCloak lasts A × stacks seconds.
        /// </summary>
        internal static void OnStage(ZoneController ctrl, CharacterBody body, HealthComponent hc) {
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx; int n = owned[i].Count;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    if (e.Kind == EffectKind.StageBarrier) hc.AddBarrier(hc.fullHealth * e.A * n);
                    else if (e.Kind == EffectKind.StageCloak) Cloak(body, e.A * n);
                }
            }
        }

        internal static void OnJump(ZoneController ctrl, HealthComponent hc) {
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    // Each ready JumpBarrier grants A × stacks of max HP as barrier, then waits B
                    // seconds.
                    if (e.Kind != EffectKind.JumpBarrier || !ctrl.On(e.Condition)) continue;
                    int slot = owned[i].Index * Slots + j;
                    if (ctrl.Cooldowns[slot] > 0) continue;
                    hc.AddBarrier(hc.fullHealth * e.A * owned[i].Count);
                    ctrl.Cooldowns[slot] = e.B;
                }
            }
        }

        internal static void OnLand(ZoneController ctrl, CharacterBody body) {
            var owned = ctrl.Items;
            for (int i = 0; i < owned.Length; i++) {
                var fx = owned[i].Spec.Fx;
                for (int j = 0; j < fx.Length; j++) {
                    var e = fx[j];
                    if (e.Kind != EffectKind.LandBlast || !ctrl.On(e.Condition)) continue;
                    int slot = owned[i].Index * Slots + j;
                    if (ctrl.Cooldowns[slot] > 0) continue;
                    // Blasts at the feet with damage body.damage × A × stacks; C is the cooldown.
                    ArtifactEffects.Blast(body, body.footPosition, e.B, body.damage * e.A * owned[i].Count);
                    ctrl.Cooldowns[slot] = e.C;
                }
            }
        }
    }
}
