/*
 * Routes stat recalculation, incoming damage, healing, outgoing hits, kills and inventory changes
 * through per-item stack counts. Fixed per-stack effects come from Tuning, and the rest is handed
 * to Engine through a ZoneController attached to the body. Only stat recalculation and inventory
 * changes create that controller, through EnsureController. The damage, heal, hit and kill
 * handlers only look it up and skip Engine calls when it is absent. Install must run before any of
 * this takes effect.
 */
using BepInEx;
using BepInEx.Configuration;
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;

namespace ZoneArtifacts
{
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

		/// <summary>
		/// Every item adds its per-stack value times its stack count. Regen is also multiplied by
		/// levelScale, which grows 0.2 per level above 1, so at level 6 it is 1 + 0.2 × 5 = 2 and
		/// listed regen doubles.
		/// </summary>
		private static void OnStats(CharacterBody body, RecalculateStatsAPI.StatHookEventArgs args)
		{
			if (!body || !body.inventory) return;
			// A body with none of the items gets null and receives no bonuses. A body that gains
			// its first item gets a controller on its next stat pass.
			ZoneController controller = EnsureController(body);
			if (!controller) return;
			// Refresh runs before any controller state is read, so IsCalm and Engine.Stats see
			// values updated for this pass.
			controller.Refresh();
			float levelScale = 1f + 0.2f * Mathf.Max(0f, body.level - 1f);
			// Collects fractional max-health losses from every source, including Engine.Stats
			// through its ref parameter. The total is applied once at the end.
			float healthPenalty = 0f;
			int count;
			if ((count = ArtifactEffects.CountStacks(body, ZId.Battery)) > 0)
			{
				args.moveSpeedMultAdd += Tuning.battery_move * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Crystal)) > 0)
			{
				args.armorAdd += Tuning.crystal_armor * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Cavity)) > 0)
			{
				args.healthMultAdd += Tuning.cavity_hp * count;
				args.baseRegenAdd += Tuning.cavity_regen * count * levelScale;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Frost)) > 0)
			{
				args.armorAdd += Tuning.frost_armor * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Static)) > 0)
			{
				args.armorAdd += Tuning.static_armor * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Heart)) > 0)
			{
				args.baseRegenAdd += Tuning.heart_regen * count * levelScale;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Sun)) > 0)
			{
				args.healthMultAdd += Tuning.sun_hp * count;
				args.baseRegenAdd += Tuning.sun_regen * count * levelScale;
				if (controller.IsCalm)
				{
					args.baseRegenAdd += Tuning.sun_bonus_regen * count * levelScale;
				}
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Thunderberry)) > 0)
			{
				args.moveSpeedMultAdd += Tuning.thunderberry_move * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Compass)) > 0)
			{
				args.armorAdd += Tuning.compass_armor * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Hypercube)) > 0)
			{
				args.healthMultAdd += Tuning.hypercube_hp * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Bubblegum)) > 0)
			{
				args.armorAdd += Tuning.bubblegum_armor * count;
				args.moveSpeedReductionMultAdd += Tuning.bubblegum_move_pen * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Firebird)) > 0)
			{
				args.baseRegenAdd += Tuning.firebird_regen * count * levelScale;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.BlackHole)) > 0)
			{
				args.armorAdd += Tuning.black_hole_armor * count;
				args.attackSpeedMultAdd += Tuning.black_hole_atk * count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.EyeOfStorm)) > 0)
			{
				args.moveSpeedMultAdd += Tuning.eye_of_storm_move * count;
				args.jumpPowerMultAdd += Tuning.eye_of_storm_jump * count;
				healthPenalty += ArtifactEffects.Red(count, Tuning.eye_of_storm_hp_pen);
			}
			// A missing config entry counts as enabled, so radiation applies unless the setting
			// exists and is false.
			bool radiationOn = ZoneArtifactsPlugin.RadiationEnabled == null || ZoneArtifactsPlugin.RadiationEnabled.Value;
			int shards = 0;
			// Net is stored before Engine.Stats runs, so Engine and the Heart of Chornobyl check
			// below read this pass's value. With radiation off, Net is 0 and shards stays 0.
			controller.Net = (radiationOn ? ArtifactEffects.NetRadiation(body, out shards) : 0);
			Engine.Stats(body, controller, args, levelScale, ref healthPenalty);
			int sickness = ArtifactEffects.CountStacks(body, ZId.RadiationSickness);
			if (sickness > 0)
			{
				// Removes 1% per stack, capped at 90%. The c/(1-c) form makes 1/(1 + added) equal
				// 1 - c: 10 stacks give c = 0.1, added = 0.111, and 1/1.111 = 0.9.
				float curse = Mathf.Min(0.9f, sickness * 0.01f);
				args.baseCurseAdd += curse / (1f - curse);
			}
			if (radiationOn)
			{
				if (shards > 0 && ArtifactEffects.CountStacks(body, ZId.LiquidRock) > 0)
				{
					args.baseRegenAdd += Tuning.liquid_rock_surplus_regen * Mathf.Min(shards, Tuning.liquid_rock_surplus_cap) * levelScale;
				}
				if (ArtifactEffects.CountStacks(body, ZId.HeartOfChornobyl) > 0 && controller.Net > 0)
				{
					args.damageMultAdd += Mathf.Min(Tuning.heart_of_chornobyl_dmg_cap, Tuning.heart_of_chornobyl_dmg_per_rad * controller.Net);
				}
			}
			if (healthPenalty > 0f)
			{
				// Capping at 0.9 keeps the combined penalties from removing more than 0.9 from the
				// health multiplier.
				args.healthMultAdd -= Mathf.Min(healthPenalty, 0.9f);
			}
		}

		/// <summary>
		/// Builds one multiplier for the hit. DoT immunities set it to 0 and resistances multiply
		/// it down. The big-hit reduction and Engine.BeforeDamage may then lower or zero it. At
		/// zero the hit reaches the original marked rejected. Otherwise damage is scaled, and
		/// AfterDamage runs after the original has applied it.
		/// </summary>
		private static void OnTakeDamage(On.RoR2.HealthComponent.orig_TakeDamage orig, HealthComponent self, DamageInfo di)
		{
			CharacterBody body = ((self != null) ? self.body : null);
			// Missing inventories and already rejected hits go straight to the original, with no
			// item logic and no AfterDamage.
			if (!body || di == null || di.rejected || !body.inventory)
			{
				orig(self, di);
				return;
			}
			// The controller is only looked up here, not created. A body without one still gets
			// item resistances but no Engine handling.
			ZoneController controller = body.GetComponent<ZoneController>();
			float mult = 1f;
			if (di.dotIndex != DotController.DotIndex.None)
			{
				switch (ArtifactEffects.Classify(di.dotIndex))
				{
				case DotKind.Burn:
					// Hypercube or Eye of the Storm blocks burn entirely. Crystal reduces it only
					// when neither is held.
					if (ArtifactEffects.CountStacks(body, ZId.Hypercube) > 0 || ArtifactEffects.CountStacks(body, ZId.EyeOfStorm) > 0)
					{
						mult = 0f;
					}
					else
					{
						mult *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZId.Crystal), Tuning.crystal_burn_res);
					}
					break;
				case DotKind.Bleed:
					if (ArtifactEffects.CountStacks(body, ZId.Hypercube) > 0)
					{
						mult = 0f;
					}
					else
					{
						// Cavity and Bubblegum factors multiply, so two factors of 0.5 leave a
						// quarter of the damage.
						mult *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZId.Cavity), Tuning.cavity_bleed_res);
						mult *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZId.Bubblegum), Tuning.bubblegum_bleed_res);
					}
					break;
				case DotKind.Chem:
					if (ArtifactEffects.CountStacks(body, ZId.LiquidRock) > 0 || ArtifactEffects.CountStacks(body, ZId.EyeOfStorm) > 0)
					{
						mult = 0f;
					}
					break;
				}
			}
			if (mult > 0f)
			{
				int compassCount = ArtifactEffects.CountStacks(body, ZId.Compass);
				// Only hits reaching compass_big_hit times full health qualify. With a fraction of
				// 0.2 and 500 full health, hits of 100 or more are reduced.
				if (compassCount > 0 && di.damage >= self.fullHealth * Tuning.compass_big_hit)
				{
					mult *= 1f - ArtifactEffects.Red(compassCount, Tuning.compass_big_res);
				}
			}
			// Engine may change mult through the ref, or veto the hit by returning false. It is
			// not called once mult is already zero.
			if (mult > 0f && controller && !Engine.BeforeDamage(self, body, controller, di, ref mult))
			{
				mult = 0f;
			}
			if (mult <= 0f)
			{
				di.rejected = true;
				orig(self, di);
				return;
			}
			if (mult < 1f)
			{
				// A mult above 1 from Engine is not applied, because damage is only scaled when
				// mult is below 1.
				di.damage *= mult;
			}
			orig(self, di);
			AfterDamage(self, body, di);
		}

		/// <summary>
		/// Handles only hits that landed with positive damage. Self-hits and teammates are cleared
		/// from attacker, but Engine.AfterDamage is still called, possibly with a null attacker.
		/// Retaliation runs only against a remaining hostile attacker.
		/// </summary>
		private static void AfterDamage(HealthComponent self, CharacterBody body, DamageInfo di)
		{
			if (di.rejected || di.damage <= 0f)
			{
				return;
			}
			ZoneController controller = body.GetComponent<ZoneController>();
			if (controller)
			{
				controller.MarkHit();
			}
			CharacterBody attacker = (di.attacker ? di.attacker.GetComponent<CharacterBody>() : null);
			if (attacker == body)
			{
				attacker = null;
			}
			if (attacker && attacker.teamComponent && body.teamComponent && attacker.teamComponent.teamIndex == body.teamComponent.teamIndex)
			{
				attacker = null;
			}
			if (controller)
			{
				Engine.AfterDamage(self, body, controller, di, attacker);
			}
			if (!attacker)
			{
				return;
			}
			if (ArtifactEffects.CountStacks(body, ZId.Bubblegum) > 0)
			{
				attacker.AddTimedBuff(RoR2Content.Buffs.Slow60, Tuning.bubblegum_slow);
			}
			int staticCount = ArtifactEffects.CountStacks(body, ZId.Static);
			// Requires a controller reporting StaticReady and a living body. StaticUsed is called
			// before Zap fires. The bounce count is truncated to an int.
			if (staticCount > 0 && controller && controller.StaticReady && self.alive && ArtifactEffects.Roll(Tuning.static_chance * staticCount, body))
			{
				controller.StaticUsed();
				ArtifactEffects.Zap(body, attacker, Tuning.static_dmg, (int)Tuning.static_bounces, Tuning.static_range);
			}
		}

		/// <summary>
		/// Scales the heal by item bonuses and Engine.HealMult, then calls the original. Any part
		/// of the scaled amount that did not land goes to Engine.Overheal.
		/// </summary>
		private static float OnHeal(On.RoR2.HealthComponent.orig_Heal orig, HealthComponent self, float amount, ProcChainMask procChainMask, bool nonRegen)
		{
			CharacterBody body = ((self != null) ? self.body : null);
			ZoneController zoneController = null;
			if (body && body.inventory)
			{
				zoneController = body.GetComponent<ZoneController>();
				float mult = 1f;
				// With SkipHealBonus set, the item bonuses are left out, but Engine.HealMult still
				// runs and receives the flag.
				if (!ArtifactEffects.SkipHealBonus)
				{
					mult += Tuning.frost_heal * ArtifactEffects.CountStacks(body, ZId.Frost) + Tuning.heart_heal * ArtifactEffects.CountStacks(body, ZId.Heart) + Tuning.firebird_heal * ArtifactEffects.CountStacks(body, ZId.Firebird);
				}
				if (zoneController)
				{
					mult *= Engine.HealMult(zoneController, ArtifactEffects.SkipHealBonus);
				}
				amount *= mult;
			}
			float healed = orig(self, amount, procChainMask, nonRegen);
			// Excess is measured against the scaled amount: 120 requested with 80 healed passes 40
			// to Overheal.
			if (zoneController && amount > healed)
			{
				Engine.Overheal(self, zoneController, amount - healed);
			}
			return healed;
		}

		/// <summary>
		/// Procs fire only for direct hits with a positive proc coefficient, between different
		/// bodies on different teams. Each chance is the per-stack Tuning value times stacks times
		/// the proc coefficient, so a 0.5 coefficient halves it. Engine.OnHit then receives the
		/// damage actually dealt.
		/// </summary>
		private static void OnDamageDealt(DamageReport report)
		{
			if (report == null)
			{
				return;
			}
			DamageInfo damageInfo = report.damageInfo;
			CharacterBody attackerBody = report.attackerBody;
			CharacterBody victimBody = report.victimBody;
			if (damageInfo == null || !attackerBody || !victimBody || attackerBody == victimBody || !attackerBody.inventory || damageInfo.procCoefficient <= 0f || damageInfo.dotIndex != DotController.DotIndex.None || attackerBody.teamComponent && victimBody.teamComponent && attackerBody.teamComponent.teamIndex == victimBody.teamComponent.teamIndex)
			{
				return;
			}
			float proc = damageInfo.procCoefficient;
			int count;
			if ((count = ArtifactEffects.CountStacks(attackerBody, ZId.Battery)) > 0 && ArtifactEffects.Roll(Tuning.battery_chance * count * proc, attackerBody))
			{
				ArtifactEffects.Zap(attackerBody, victimBody, Tuning.battery_dmg, (int)Tuning.battery_bounces, Tuning.battery_range);
			}
			if ((count = ArtifactEffects.CountStacks(attackerBody, ZId.Frost)) > 0 && ArtifactEffects.Roll(Tuning.frost_chance * count * proc, attackerBody))
			{
				victimBody.AddTimedBuff(RoR2Content.Buffs.Slow60, Tuning.frost_slow);
			}
			if ((count = ArtifactEffects.CountStacks(attackerBody, ZId.Firebird)) > 0 && ArtifactEffects.Roll(Tuning.firebird_ignite * count * proc, attackerBody))
			{
				ArtifactEffects.Ignite(attackerBody, victimBody, Tuning.firebird_burn_dur);
			}
			ZoneController controller = attackerBody.GetComponent<ZoneController>();
			if (controller)
			{
				Engine.OnHit(controller, attackerBody, victimBody, report.damageDealt, proc);
			}
		}

		/// <summary>
		/// Runs only on the server, and only while the killer is alive. Firebird heals the killer
		/// when the victim was burning, and Engine.OnKill receives the kill.
		/// </summary>
		private static void OnDeath(DamageReport report)
		{
			if (report == null || !NetworkServer.active)
			{
				return;
			}
			CharacterBody attackerBody = report.attackerBody;
			CharacterBody victimBody = report.victimBody;
			if (!attackerBody || attackerBody == victimBody || !attackerBody.inventory)
			{
				return;
			}
			HealthComponent healthComponent = attackerBody.healthComponent;
			if (healthComponent && healthComponent.alive)
			{
				if (ArtifactEffects.CountStacks(attackerBody, ZId.Firebird) > 0 && victimBody && victimBody.HasBuff(RoR2Content.Buffs.OnFire))
				{
					ArtifactEffects.SelfHeal(healthComponent, healthComponent.fullHealth * Tuning.firebird_burn_heal);
				}
				ZoneController controller = attackerBody.GetComponent<ZoneController>();
				if (controller)
				{
					Engine.OnKill(controller, attackerBody, victimBody);
				}
			}
		}

		private static void OnInventoryChanged(CharacterBody body)
		{
			ZoneController zoneController = EnsureController(body);
			if (zoneController)
			{
				zoneController.Refresh();
			}
		}

		/// <summary>
		/// Returns the existing controller, or adds one only when the body holds at least one item
		/// from ArtifactEffects.Defs, skipping null entries. Returns null otherwise, so callers
		/// must check.
		/// </summary>
		private static ZoneController EnsureController(CharacterBody body)
		{
			if (!body || !body.inventory)
			{
				return null;
			}
			ZoneController zoneController = body.GetComponent<ZoneController>();
			if (zoneController)
			{
				return zoneController;
			}
			for (int i = 0; i < ArtifactEffects.Defs.Length; i++)
			{
				ItemDef def = ArtifactEffects.Defs[i];
				if (def && body.inventory.GetItemCount(def) > 0)
				{
					return body.gameObject.AddComponent<ZoneController>();
				}
			}
			return null;
		}
	}
	/// <summary>
	/// Holds one effect entry: a kind, an integer condition and four float values, stored by the
	/// constructor exactly as passed.
	/// </summary>
	internal struct Eff
	{
		public EffectKind Kind;

		public int Condition;

		public float A;

		public float B;

		public float C;

		public float D;

		public Eff(EffectKind kind, int condition, float a, float b, float c, float d)
		{
			Kind = kind;
			Condition = condition;
			A = a;
			B = b;
			C = c;
			D = d;
		}
	}
	/// <summary>
	/// Describes one item: its id, token key, icon and model files, tier, Rad value, Eff entries,
	/// color, tags, and English and Russian name, pickup, description and lore.
	/// </summary>
	internal sealed class ItemSpec
	{
		public ZId Id;

		public string Key;

		public string IconFile;

		public string ModelFile;

		public ItemTier Tier;

		public int Rad;

		public Eff[] Fx;

		public string ColorHex;

		public string[] Tags;

		public string NameEn;

		public string PickupEn;

		public string DescEn;

		public string LoreEn;

		public string NameRu;

		public string PickupRu;

		public string DescRu;

		public string LoreRu;
	}
}
