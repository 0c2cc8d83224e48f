// Stand-in for the game (namespaces RoR2, RoR2.Orbs and the generated hooks in On.RoR2).
// A plain stand-in written for this plugin's host, not the real game.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using R2API;
using UnityEngine;
using UnityEngine.Networking;

namespace RoR2
{
    public enum ItemTier { Tier1, Tier2, Tier3, Lunar, Boss, NoTier }
    public enum ItemTag { Any, Damage, Healing, Utility, OnKillEffect, AIBlacklist, CannotSteal, CannotDuplicate, BrotherBlacklist }
    public enum ItemIndex { None = -1 }
    public enum TeamIndex { None = -1, Neutral, Player, Monster, Lunar, Void }
    public enum DamageColorIndex { Default, Bleed, Heal, Item }

    public struct ItemDisplayRule { }
    public struct ProcChainMask { }

    public class ItemTierDef : ScriptableObject { public ItemTier tier; }
    public class BuffDef : ScriptableObject { }

    public class ItemDef : ScriptableObject
    {
        public ItemIndex itemIndex = ItemIndex.None;
        public string nameToken, pickupToken, descriptionToken, loreToken;
        public bool canRemove = true, hidden;
        public ItemTag[] tags = new ItemTag[0];
        public Sprite pickupIconSprite;
        public GameObject pickupModelPrefab;
        public ItemTier tier = ItemTier.NoTier;
        public ItemTierDef _itemTierDef;
    }

    public static class ItemCatalog
    {
        internal static readonly List<ItemDef> allItemDefs = new List<ItemDef>();
        public static ReadOnlyCollection<ItemDef> itemDefs { get { return allItemDefs.AsReadOnly(); } }
        public static ItemDef Find(string name) { return allItemDefs.FirstOrDefault(d => d.name == name); }
    }

    public struct PickupIndex : IEquatable<PickupIndex>
    {
        public readonly int value;
        public PickupIndex(int value) { this.value = value; }
        public static readonly PickupIndex none = new PickupIndex(-1);
        public bool Equals(PickupIndex other) { return value == other.value; }
        public override bool Equals(object o) { return o is PickupIndex p && Equals(p); }
        public override int GetHashCode() { return value; }
    }

    public class PickupDef
    {
        public PickupIndex pickupIndex;
        public ItemIndex itemIndex = ItemIndex.None;
    }

    public static class PickupCatalog
    {
        internal static readonly List<PickupDef> pickupDefs = new List<PickupDef>();
        public static PickupDef GetPickupDef(PickupIndex i) { return i.value >= 0 && i.value < pickupDefs.Count ? pickupDefs[i.value] : null; }
        public static PickupIndex FindPickupIndex(ItemIndex item) { PickupDef d = pickupDefs.FirstOrDefault(p => p.itemIndex == item); return d != null ? d.pickupIndex : PickupIndex.none; }
    }

    public class PickupDropTable : ScriptableObject
    {
        internal static readonly List<PickupDropTable> instances = new List<PickupDropTable>();
        public ItemTier tier;
        public List<PickupIndex> choices = new List<PickupIndex>();

        /// <summary>Rebuilds each drop table's choices from the run's lists.</summary>
        public static void RegenerateAll(Run run)
        {
            foreach (PickupDropTable t in instances) t.choices = new List<PickupIndex>(run.ListFor(t.tier) ?? new List<PickupIndex>());
        }
    }

    public class Run : MonoBehaviour
    {
        public static Run instance;
        public ulong seed;
        public float difficultyCoefficient = 1f;
        public List<PickupIndex> availableTier1DropList = new List<PickupIndex>();
        public List<PickupIndex> availableTier2DropList = new List<PickupIndex>();
        public List<PickupIndex> availableTier3DropList = new List<PickupIndex>();
        public List<PickupIndex> availableBossDropList = new List<PickupIndex>();
        public List<PickupIndex> availableLunarItemDropList = new List<PickupIndex>();

        internal List<PickupIndex> ListFor(ItemTier tier)
        {
            switch (tier)
            {
                case ItemTier.Tier1: return availableTier1DropList;
                case ItemTier.Tier2: return availableTier2DropList;
                case ItemTier.Tier3: return availableTier3DropList;
                case ItemTier.Boss: return availableBossDropList;
                case ItemTier.Lunar: return availableLunarItemDropList;
            }
            return null;
        }

