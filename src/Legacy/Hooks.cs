/*
 * Applies each item's effect with its numbers written inline: stat bonuses on every recalculation,
 * DoT immunities and resistances on incoming damage, heal multipliers, on-hit procs and kill
 * effects. Radiation reads the plugin's enable and strength config entries and changes attack
 * speed, cooldowns, regen and damage. The only state shared between handlers is the ZoneController
 * component. EnsureController attaches it, and the Sun calm bonus and Static retaliation read it.
 */
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

namespace ZoneArtifacts.Legacy
{
    /// <summary>
    /// Global combat hooks. Stat math goes through R2API (RecalculateStatsAPI) so stacking and other
    /// mods' changes compose cleanly; per-proc logic hooks the engine directly.
    /// </summary>
    internal static class Hooks
    {
        internal static void Install()
        {
            RecalculateStatsAPI.GetStatCoefficients += OnStats;
            On.RoR2.HealthComponent.TakeDamage += OnTakeDamage;
            On.RoR2.HealthComponent.Heal += OnHeal;
            GlobalEventManager.onServerDamageDealt += OnDamageDealt;
            GlobalEventManager.onCharacterDeathGlobal += OnDeath;
            CharacterBody.onBodyInventoryChangedGlobal += OnInventoryChanged;
        }

        // ------------------------------------------------------------------
        // Stats
        // ------------------------------------------------------------------

