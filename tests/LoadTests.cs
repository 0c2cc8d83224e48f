/*
 * Loads the plugin and checks its config defaults, its version log line, and that each game hook
 * and event has a handler attached. It also checks that config values are clamped to their ranges.
 */
using System.Reflection;
using BepInEx.Configuration;
using Xunit;

namespace ZoneArtifacts.Tests
{
    public class LoadTests
    {
        [Fact]
        public void LoadBindsTheSettingsInstallsTheHooksAndLogs()
        {
            Fresh.Load();
            Assert.True(ZoneArtifactsPlugin.RadiationEnabled.Value);
            Assert.Equal(1f, ZoneArtifactsPlugin.RadiationStrength.Value);
            Assert.Equal(0.25f, ZoneArtifactsPlugin.ArtifactShare.Value);
            Assert.False(ZoneArtifactsPlugin.AllLunar.Value);
            Assert.True(ZoneArtifactsPlugin.NormalMaps.Value);
            Assert.True(Fresh.Logged("ZoneArtifacts 0.3.3 loaded, 87 items defined."));
            // Each pair names a private static event or hook field; a non-null value shows that a
            // handler was added.
            foreach (var (type, name) in new[] { (typeof(R2API.RecalculateStatsAPI), "GetStatCoefficients"), (typeof(On.RoR2.HealthComponent), "TakeDamage"),
                (typeof(On.RoR2.HealthComponent), "Heal"), (typeof(RoR2.GlobalEventManager), "onServerDamageDealt"),
                (typeof(RoR2.GlobalEventManager), "onCharacterDeathGlobal"), (typeof(RoR2.CharacterBody), "onBodyInventoryChangedGlobal"), (typeof(On.RoR2.Run), "BuildDropTable") })
                Assert.NotNull(type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
        }

        [Fact]
        public void ConfigFileValuesAreReadAndClampedToTheirRanges()
        {
            Fresh.Load("[Gameplay]\nRadiationEnabled = false\nRadiationStrength = 7\n[Drops]\nArtifactShare = 0.01\nAllLunar = true\n");
            Assert.False(ZoneArtifactsPlugin.RadiationEnabled.Value);
            // 7 is above the range and is clamped to 3; a share of 0.01 is raised to 0.05.
            Assert.Equal(3f, ZoneArtifactsPlugin.RadiationStrength.Value);
            Assert.Equal(0.05f, ZoneArtifactsPlugin.ArtifactShare.Value);
            Assert.True(ZoneArtifactsPlugin.AllLunar.Value);
            // Values set in code are clamped too: -1 becomes 0.
            ZoneArtifactsPlugin.RadiationStrength.Value = -1f;
            Assert.Equal(0f, ZoneArtifactsPlugin.RadiationStrength.Value);
        }
    }
}
