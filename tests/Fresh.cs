using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using RoR2;
using StandIn;
using UnityEngine;
using Xunit;
using ZoneArtifacts;

// The stand-in host is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZoneArtifacts.Tests
{
    /// <summary>Loads the plugin anew on a reset host, as the mod loader would, with an optional config file.</summary>
    internal static class Fresh
    {
        internal static readonly string ConfigDir = Path.Combine(Path.GetTempPath(), "za-tests-" + Environment.ProcessId, "config");

        internal static ZoneArtifactsPlugin Load(string cfg = null, string location = null)
        {
            Host.Reset();
            // The plugin keeps its own statics for the life of the process; a reload starts them over.
            foreach (FieldInfo f in typeof(ItemFactory).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                if (!f.IsInitOnly && !f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            ((System.Collections.IList)typeof(ItemFactory).GetField("TierMembers", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            Array.Clear(ArtifactEffects.Defs, 0, ArtifactEffects.Defs.Length);
            Directory.CreateDirectory(ConfigDir);
            Paths.ConfigPath = ConfigDir;
            string file = Path.Combine(ConfigDir, ZoneArtifactsPlugin.PluginGuid + ".cfg");
            if (cfg != null) File.WriteAllText(file, cfg);
            else File.Delete(file);
            return Host.LoadPlugin<ZoneArtifactsPlugin>(location);
        }

        internal static ItemDef Def(string key) { return ItemCatalog.Find("ZA_" + key); }

        /// <summary>A master holding the given items (key, count), with its body spawned.</summary>
        internal static CharacterBody Body(TeamIndex team, Vector3 at, params (string key, int n)[] items)
        {
            CharacterMaster m = Host.SpawnMaster(team.ToString());
            foreach (var (key, n) in items) m.inventory.GiveItem(Def(key), n);
            return m.SpawnBody(at, team);
        }

        internal static bool Logged(string text) { return ManualLogSource.Lines.Any(l => l.Contains(text)); }
    }
}