        public void BuildDropTable() { On.RoR2.Run.CallBuildDropTable(this); }

        /// <summary>The game's part: each list gets the pickups of every catalog item of its tier.</summary>
        internal void BuildDropTableGame()
        {
            foreach (ItemTier t in Enum.GetValues(typeof(ItemTier))) ListFor(t)?.Clear();
            foreach (ItemDef d in ItemCatalog.allItemDefs) ListFor(d.tier)?.Add(PickupCatalog.FindPickupIndex(d.itemIndex));
            PickupDropTable.RegenerateAll(this);
        }
    }

    public static class Util
    {
        internal static System.Random random = new System.Random(0);
        public static void SetSeed(int seed) { random = new System.Random(seed); }

        /// <summary>
        /// The master argument is ignored, so luck never changes the roll here. The game's version
        /// rolls again for the master's luck and keeps the better result for positive luck or the
        /// worse for negative.
        /// </summary>
        public static bool CheckRoll(float percentChance, CharacterMaster effectOriginMaster = null)
        {
            if (percentChance >= 100f) return true;
            if (percentChance <= 0f) return false;
            return random.NextDouble() * 100.0 < percentChance;
        }
    }

    public static class RoR2Content
    {
        public static class Buffs
        {
            public static readonly BuffDef Slow60 = new BuffDef { name = "Slow60" }, Slow80 = new BuffDef { name = "Slow80" },
                OnFire = new BuffDef { name = "OnFire" }, Cripple = new BuffDef { name = "Cripple" }, Weak = new BuffDef { name = "Weak" },
                Immune = new BuffDef { name = "Immune" }, Cloak = new BuffDef { name = "Cloak" }, CloakSpeed = new BuffDef { name = "CloakSpeed" };
        }
    }

    public static class LegacyResourcesAPI
    {
        internal static readonly Dictionary<string, UnityEngine.Object> content = new Dictionary<string, UnityEngine.Object>();
        public static T Load<T>(string path) where T : UnityEngine.Object { return content.TryGetValue(path, out UnityEngine.Object o) ? o as T : null; }
    }

    public class ModelPanelParameters : MonoBehaviour
    {
        public Transform focusPointTransform, cameraPositionTransform;
        public float minDistance, maxDistance;
    }

    public class CharacterMaster : MonoBehaviour
    {
        public uint money;
        public float luck;
        internal CharacterBody body;
        public Inventory inventory { get { return GetComponent<Inventory>(); } }
        public CharacterBody GetBody() { return body ? body : null; }
        public void GiveMoney(uint amount) { money += amount; }

        /// <summary>Spawns this master's body (a new stage replaces the old one); the inventory stays.</summary>
        public CharacterBody SpawnBody(Vector3 position, TeamIndex team, float maxHealth = 100f, float damage = 12f, bool motor = true, bool stunnable = true)
        {
            if (body) Destroy(body.gameObject);
            GameObject go = new GameObject(name + "Body");
            go.transform.position = position;
            body = go.AddComponent<CharacterBody>();
            body.master = this;
            body.baseMaxHealth = maxHealth;
            body.baseDamage = damage;
            go.AddComponent<HealthComponent>();
            go.AddComponent<TeamComponent>().teamIndex = team;
            go.AddComponent<HurtBox>();
            if (motor) go.AddComponent<CharacterMotor>();
            if (stunnable) go.AddComponent<SetStateOnHurt>();
            body.RecalculateStats();
            body.healthComponent.health = body.healthComponent.fullHealth;
            return body;
        }
    }

    public class Inventory : MonoBehaviour
    {
        private readonly Dictionary<ItemDef, int> _counts = new Dictionary<ItemDef, int>();

        public int GetItemCount(ItemDef def) { return def != null && _counts.TryGetValue(def, out int n) ? n : 0; }
        public void GiveItem(ItemDef def, int count = 1) { Change(def, count); }
        public void RemoveItem(ItemDef def, int count = 1) { Change(def, -count); }

        private void Change(ItemDef def, int delta)
        {
            if (def == null || delta == 0) return;
            _counts[def] = Math.Max(0, GetItemCount(def) + delta);
            CharacterMaster master = GetComponent<CharacterMaster>();
            CharacterBody body = master ? master.GetBody() : null;
            if (!body) return;
            CharacterBody.RaiseInventoryChanged(body);
            body.MarkAllStatsDirty();
        }
    }

