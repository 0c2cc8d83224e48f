// Stand-in for the game's and the mod loader's side of a session: load a plugin, start a run,
// spawn masters, step fixed frames, and reset everything between tests. A plain stand-in, not the real host.
using System.Linq;
using BepInEx;
using BepInEx.Logging;
using R2API;
using RoR2;
using RoR2.Orbs;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Networking;

namespace StandIn
{
    public static class Host
    {
        static Host() { Reset(); }

        /// <summary>Loads a plugin as the mod loader does: a GameObject with the plugin added, so its Awake runs.</summary>
        public static T LoadPlugin<T>(string location = null) where T : BaseUnityPlugin
        {
            BaseUnityPlugin.nextLocation = location;
            try { return new GameObject(typeof(T).Name).AddComponent<T>(); }
            finally { BaseUnityPlugin.nextLocation = null; }
        }

        /// <summary>Starts a run: its drop tables, the OrbManager, then BuildDropTable.</summary>
        public static Run StartRun(ulong seed, float difficultyCoefficient = 1f)
        {
            Run run = new GameObject("Run").AddComponent<Run>();
            run.seed = seed;
            run.difficultyCoefficient = difficultyCoefficient;
            Run.instance = run;
            OrbManager.instance = new OrbManager();
            PickupDropTable.instances.Clear();
            foreach (ItemTier t in new[] { ItemTier.Tier1, ItemTier.Tier2, ItemTier.Tier3, ItemTier.Boss, ItemTier.Lunar })
                PickupDropTable.instances.Add(new PickupDropTable { tier = t });
            run.BuildDropTable();
            return run;
        }

        public static CharacterMaster SpawnMaster(string name = "Player")
        {
            GameObject go = new GameObject(name);
            go.AddComponent<Inventory>();
            return go.AddComponent<CharacterMaster>();
        }

        public static System.Collections.Generic.IReadOnlyList<PickupDropTable> DropTables { get { return PickupDropTable.instances; } }

        /// <summary>Plays fixed frames for this many seconds.</summary>
        public static void Step(float seconds)
        {
            int frames = Mathf.RoundToInt(seconds / Time.fixedDeltaTime);
            for (int i = 0; i < frames; i++)
            {
                Time.time += Time.fixedDeltaTime;
                GameObject.FixedUpdateAll();
            }
        }

        /// <summary>Clears the world, the catalogs, the hooks and the log, and serves the game's content anew.</summary>
        public static void Reset()
        {
            foreach (GameObject g in GameObject.all.ToArray()) Object.Destroy(g);
            TeamComponent.all.Clear();
            ItemCatalog.allItemDefs.Clear();
            PickupCatalog.pickupDefs.Clear();
            PickupDropTable.instances.Clear();
            LanguageAPI.Reset();
            RecalculateStatsAPI.Reset();
            On.RoR2.HealthComponent.Reset();
            On.RoR2.Run.Reset();
            GlobalEventManager.Reset();
            CharacterBody.ResetEvents();
            ManualLogSource.Lines.Clear();
            Time.time = 0f;
            NetworkServer.active = true;
            Run.instance = null;
            OrbManager.instance = null;
            Util.SetSeed(0);

            Addressables.content.Clear();
            foreach (var tier in new[] { ("Tier1", ItemTier.Tier1), ("Tier2", ItemTier.Tier2), ("Tier3", ItemTier.Tier3), ("BossTier", ItemTier.Boss), ("LunarTier", ItemTier.Lunar) })
                Addressables.content["RoR2/Base/Common/" + tier.Item1 + "Def.asset"] = new ItemTierDef { name = tier.Item1 + "Def", tier = tier.Item2 };
            GameObject mystery = new GameObject("PickupMystery");
            mystery.SetActive(false);
            GameObject mesh = new GameObject("mdlPickupMystery");
            mesh.transform.SetParent(mystery.transform, false);
            mesh.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = "mdlPickupMystery" };
            Material mat = new Material(Shader.Find("Hopoo Games/Deferred/Standard")) { name = "matPickupMystery" };
            mat.SetTexture("_MainTex", new Texture2D(4, 4) { name = "texMystery" });
            mesh.AddComponent<MeshRenderer>().sharedMaterial = mat;
            LegacyResourcesAPI.content.Clear();
            LegacyResourcesAPI.content["Prefabs/PickupModels/PickupMystery"] = mystery;
        }
    }
}