        private static void OnStats(CharacterBody body, RecalculateStatsAPI.StatHookEventArgs a)
        {
            if (!body || !body.inventory) return;
            // Runs on every stat pass so a body gains a controller once it holds any item. In this
            // method, only the Sun branch reads the controller.
            EnsureController(body);

            float perLevel = 1f + 0.2f * Mathf.Max(0f, body.level - 1f); // extra regen from level

            int n;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Battery)) > 0) a.moveSpeedMultAdd += 0.08f * n;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Crystal)) > 0) a.armorAdd += 6f * n;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Cavity)) > 0)
            {
                a.healthMultAdd += 0.08f * n;
                a.baseRegenAdd += 0.5f * n * perLevel;
            }
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Frost)) > 0) a.armorAdd += 5f * n;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Static)) > 0) a.armorAdd += 10f * n;
            // At level 11, perLevel is 1 + 0.2 × 10 = 3, so one Heart gives 0.8 × 3 = 2.4 regen.
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Heart)) > 0) a.baseRegenAdd += 0.8f * n * perLevel;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Sun)) > 0)
            {
                a.healthMultAdd += 0.10f * n;
                a.baseRegenAdd += 1.0f * n * perLevel;
                var st = body.GetComponent<ZoneController>();
                // The calm bonus adds on top of the base Sun regen: one Sun at level 11 gives 3
                // regen, plus 6 more while calm.
                if (st && st.IsCalm) a.baseRegenAdd += 2.0f * n * perLevel;
            }
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Thunderberry)) > 0) a.moveSpeedMultAdd += 0.25f * n;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Compass)) > 0) a.armorAdd += 30f * n;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Hypercube)) > 0) a.healthMultAdd += 0.15f * n;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Bubblegum)) > 0)
            {
                a.armorAdd += 45f * n;
                a.moveSpeedReductionMultAdd += 0.12f * n;
            }
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.Firebird)) > 0) a.baseRegenAdd += 1.4f * n * perLevel;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.BlackHole)) > 0)
            {
                a.armorAdd += 25f * n;
                a.attackSpeedMultAdd += 0.10f * n;
            }
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.WeirdWater)) > 0)
            {
                a.healthMultAdd += 0.15f * n;
                a.attackSpeedReductionMultAdd += 0.12f * n;
            }
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.WeirdNut)) > 0) a.armorAdd += 12f * n;
            // Collects max-health losses, which are subtracted once at the end with a cap of 0.9.
            float redMult = 0f;
            if ((n = ArtifactEffects.CountStacks(body, ZoneItemId.EyeOfStorm)) > 0)
            {
                a.moveSpeedMultAdd += 0.20f * n;
                a.jumpPowerMultAdd += 0.10f * n;
                redMult += ArtifactEffects.Red(n, 0.15f);
            }

            if (ZoneArtifactsPlugin.RadiationEnabled == null || ZoneArtifactsPlugin.RadiationEnabled.Value)
            {
                // --- Radiation ---
                int hCount;
                int rad = ArtifactEffects.NetRadiation(body, out hCount);
                if (rad > 0)
                {
                    // A missing strength entry counts as 1.
                    float strength = ZoneArtifactsPlugin.RadiationStrength != null
                        ? ZoneArtifactsPlugin.RadiationStrength.Value : 1f;
                    // Each penalty grows 0.03 per net radiation point and stops at 0.60 before
                    // strength is applied. Rad 10 gives 0.30, and rad 20 or more gives 0.60.
                    a.attackSpeedReductionMultAdd += strength * Mathf.Min(0.60f, 0.03f * rad);
                    a.cooldownMultAdd += strength * Mathf.Min(0.60f, 0.03f * rad);
                }
                if (hCount > 0 && ArtifactEffects.CountStacks(body, ZoneItemId.LiquidRock) > 0)
                {
                    // At most 6 of hCount count toward regen: hCount 3 at level 1 gives 0.4 × 3 =
                    // 1.2.
                    a.baseRegenAdd += 0.4f * Mathf.Min(hCount, 6) * perLevel;
                }
                if (ArtifactEffects.CountStacks(body, ZoneItemId.HeartOfChornobyl) > 0 && rad > 0)
                {
                    // The bonus is 3% per radiation point, reaching its 1.5 cap at rad 50.
                    a.damageMultAdd += Mathf.Min(1.5f, 0.03f * rad);
                }
            }

            if (redMult > 0f) a.healthMultAdd -= Mathf.Min(redMult, 0.9f);
        }

        // ------------------------------------------------------------------
        // Damage taken
        // ------------------------------------------------------------------

        private static void OnTakeDamage(On.RoR2.HealthComponent.orig_TakeDamage orig, HealthComponent self, DamageInfo di)
        {
            var body = self ? self.body : null;
            if (!body || di == null || di.rejected || !body.inventory)
            {
                orig(self, di);
                return;
            }

            // Every reduction multiplies into scale. A value of 0 rejects the hit entirely.
            float scale = 1f;
            if (di.dotIndex != DotController.DotIndex.None)
            {
                switch (ArtifactEffects.Classify(di.dotIndex))
                {
                    case DotKind.Burn:
                        if (ArtifactEffects.CountStacks(body, ZoneItemId.Hypercube) > 0 || ArtifactEffects.CountStacks(body, ZoneItemId.EyeOfStorm) > 0) scale = 0f;
                        else scale *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZoneItemId.Crystal), 0.25f);
                        break;
                    case DotKind.Bleed:
                        // Hypercube or WeirdNut makes bleed fully immune. Otherwise Cavity and
                        // Bubblegum factors compound.
                        if (ArtifactEffects.CountStacks(body, ZoneItemId.Hypercube) > 0 || ArtifactEffects.CountStacks(body, ZoneItemId.WeirdNut) > 0) scale = 0f;
                        else
                        {
                            scale *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZoneItemId.Cavity), 0.30f);
                            scale *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZoneItemId.Bubblegum), 0.45f);
                        }
                        break;
                    case DotKind.Chem:
                        if (ArtifactEffects.CountStacks(body, ZoneItemId.LiquidRock) > 0 || ArtifactEffects.CountStacks(body, ZoneItemId.EyeOfStorm) > 0) scale = 0f;
                        break;
                }
            }
            else
            {
                // direct hits without an attacker
                if (!di.attacker)
                {
                    scale *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZoneItemId.WeirdBolt), 0.7f);
                }
            }

            if (scale > 0f)
            {
                int rc = ArtifactEffects.CountStacks(body, ZoneItemId.Compass);
                // The threshold is 20% of full health: with 500 full health, hits of 100 or more
                // are reduced.
                if (rc > 0 && di.damage >= self.fullHealth * 0.2f)
                    scale *= 1f - ArtifactEffects.Red(rc, 0.4f);
            }

            if (scale <= 0f)
            {
                // Rejected hits still reach the original, but AfterDamage is skipped for them.
                di.rejected = true;
                orig(self, di);
                return;
            }
            // Damage is scaled only when scale is below 1.
            if (scale < 1f) di.damage *= scale;

            orig(self, di);

            // Runs after the original, so the Static check sees whether the body survived this
            // hit.
            AfterDamage(self, body, di);
        }

        /// <summary>
        /// Only landed hits with positive damage count. The hit mark applies for any source.
        /// Retaliation returns early when there is no attacker body, the body hit itself, or a
        /// teammate dealt the hit.
        /// </summary>
        private static void AfterDamage(HealthComponent self, CharacterBody body, DamageInfo di)
        {
            if (di.rejected || di.damage <= 0f) return;

            // Signal: we got hit.
            var st = body.GetComponent<ZoneController>();
            if (st) st.MarkHit();

            // Retaliation against the attacker
            if (!di.attacker) return;
            var atk = di.attacker.GetComponent<CharacterBody>();
            if (!atk || atk == body) return;
            if (atk.teamComponent && body.teamComponent && atk.teamComponent.teamIndex == body.teamComponent.teamIndex) return;

            // Bubblegum slows the attacker for 2 seconds on every qualifying hit, with no roll.
            if (ArtifactEffects.CountStacks(body, ZoneItemId.Bubblegum) > 0)
                atk.AddTimedBuff(RoR2.RoR2Content.Buffs.Slow60, 2f);

            int s = ArtifactEffects.CountStacks(body, ZoneItemId.Static);
            // The chance is 0.25 per stack, so two stacks pass 0.5 to Roll. The controller must
            // report ready, and it is marked used before Zap fires.
            if (s > 0 && st && st.StaticReady && self.alive && ArtifactEffects.Roll(0.25f * s, body))
            {
                st.StaticUsed();
                ArtifactEffects.Zap(body, atk, 1.5f, 3, 20f);
            }
        }

        // ------------------------------------------------------------------
        // Healing
        // ------------------------------------------------------------------

        private static float OnHeal(On.RoR2.HealthComponent.orig_Heal orig, HealthComponent self, float amount, ProcChainMask procChainMask, bool nonRegen)
        {
            var body = self ? self.body : null;
            if (body && body.inventory)
            {
                // Bonuses add first, then the WeirdNut factor multiplies. One Frost and one
                // Firebird give 1 + 0.12 + 0.25 = 1.37. With SkipHealBonus set, only the WeirdNut
                // factor applies.
                float m = 1f;
                if (!ArtifactEffects.SkipHealBonus)
                {
                    m += 0.12f * ArtifactEffects.CountStacks(body, ZoneItemId.Frost);
                    m += 0.12f * ArtifactEffects.CountStacks(body, ZoneItemId.Heart);
                    m += 0.25f * ArtifactEffects.CountStacks(body, ZoneItemId.Firebird);
                }
                m *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZoneItemId.WeirdNut), 0.35f);
                amount *= m;
            }
            return orig(self, amount, procChainMask, nonRegen);
        }

        // ------------------------------------------------------------------
        // Offense procs
        // ------------------------------------------------------------------

        private static void OnDamageDealt(DamageReport report)
        {
            // Procs fire only for direct hits with a positive proc coefficient, between different
            // bodies on different teams. Chances scale with stacks and proc coefficient: two
            // Battery stacks at proc 0.5 give 0.07 × 2 × 0.5 = 0.07.
            if (report == null) return;
            var info = report.damageInfo;
            var atk = report.attackerBody;
            var victim = report.victimBody;
            if (info == null || !atk || !victim || atk == victim || !atk.inventory) return;
            if (info.procCoefficient <= 0f || info.dotIndex != DotController.DotIndex.None) return;
            if (atk.teamComponent && victim.teamComponent && atk.teamComponent.teamIndex == victim.teamComponent.teamIndex) return;

            float p = info.procCoefficient;
            int n;

            if ((n = ArtifactEffects.CountStacks(atk, ZoneItemId.Battery)) > 0 && ArtifactEffects.Roll(0.07f * n * p, atk))
                ArtifactEffects.Zap(atk, victim, 0.6f, 2, 18f);

            // Frost slows the victim for 3 seconds at 0.15 per stack, scaled by the proc
            // coefficient.
            if ((n = ArtifactEffects.CountStacks(atk, ZoneItemId.Frost)) > 0 && ArtifactEffects.Roll(0.15f * n * p, atk))
                victim.AddTimedBuff(RoR2.RoR2Content.Buffs.Slow60, 3f);

            if ((n = ArtifactEffects.CountStacks(atk, ZoneItemId.Firebird)) > 0 && ArtifactEffects.Roll(0.15f * n * p, atk))
                ArtifactEffects.Ignite(atk, victim, 4f);
        }

        private static void OnDeath(DamageReport report)
        {
            // Runs on the server only. Every effect below also requires the killer to be alive.
            if (report == null || !NetworkServer.active) return;
            var atk = report.attackerBody;
            var victim = report.victimBody;
            if (!atk || atk == victim || !atk.inventory) return;
            var hc = atk.healthComponent;
            if (!hc || !hc.alive) return;

            // WeirdPot heals 1.5% of full health per stack on every kill: 2 stacks with 400 full
            // health heal 12. An 8% roll then puts Slow60 on the killer itself.
            int n = ArtifactEffects.CountStacks(atk, ZoneItemId.WeirdPot);
            if (n > 0)
            {
                ArtifactEffects.SelfHeal(hc, hc.fullHealth * 0.015f * n);
                if (ArtifactEffects.Roll(0.08f, atk)) atk.AddTimedBuff(RoR2.RoR2Content.Buffs.Slow60, 2f);
            }
            // Firebird's 4% heal does not scale with stack count.
            if (ArtifactEffects.CountStacks(atk, ZoneItemId.Firebird) > 0 && victim && victim.HasBuff(RoR2.RoR2Content.Buffs.OnFire))
                ArtifactEffects.SelfHeal(hc, hc.fullHealth * 0.04f);
        }

        private static void OnInventoryChanged(CharacterBody body)
        {
            EnsureController(body);
        }

        /// <summary>
        /// Attaches a controller only when none exists and the body holds at least one item from
        /// ArtifactEffects.Defs. Null entries are skipped, and the loop stops at the first match.
        /// </summary>
        private static void EnsureController(CharacterBody body)
        {
            if (!body || !body.inventory) return;
            if (body.GetComponent<ZoneController>()) return;
            for (int i = 0; i < ArtifactEffects.Defs.Length; i++)
            {
                var d = ArtifactEffects.Defs[i];
                if (d && body.inventory.GetItemCount(d) > 0)
                {
                    body.gameObject.AddComponent<ZoneController>();
                    return;
                }
            }
        }
    }
}