    public class CharacterBody : MonoBehaviour
    {
        public static event Action<CharacterBody> onBodyInventoryChangedGlobal;
        internal static void RaiseInventoryChanged(CharacterBody b) { onBodyInventoryChangedGlobal?.Invoke(b); }
        internal static void ResetEvents() { onBodyInventoryChangedGlobal = null; }

        public CharacterMaster master;
        public float level = 1f;
        public bool isSprinting;
        public float baseMaxHealth = 100f, baseRegen = 1f, baseMoveSpeed = 7f, baseAttackSpeed = 1f, baseDamage = 12f;
        public float baseCrit = 1f, baseArmor, baseJumpPower = 15f;
        public int baseJumpCount = 1;
        public float maxHealth, cursePenalty = 1f, regen, moveSpeed, attackSpeed, damage, crit, armor, jumpPower;
        public int maxJumpCount;
        internal bool statsDirty;
        private readonly Dictionary<BuffDef, List<float>> _buffs = new Dictionary<BuffDef, List<float>>();

        public Inventory inventory { get { return master ? master.inventory : null; } }
        public HealthComponent healthComponent { get { return GetComponent<HealthComponent>(); } }
        public TeamComponent teamComponent { get { return GetComponent<TeamComponent>(); } }
        public CharacterMotor characterMotor { get { return GetComponent<CharacterMotor>(); } }
        public HurtBox mainHurtBox { get { return GetComponent<HurtBox>(); } }
        /// <summary>
        /// Both positions are the transform's here. In the game the core position is the body's
        /// center and the foot position is its base.
        /// </summary>
        public Vector3 corePosition { get { return transform.position; } }
        public Vector3 footPosition { get { return transform.position; } }

        public void AddTimedBuff(BuffDef buff, float duration)
        {
            if (!_buffs.TryGetValue(buff, out List<float> ends)) _buffs[buff] = ends = new List<float>();
            // Each call adds one more stack here, whatever the buff. In the game a buff that
            // cannot stack has its timer refreshed instead of gaining a second stack.
            ends.Add(Time.time + duration);
        }

        public int GetBuffCount(BuffDef buff) { return _buffs.TryGetValue(buff, out List<float> ends) ? ends.Count : 0; }
        public bool HasBuff(BuffDef buff) { return GetBuffCount(buff) > 0; }
        public void MarkAllStatsDirty() { statsDirty = true; }

        /// <summary>Base stats combined with what the GetStatCoefficients handlers add.</summary>
        public void RecalculateStats()
        {
            // Only the base fields and the GetStatCoefficients handlers feed these stats here.
            // Level, buffs such as Slow60 or Weak, and the game's own items all change the game's
            // results but are left out.
            statsDirty = false;
            RecalculateStatsAPI.StatHookEventArgs a = RecalculateStatsAPI.Raise(this);
            maxHealth = baseMaxHealth * (1f + a.healthMultAdd);
            cursePenalty = 1f + a.baseCurseAdd;
            regen = baseRegen + a.baseRegenAdd;
            moveSpeed = baseMoveSpeed * (1f + a.moveSpeedMultAdd) / (1f + a.moveSpeedReductionMultAdd);
            attackSpeed = baseAttackSpeed * (1f + a.attackSpeedMultAdd) / (1f + a.attackSpeedReductionMultAdd);
            damage = baseDamage * (1f + a.damageMultAdd);
            crit = baseCrit + a.critAdd;
            armor = baseArmor + a.armorAdd;
            jumpPower = baseJumpPower * (1f + a.jumpPowerMultAdd);
            maxJumpCount = baseJumpCount + a.jumpCountAdd;
            if (master) master.luck = a.luckAdd;
            HealthComponent hc = healthComponent;
            float full = maxHealth / cursePenalty;
            // A larger pool adds its growth to a living body's health; a smaller one cuts it.
            if (hc.alive && full > hc.fullHealth) hc.health += full - hc.fullHealth;
            hc.fullHealth = full;
            hc.health = Mathf.Min(hc.health, full);
        }

