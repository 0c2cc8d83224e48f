/*
 * Acts as the BepInEx entry point. Awake sets up logging and two static config entries that other
 * code reads, then registers the items from the plugin's folder and installs the hooks. The logger
 * is assigned first, so later steps can log through it.
 */
using BepInEx;
using BepInEx.Configuration;
using System.IO;

namespace ZoneArtifacts.Legacy
{
    /// <summary>
    /// BepInEx refuses to load this plugin unless these R2API modules are present.
    /// </summary>
    [BepInDependency("com.bepis.r2api.items", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("com.bepis.r2api.language", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("com.bepis.r2api.recalculatestats", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    public class ZoneArtifactsPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// BepInEx uses the GUID to identify the plugin and to name its config file.
        /// </summary>
        public const string PluginGuid    = "com.zoneartifacts.ZoneArtifacts";
        public const string PluginName    = "ZoneArtifacts";
        public const string PluginVersion = "0.2.0";

        internal static BepInEx.Logging.ManualLogSource Log;
        internal static ConfigEntry<bool>  RadiationEnabled;
        internal static ConfigEntry<float> RadiationStrength;

        void Awake()
        {
            Log = Logger;
            RadiationEnabled = Config.Bind("Gameplay", "RadiationEnabled", true,
                "Enable the shared radiation mechanic. Every point of net radiation lowers " +
                "attack speed and lengthens skill cooldowns. Artifacts with radiation " +
                "resistance cancel it. If false, radiation penalties (and the Heart of " +
                "Chornobyl damage bonus) are disabled.");
            // The AcceptableValueRange limits the config value to the range 0 to 3.
            RadiationStrength = Config.Bind("Gameplay", "RadiationStrength", 1f,
                new ConfigDescription(
                    "Scales the radiation penalty (attack speed and skill cooldowns). " +
                    "1 = default, 0.5 = half, 2 = double, 0 = no penalty. Does not " +
                    "change the Heart of Chornobyl damage bonus.",
                    new AcceptableValueRange<float>(0f, 3f)));
            // Info.Location is the path of the plugin assembly, so item assets are loaded relative
            // to that assembly's folder.
            string dir = Path.GetDirectoryName(Info.Location);
            ItemFactory.RegisterAll(dir);
            // The hooks are installed only after every item is registered.
            Hooks.Install();
            Log.LogInfo($"{PluginName} {PluginVersion} loaded, {Specs.All.Length} items defined.");
        }
    }
}
