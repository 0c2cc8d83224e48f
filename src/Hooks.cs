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

		private static void OnStats(CharacterBody body, RecalculateStatsAPI.StatHookEventArgs args)
		{
			if (!(bool)body || !(bool)body.inventory) return;
			// Refresh runs on every stat recalculation, before any controller state is read.
			ZoneController controller = EnsureController(body);
			if (!(bool)controller) return;
			controller.Refresh();
			// Regen bonuses grow 20% per level past the first: level 1 gives 1, level 6 gives 2.
			float levelScale = 1f + 0.2f * Mathf.Max(0f, (float)body.level - 1f);
			float healthPenalty = 0f;
			int count;
			if ((count = ArtifactEffects.CountStacks(body, ZId.Battery)) > 0)
			{
				args.moveSpeedMultAdd += 0.08f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Crystal)) > 0)
			{
				args.armorAdd += 6f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Cavity)) > 0)
			{
				args.healthMultAdd += 0.08f * (float)count;
				args.baseRegenAdd += 0.5f * (float)count * levelScale;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Frost)) > 0)
			{
				args.armorAdd += 5f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Static)) > 0)
			{
				args.armorAdd += 10f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Heart)) > 0)
			{
				args.baseRegenAdd += 0.8f * (float)count * levelScale;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Sun)) > 0)
			{
				args.healthMultAdd += 0.1f * (float)count;
				args.baseRegenAdd += 1f * (float)count * levelScale;
				if (controller.IsCalm)
				{
					args.baseRegenAdd += 2f * (float)count * levelScale;
				}
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Thunderberry)) > 0)
			{
				args.moveSpeedMultAdd += 0.25f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Compass)) > 0)
			{
				args.armorAdd += 30f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Hypercube)) > 0)
			{
				args.healthMultAdd += 0.15f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Bubblegum)) > 0)
			{
				args.armorAdd += 45f * (float)count;
				args.moveSpeedReductionMultAdd += 0.12f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.Firebird)) > 0)
			{
				args.baseRegenAdd += 1.4f * (float)count * levelScale;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.BlackHole)) > 0)
			{
				args.armorAdd += 25f * (float)count;
				args.attackSpeedMultAdd += 0.1f * (float)count;
			}
			if ((count = ArtifactEffects.CountStacks(body, ZId.EyeOfStorm)) > 0)
			{
				args.moveSpeedMultAdd += 0.2f * (float)count;
				args.jumpPowerMultAdd += 0.1f * (float)count;
				healthPenalty += ArtifactEffects.Red(count, 0.15f);
			}
			// An unbound config entry counts as radiation on.
			bool radiationOn = ZoneArtifactsPlugin.RadiationEnabled == null || ZoneArtifactsPlugin.RadiationEnabled.Value;
			int shards = 0;
			// Net has to be written before Engine.Stats and the Chornobyl bonus below read it.
			// With radiation off it is forced to 0.
			controller.Net = (radiationOn ? ArtifactEffects.NetRadiation(body, out shards) : 0);
			Engine.Stats(body, controller, args, levelScale, ref healthPenalty);
			int sickness = ArtifactEffects.CountStacks(body, ZId.RadiationSickness);
			if (sickness > 0)
			{
				float curse = Mathf.Min(0.9f, (float)sickness * 0.01f);
				// The added curse is c / (1 − c) so that dividing by 1 plus it leaves exactly 1 −
				// c of the pool. For example, 20 stacks give c = 0.2, add 0.25, and 1 / 1.25 =
				// 0.8. The 0.9 cap keeps the denominator at 0.1 or more.
				args.baseCurseAdd += curse / (1f - curse);
			}
			if (radiationOn)
			{
				if (shards > 0 && ArtifactEffects.CountStacks(body, ZId.LiquidRock) > 0)
				{
					// Only the first 6 shards count.
					args.baseRegenAdd += 0.4f * Mathf.Min((float)shards, 6f) * levelScale;
				}
				if (ArtifactEffects.CountStacks(body, ZId.HeartOfChornobyl) > 0 && controller.Net > 0)
				{
					// 3% per net point, reaching the 1.5 cap at 50.
					args.damageMultAdd += Mathf.Min(1.5f, 0.03f * (float)controller.Net);
				}
			}
			if (healthPenalty > 0f)
			{
				args.healthMultAdd -= Mathf.Min(healthPenalty, 0.9f);
			}
		}

		private static void OnTakeDamage(On.RoR2.HealthComponent.orig_TakeDamage orig, HealthComponent self, DamageInfo di)
		{
			CharacterBody body = ((self != null) ? self.body : null);
			if (!body || di == null || di.rejected || !body.inventory)
			{
				orig(self, di);
				return;
			}
			ZoneController controller = body.GetComponent<ZoneController>();
			float mult = 1f;
			if (di.dotIndex != DotController.DotIndex.None)
			{
				switch (ArtifactEffects.Classify(di.dotIndex))
				{
				case DotKind.Burn:
					if (ArtifactEffects.CountStacks(body, ZId.Hypercube) > 0 || ArtifactEffects.CountStacks(body, ZId.EyeOfStorm) > 0)
					{
						mult = 0f;
					}
					else
					{
						mult *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZId.Crystal), 0.25f);
					}
					break;
				case DotKind.Bleed:
					if (ArtifactEffects.CountStacks(body, ZId.Hypercube) > 0)
					{
						mult = 0f;
					}
					else
					{
						mult *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZId.Cavity), 0.3f);
						mult *= 1f - ArtifactEffects.Red(ArtifactEffects.CountStacks(body, ZId.Bubblegum), 0.45f);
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
				// This applies only to single hits of at least 20% of full health.
				if (compassCount > 0 && di.damage >= self.fullHealth * 0.2f)
				{
					mult *= 1f - ArtifactEffects.Red(compassCount, 0.4f);
				}
			}
			// The engine can veto a hit that the items left standing.
			if (mult > 0f && (bool)controller && !Engine.BeforeDamage(self, body, controller, di, ref mult))
			{
				mult = 0f;
			}
			// A cancelled hit still goes through orig, marked rejected, and skips AfterDamage.
			if (mult <= 0f)
			{
				di.rejected = true;
				orig(self, di);
				return;
			}
			if (mult < 1f)
			{
				di.damage *= mult;
			}
			orig(self, di);
			// This runs after orig, so it sees the reduced damage and any rejection orig set.
			AfterDamage(self, body, di);
		}

		private static void AfterDamage(HealthComponent self, CharacterBody body, DamageInfo di)
		{
			if (di.rejected || di.damage <= 0f)
			{
				return;
			}
			ZoneController controller = body.GetComponent<ZoneController>();
			if ((bool)controller)
			{
				controller.MarkHit();
			}
			CharacterBody attacker = (di.attacker ? di.attacker.GetComponent<CharacterBody>() : null);
			// Self-damage and same-team hits clear the attacker. The engine still runs, but
			// retaliation is skipped.
			if (attacker == body)
			{
				attacker = null;
			}
			if ((bool)attacker && (bool)attacker.teamComponent && (bool)body.teamComponent && attacker.teamComponent.teamIndex == body.teamComponent.teamIndex)
			{
				attacker = null;
			}
			if ((bool)controller)
			{
				Engine.AfterDamage(self, body, controller, di, attacker);
			}
			if (!attacker)
			{
				return;
			}
			if (ArtifactEffects.CountStacks(body, ZId.Bubblegum) > 0)
			{
				attacker.AddTimedBuff(RoR2Content.Buffs.Slow60, 2f);
			}
			int staticCount = ArtifactEffects.CountStacks(body, ZId.Static);
			// Zaps need a living holder and a ready charge. Each stack adds 25%, so 4 stacks
			// always roll.
			if (staticCount > 0 && (bool)controller && controller.StaticReady && self.alive && ArtifactEffects.Roll(0.25f * (float)staticCount, body))
			{
				controller.StaticUsed();
				ArtifactEffects.Zap(body, attacker, 1.5f, 3, 20f);
			}
		}

		private static float OnHeal(On.RoR2.HealthComponent.orig_Heal orig, HealthComponent self, float amount, ProcChainMask procChainMask, bool nonRegen)
		{
			CharacterBody body = ((self != null) ? self.body : null);
			ZoneController zoneController = null;
			if ((bool)body && (bool)body.inventory)
			{
				zoneController = body.GetComponent<ZoneController>();
				float mult = 1f;
				// With SkipHealBonus set, item bonuses are left out, but the engine multiplier
				// still runs and is told of the flag.
				if (!ArtifactEffects.SkipHealBonus)
				{
					mult += 0.12f * (float)ArtifactEffects.CountStacks(body, ZId.Frost) + 0.12f * (float)ArtifactEffects.CountStacks(body, ZId.Heart) + 0.25f * (float)ArtifactEffects.CountStacks(body, ZId.Firebird);
				}
				if ((bool)zoneController)
				{
					mult *= Engine.HealMult(zoneController, ArtifactEffects.SkipHealBonus);
				}
				amount *= mult;
			}
			float healed = orig(self, amount, procChainMask, nonRegen);
			// Healing that was asked for but not applied is passed on as overheal, measured after
			// the multipliers.
			if ((bool)zoneController && amount > healed)
			{
				Engine.Overheal(self, zoneController, amount - healed);
			}
			return healed;
		}

		private static void OnDamageDealt(DamageReport report)
		{
			if (report == null)
			{
				return;
			}
			DamageInfo damageInfo = report.damageInfo;
			CharacterBody attackerBody = report.attackerBody;
			CharacterBody victimBody = report.victimBody;
			// DoT ticks, zero-proc hits, self hits and same-team hits never trigger on-hit
			// effects.
			if (damageInfo == null || !attackerBody || !victimBody || attackerBody == victimBody || !attackerBody.inventory || damageInfo.procCoefficient <= 0f || damageInfo.dotIndex != DotController.DotIndex.None || (bool)attackerBody.teamComponent && (bool)victimBody.teamComponent && attackerBody.teamComponent.teamIndex == victimBody.teamComponent.teamIndex)
			{
				return;
			}
			float proc = damageInfo.procCoefficient;
			int count;
			// Chances scale with proc coefficient: 2 stacks at 0.5 give 7%.
			if ((count = ArtifactEffects.CountStacks(attackerBody, ZId.Battery)) > 0 && ArtifactEffects.Roll(0.07f * (float)count * proc, attackerBody))
			{
				ArtifactEffects.Zap(attackerBody, victimBody, 0.6f, 2, 18f);
			}
			if ((count = ArtifactEffects.CountStacks(attackerBody, ZId.Frost)) > 0 && ArtifactEffects.Roll(0.15f * (float)count * proc, attackerBody))
			{
				victimBody.AddTimedBuff(RoR2Content.Buffs.Slow60, 3f);
			}
			if ((count = ArtifactEffects.CountStacks(attackerBody, ZId.Firebird)) > 0 && ArtifactEffects.Roll(0.15f * (float)count * proc, attackerBody))
			{
				ArtifactEffects.Ignite(attackerBody, victimBody, 4f);
			}
			ZoneController controller = attackerBody.GetComponent<ZoneController>();
			if ((bool)controller)
			{
				Engine.OnHit(controller, attackerBody, victimBody, report.damageDealt, proc);
			}
		}

		private static void OnDeath(DamageReport report)
		{
			// Kill rewards are granted on the server only.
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
			// A dead attacker gets no kill rewards.
			if ((bool)healthComponent && healthComponent.alive)
			{
				if (ArtifactEffects.CountStacks(attackerBody, ZId.Firebird) > 0 && (bool)victimBody && victimBody.HasBuff(RoR2Content.Buffs.OnFire))
				{
					ArtifactEffects.SelfHeal(healthComponent, healthComponent.fullHealth * 0.04f);
				}
				ZoneController controller = attackerBody.GetComponent<ZoneController>();
				if ((bool)controller)
				{
					Engine.OnKill(controller, attackerBody, victimBody);
				}
			}
		}

		private static void OnInventoryChanged(CharacterBody body)
		{
			ZoneController zoneController = EnsureController(body);
			if ((bool)zoneController)
			{
				zoneController.Refresh();
			}
		}

		private static ZoneController EnsureController(CharacterBody body)
		{
			// A controller is added only to bodies holding at least one listed item. Once added,
			// it stays even after those items are gone.
			if (!body || !body.inventory)
			{
				return null;
			}
			ZoneController zoneController = body.GetComponent<ZoneController>();
			if ((bool)zoneController)
			{
				return zoneController;
			}
			for (int i = 0; i < ArtifactEffects.Defs.Length; i++)
			{
				ItemDef def = ArtifactEffects.Defs[i];
				if ((bool)def && body.inventory.GetItemCount(def) > 0)
				{
					return body.gameObject.AddComponent<ZoneController>();
				}
			}
			return null;
		}
	}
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