        private void FixedUpdate()
        {
            foreach (List<float> ends in _buffs.Values) ends.RemoveAll(t => t <= Time.time);
            if (statsDirty) RecalculateStats();
        }
    }

    public class HealthComponent : MonoBehaviour
    {
        public float health, shield, barrier, fullHealth, fullShield;
        public CharacterBody body { get { return GetComponent<CharacterBody>(); } }
        public bool alive { get { return health > 0f; } }
        public float fullCombinedHealth { get { return fullHealth + fullShield; } }
        public float combinedHealthFraction { get { return fullCombinedHealth > 0f ? (health + shield) / fullCombinedHealth : 0f; } }

        public void TakeDamage(DamageInfo damageInfo) { On.RoR2.HealthComponent.CallTakeDamage(this, damageInfo); }
        public float Heal(float amount, ProcChainMask procChainMask, bool nonRegen = true) { return On.RoR2.HealthComponent.CallHeal(this, amount, procChainMask, nonRegen); }
        public void AddBarrier(float value) { if (alive) barrier = Mathf.Min(barrier + value, fullCombinedHealth); }

        /// <summary>The game's part: barrier, then shield, then health take the hit; then the server's events.</summary>
        internal void TakeDamageGame(DamageInfo di)
        {
            if (di.rejected || !alive) return;
            // Armor and crit leave the amount unchanged here. The game doubles a critical hit and
            // adjusts the damage by the victim's armor before barrier, shield and health take it.
            float left = di.damage;
            float b = Mathf.Min(barrier, left); barrier -= b; left -= b;
            float s = Mathf.Min(shield, left); shield -= s; left -= s;
            health = Mathf.Max(0f, health - left);
            // Off the server the damage above still lands and only the events are skipped. The
            // game's TakeDamage does nothing at all unless the server is active.
            if (!NetworkServer.active) return;
            DamageReport report = new DamageReport(di, this, di.damage);
            GlobalEventManager.RaiseDamageDealt(report);
            if (!alive) GlobalEventManager.RaiseDeath(report);
        }

        /// <summary>The game's part: adds up to the missing health of a living body.</summary>
        internal float HealGame(float amount)
        {
            if (!alive || amount <= 0f) return 0f;
            float added = Mathf.Max(0f, Mathf.Min(amount, fullHealth - health));
            health += added;
            return added;
        }
    }

    public class DamageInfo
    {
        public float damage, procCoefficient = 1f;
        public GameObject attacker, inflictor;
        public bool crit, rejected;
        public Vector3 position;
        public DotController.DotIndex dotIndex = DotController.DotIndex.None;
        public DamageColorIndex damageColorIndex;
        public ProcChainMask procChainMask;
    }

    public class DamageReport
    {
        public DamageInfo damageInfo;
        public HealthComponent victim;
        public CharacterBody victimBody, attackerBody;
        public float damageDealt;

        public DamageReport(DamageInfo damageInfo, HealthComponent victim, float damageDealt)
        {
            this.damageInfo = damageInfo;
            this.victim = victim;
            this.damageDealt = damageDealt;
            victimBody = victim.body;
            attackerBody = damageInfo.attacker ? damageInfo.attacker.GetComponent<CharacterBody>() : null;
        }
    }

    public static class GlobalEventManager
    {
        public static event Action<DamageReport> onServerDamageDealt;
        public static event Action<DamageReport> onCharacterDeathGlobal;
        internal static void RaiseDamageDealt(DamageReport r) { onServerDamageDealt?.Invoke(r); }
        internal static void RaiseDeath(DamageReport r) { onCharacterDeathGlobal?.Invoke(r); }
        internal static void Reset() { onServerDamageDealt = null; onCharacterDeathGlobal = null; }
    }

    public struct InflictDotInfo
    {
        public GameObject victimObject, attackerObject;
        public DotController.DotIndex dotIndex;
        public float duration, damageMultiplier;
    }

    /// <summary>The DoTs on one body; each deals attacker damage x multiplier per second, in ticks of 0.25 s.</summary>
    public class DotController : MonoBehaviour
    {
        public enum DotIndex { None = -1, Bleed, Burn, Poison }
        public const float TickInterval = 0.25f;
        private readonly List<InflictDotInfo> _dots = new List<InflictDotInfo>();
        private readonly List<float> _ticks = new List<float>();

