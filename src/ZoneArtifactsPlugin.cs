/*
 * Sets up the plugin when BepInEx loads it. It binds the gameplay, drop and model settings to
 * static config entries, hands off to item registration, hook installation and drop pool setup,
 * and logs how many item specs exist. The static fields give the rest of the plugin one shared
 * place to read the logger and the settings.
 */
using System.IO;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;

namespace ZoneArtifacts
{
    /// <summary>
    /// Hard dependencies make BepInEx load these R2API modules before this plugin, and skip this
    /// plugin if any of them is missing.
    /// </summary>
    [BepInDependency("com.bepis.r2api.items", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("com.bepis.r2api.language", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("com.bepis.r2api.recalculatestats", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    public class ZoneArtifactsPlugin : BaseUnityPlugin
    {
        public const string PluginGuid = "com.zoneartifacts.ZoneArtifacts";
        public const string PluginName = "ZoneArtifacts";
        public const string PluginVersion = "0.3.3";

        /// <summary>
        /// Assigned at the very start of Awake, so it is null until then.
        /// </summary>
        internal static ManualLogSource Log;
        internal static ConfigEntry<bool> RadiationEnabled;
        internal static ConfigEntry<float> RadiationStrength;
        internal static ConfigEntry<float> ArtifactShare;
        internal static ConfigEntry<bool> AllLunar;
        internal static ConfigEntry<bool> NormalMaps;

        private void Awake()
        {
            Log = Logger;

            // Bind returns the value saved in the config file when one exists, so the default
            // given here only applies to a fresh file.
            RadiationEnabled = Config.Bind("Gameplay", "RadiationEnabled", true,
                "Enable the shared radiation mechanic. Net radiation (radiation of your artifacts minus radiation resistance) slowly builds up a dose: Radiation Sickness items, each of which irradiates 1% of your maximum health. Artifacts with radiation resistance cancel it. If false, there is no dose and the radiation bonuses (Mold, Heart of Chornobyl) are off.");

            // BepInEx clamps a file value outside 0 to 3 into that range.
            RadiationStrength = Config.Bind("Gameplay", "RadiationStrength", 1f,
                new ConfigDescription("Scales the size of the dose (the target dose is net radiation x 2.5% x this value, never more than 60%). 1 = default, 0.5 = half, 2 = double, 0 = no dose. Does not change the radiation bonuses.",
                    new AcceptableValueRange<float>(0f, 3f)));

            ArtifactShare = Config.Bind("Drops", "ArtifactShare", 0.25f,
                new ConfigDescription("How many of the artifacts of each tier can be found in one run (white, green, red, yellow and lunar are counted separately). At the start of every run that share of them is picked at random (by the run seed, so every player sees the same ones) and the rest cannot drop in that run. 0.25 = a quarter, which keeps artifacts at roughly 15% of the drops instead of nearly half. 1 = every artifact can drop (the old behaviour). A different set turns up in every run.",
                    new AcceptableValueRange<float>(0.05f, 1f)));

            AllLunar = Config.Bind("Drops", "AllLunar", false,
                "Make every artifact a lunar item: they no longer drop from chests, only from lunar pods and the Bazaar (for lunar coins). Needs a game restart and must be the same for all players. ArtifactShare still applies on top of it.");

            NormalMaps = Config.Bind("Models", "NormalMaps", true,
                "Use the bump (normal) maps of the pickup models, which give the surface fine relief. Turn this off if the lighting of the models looks wrong or if you want to save a little video memory. Needs a game restart.");

            // The settings are bound before this point, so the registration, hooks and drop pool
            // below see bound entries rather than null fields. The path passed in is the folder
            // holding the plugin's own DLL.
            ItemFactory.RegisterAll(Path.GetDirectoryName(Info.Location));
            Hooks.Install();
            DropPool.Install();

            Log.LogInfo($"{PluginName} {PluginVersion} loaded, {Specs.All.Length} items defined.");
        }
    }
}