        public static void InflictDot(ref InflictDotInfo info)
        {
            if (!info.victimObject) return;
            DotController dc = info.victimObject.GetComponent<DotController>() ?? info.victimObject.AddComponent<DotController>();
            dc._dots.Add(info);
            dc._ticks.Add(0f);
            CharacterBody victim = info.victimObject.GetComponent<CharacterBody>();
            if (info.dotIndex == DotIndex.Burn && victim) victim.AddTimedBuff(RoR2Content.Buffs.OnFire, info.duration);
        }

        public bool HasDot(DotIndex index) { return _dots.Any(d => d.dotIndex == index); }

        private void FixedUpdate()
        {
            HealthComponent hc = GetComponent<HealthComponent>();
            for (int i = _dots.Count - 1; i >= 0; i--)
            {
                InflictDotInfo d = _dots[i];
                _ticks[i] += Time.fixedDeltaTime;
                if (_ticks[i] >= TickInterval && hc)
                {
                    _ticks[i] -= TickInterval;
                    CharacterBody attacker = d.attackerObject ? d.attackerObject.GetComponent<CharacterBody>() : null;
                    float dmg = (attacker ? attacker.damage : 0f) * d.damageMultiplier * TickInterval;
                    hc.TakeDamage(new DamageInfo { damage = dmg, attacker = d.attackerObject, procCoefficient = 0f, dotIndex = d.dotIndex, position = transform.position });
                }
                d.duration -= Time.fixedDeltaTime;
                _dots[i] = d;
                if (d.duration <= 0f) { _dots.RemoveAt(i); _ticks.RemoveAt(i); }
            }
        }
    }

    public class TeamComponent : MonoBehaviour
    {
        internal static readonly List<TeamComponent> all = new List<TeamComponent>();
        public TeamIndex teamIndex = TeamIndex.None;
        public CharacterBody body { get { return GetComponent<CharacterBody>(); } }

        private void Awake() { all.Add(this); }

        public static ReadOnlyCollection<TeamComponent> GetTeamMembers(TeamIndex team)
        {
            return all.Where(t => t && t.teamIndex == team).ToList().AsReadOnly();
        }
    }

    public class HurtBox : MonoBehaviour
    {
        public HealthComponent healthComponent { get { return GetComponent<HealthComponent>(); } }
    }

    public class CharacterMotor : MonoBehaviour
    {
        public Vector3 velocity;
        public bool isGrounded = true;
        public float mass = 100f;
        public void ApplyForce(Vector3 force, bool alwaysApply = false, bool disableAirControlUntilCollision = false) { velocity += force / mass; }
    }

    public class SetStateOnHurt : MonoBehaviour
    {
        public bool canBeStunned = true;
        public float stunTimer;
        public void SetStun(float duration) { stunTimer = Mathf.Max(stunTimer, duration); }
        private void FixedUpdate() { if (stunTimer > 0f) stunTimer -= Time.fixedDeltaTime; }
    }

    public class BlastAttack
    {
        public enum FalloffModel { None, Linear, SweetSpot }
        public GameObject attacker, inflictor;
        public TeamIndex teamIndex;
        public Vector3 position;
        public float radius, baseDamage, baseForce, procCoefficient = 1f;
        public FalloffModel falloffModel;
        public bool crit;
        public DamageColorIndex damageColorIndex;

        /// <summary>Hits every living body of another team within the radius.</summary>
        public void Fire()
        {
            // The falloff model and force are ignored here: every body in range takes the full
            // base damage and is not pushed. In the game, Linear and SweetSpot falloff lower the
            // damage away from the center, and baseForce knocks bodies back.
            foreach (TeamComponent t in TeamComponent.all.ToArray())
            {
                CharacterBody b = t ? t.body : null;
                if (!b || t.teamIndex == teamIndex || !b.healthComponent.alive || Vector3.Distance(b.corePosition, position) > radius) continue;
                b.healthComponent.TakeDamage(new DamageInfo { damage = baseDamage, attacker = attacker, inflictor = inflictor, procCoefficient = procCoefficient, crit = crit, position = position, damageColorIndex = damageColorIndex });
            }
        }
    }
}

namespace RoR2.Orbs
{
    public abstract class Orb
    {
        public Vector3 origin;
        public HurtBox target;
        public abstract void OnArrival();
    }

    public class LightningOrb : Orb
    {
        public enum LightningType { Ukulele }
        public float damageValue, procCoefficient = 1f, range;
        public bool isCrit;
        public int bouncesRemaining;
        public TeamIndex teamIndex;
        public GameObject attacker;
        public List<HealthComponent> bouncedObjects;
        public LightningType lightningType;
        public DamageColorIndex damageColorIndex;

        /// <summary>Hits the target, then one more body per bounce: the nearest living one of another team within range not hit yet.</summary>
        public override void OnArrival()
        {
            // All bounces land within this one call here. In the game each bounce sends a new orb
            // that must travel to its target first, so the hits arrive over time.
            HurtBox t = target;
            while (t)
            {
                HealthComponent hc = t.healthComponent;
                bouncedObjects.Add(hc);
                hc.TakeDamage(new DamageInfo { damage = damageValue, attacker = attacker, procCoefficient = procCoefficient, crit = isCrit, position = t.transform.position, damageColorIndex = damageColorIndex });
                if (bouncesRemaining-- <= 0) return;
                Vector3 from = t.transform.position;
                t = TeamComponent.all
                    .Where(m => m && m.teamIndex != teamIndex && m.body.healthComponent.alive && !bouncedObjects.Contains(m.body.healthComponent)
                        && Vector3.Distance(m.body.corePosition, from) <= range)
                    .OrderBy(m => Vector3.Distance(m.body.corePosition, from))
                    .Select(m => m.body.mainHurtBox).FirstOrDefault();
            }
        }
    }

    public class OrbManager
    {
        public static OrbManager instance;
        /// <summary>Delivers the orb at once.</summary>
        public void AddOrb(Orb orb) { orb.OnArrival(); }
    }
}

namespace On.RoR2
{
    public static class HealthComponent
    {
        public delegate void orig_TakeDamage(global::RoR2.HealthComponent self, global::RoR2.DamageInfo damageInfo);
        public delegate void hook_TakeDamage(orig_TakeDamage orig, global::RoR2.HealthComponent self, global::RoR2.DamageInfo damageInfo);
        public delegate float orig_Heal(global::RoR2.HealthComponent self, float amount, global::RoR2.ProcChainMask procChainMask, bool nonRegen);
        public delegate float hook_Heal(orig_Heal orig, global::RoR2.HealthComponent self, float amount, global::RoR2.ProcChainMask procChainMask, bool nonRegen);
        public static event hook_TakeDamage TakeDamage;
        public static event hook_Heal Heal;

        /// <summary>Runs the hooks around the game's part, the last added outermost.</summary>
        internal static void CallTakeDamage(global::RoR2.HealthComponent self, global::RoR2.DamageInfo di)
        {
            orig_TakeDamage call = (s, d) => s.TakeDamageGame(d);
            foreach (hook_TakeDamage h in TakeDamage?.GetInvocationList() ?? new Delegate[0]) { orig_TakeDamage inner = call; call = (s, d) => h(inner, s, d); }
            call(self, di);
        }

        internal static float CallHeal(global::RoR2.HealthComponent self, float amount, global::RoR2.ProcChainMask mask, bool nonRegen)
        {
            orig_Heal call = (s, a, m, n) => s.HealGame(a);
            foreach (hook_Heal h in Heal?.GetInvocationList() ?? new Delegate[0]) { orig_Heal inner = call; call = (s, a, m, n) => h(inner, s, a, m, n); }
            return call(self, amount, mask, nonRegen);
        }

        internal static void Reset() { TakeDamage = null; Heal = null; }
    }

    public static class Run
    {
        public delegate void orig_BuildDropTable(global::RoR2.Run self);
        public delegate void hook_BuildDropTable(orig_BuildDropTable orig, global::RoR2.Run self);
        public static event hook_BuildDropTable BuildDropTable;

        internal static void CallBuildDropTable(global::RoR2.Run self)
        {
            orig_BuildDropTable call = s => s.BuildDropTableGame();
            foreach (hook_BuildDropTable h in BuildDropTable?.GetInvocationList() ?? new Delegate[0]) { orig_BuildDropTable inner = call; call = s => h(inner, s); }
            call(self);
        }

        internal static void Reset() { BuildDropTable = null; }
    }
}
