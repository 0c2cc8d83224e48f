/*
 * Loads the plugin through Fresh.Load and checks how every ItemSpec in Specs.All becomes a
 * registered ItemDef: English and Russian tokens, tags, tier, a pickup icon and a pickup model,
 * with a logged count for each source. Several tests swap a spec through Patch and restore the
 * saved array in a finally block, so a failing load cannot leak the change into later tests.
 * Others feed the loader files from a temporary folder or pre-register a clashing item. They then
 * read the log and the defs to see which fallback was taken.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using R2API;
using RoR2;
using StandIn;
using UnityEngine;
using Xunit;

namespace ZoneArtifacts.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void EveryItemIsRegisteredWithItsTextTagsAndTier()
        {
            Fresh.Load();
            // 87 is the spec count. The second log line names both ItemDef members the tier is
            // written to, which the loop checks through def.tier and def._itemTierDef.
            Assert.True(Fresh.Logged("Registered 87/87 items."));
            Assert.True(Fresh.Logged("Item tier was written to ItemDef member(s): field tier, field _itemTierDef"));
            Assert.Equal(87, ItemCatalog.itemDefs.Count);
            foreach (ItemSpec s in Specs.All)
            {
                ItemDef def = Fresh.Def(s.Key);
                // ArtifactEffects.Defs is indexed by the spec's Id, so each registered def must
                // land in its own slot.
                Assert.Same(def, ArtifactEffects.Defs[(int)s.Id]);
                Assert.Equal(s.NameEn, LanguageAPI.Get(def.nameToken));
                Assert.Equal(s.NameRu, LanguageAPI.Get(def.nameToken, "ru"));
                Assert.Equal(s.Tier, def.tier);
                // A NoTier spec must leave _itemTierDef null, so the ?. read yields null rather
                // than a tier.
                Assert.Equal(s.Tier == ItemTier.NoTier ? (ItemTier?)null : s.Tier, def._itemTierDef?.tier);
            }
            ItemDef b = Fresh.Def("BATTERY");
            // The test relies on Battery being the first spec.
            ItemSpec bs = Specs.All[0];
            string[] tokens = { b.nameToken, b.pickupToken, b.descriptionToken, b.loreToken };
            Assert.Equal(new[] { "ZA_ITEM_BATTERY_NAME", "ZA_ITEM_BATTERY_PICKUP", "ZA_ITEM_BATTERY_DESC", "ZA_ITEM_BATTERY_LORE" }, tokens);
            // The four English strings come first, then the four Russian ones, each in token
            // order.
            Assert.Equal(new[] { bs.NameEn, bs.PickupEn, bs.DescEn, bs.LoreEn, bs.NameRu, bs.PickupRu, bs.DescRu, bs.LoreRu },
                tokens.Select(t => LanguageAPI.Get(t)).Concat(tokens.Select(t => LanguageAPI.Get(t, "ru"))));
            Assert.Equal("Battery", LanguageAPI.Get(b.nameToken));
            Assert.Equal("Батарейка", LanguageAPI.Get(b.nameToken, "ru"));
            // OnKillEffect leads the tag list of both items checked here, ahead of the spec's own
            // tags.
            Assert.Equal(new[] { ItemTag.OnKillEffect, ItemTag.Utility, ItemTag.Damage }, b.tags);
            Assert.Equal("Tier1Def", b._itemTierDef.name);
            Assert.True(b.canRemove);
            ItemDef rs = Fresh.Def("RADIATION_SICKNESS");
            Assert.Equal(new[] { ItemTag.OnKillEffect, ItemTag.CannotSteal, ItemTag.CannotDuplicate, ItemTag.BrotherBlacklist }, rs.tags);
            // Radiation Sickness is the item the tests expect to be unremovable.
            Assert.False(rs.canRemove);
        }

        [Fact]
        public void EveryItemGetsItsBuiltInIcon()
        {
            Fresh.Load();
            Assert.True(Fresh.Logged("Icons: 87 built-in, 0 from the icons folder, 0 flat-colour fallbacks."));
            foreach (ItemSpec s in Specs.All)
            {
                Sprite icon = Fresh.Def(s.Key).pickupIconSprite;
                // Each icon must be a 16 × 16 sprite whose first pixel is the spec colour, with
                // the leading '#' cut off and full alpha appended.
                Assert.Equal((16, 16), (icon.texture.width, icon.texture.height));
                Assert.Equal(16f, icon.rect.width);
                // The built-in icons are squares of the item's colour.
                Assert.Equal(s.ColorHex.Substring(1) + "ff", Hex(icon.texture.GetPixels32()[0]));
            }
        }

        [Fact]
        public void EveryItemGetsAPickupModelWithItsMeshAndACloneOfTheMysteryMaterial()
        {
            Fresh.Load();
            // Radiation Sickness is the one sphere, so its mesh and albedo checks are skipped in
            // the loop.
            Assert.True(Fresh.Logged("Pickup models: 86 3D models, 1 sphere fallbacks."));
            Material mystery = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/PickupMystery").GetComponentInChildren<Renderer>(true).sharedMaterial;
            foreach (ItemSpec s in Specs.All)
            {
                GameObject prefab = Fresh.Def(s.Key).pickupModelPrefab;
                Assert.Equal("ZA_Pickup_" + s.Key, prefab.name);
                Assert.False(prefab.activeInHierarchy);
                Material mat = prefab.GetComponent<Renderer>().sharedMaterial;
                // Each prefab gets its own copy of the mystery material: same name, different
                // object, so setting its textures leaves the shared one as it was.
                Assert.NotSame(mystery, mat);
                Assert.Equal("matPickupMystery", mat.name);
                ModelPanelParameters panel = prefab.GetComponent<ModelPanelParameters>();
                Assert.Equal((1.5f, 4f, -5f), (panel.minDistance, panel.maxDistance, panel.cameraPositionTransform.localPosition.z));
                Assert.Same(prefab.transform, panel.focusPointTransform.parent);
                if (s.Key == "RADIATION_SICKNESS") continue;
                Mesh mesh = prefab.GetComponent<MeshFilter>().sharedMesh;
                // The bundled models are single triangles, with 3 vertices and 3 indices each, and
                // each mesh is named after its key.
                Assert.Equal(("ZA_" + s.Key, 3, 3), (mesh.name, mesh.vertexCount, mesh.triangles.Length));
                Assert.Equal("ZA_" + s.Key + "_albedo", mat.GetTexture("_MainTex").name);
            }
            // This is checked after every clone was textured, to show the source material kept its
            // own texture.
            Assert.Equal("texMystery", mystery.GetTexture("_MainTex").name);
        }

        [Fact]
        public void AnUnknownOrNullTagIsLoggedAndSkipped()
        {
            ItemSpec[] saved = (ItemSpec[])Specs.All.Clone();
            try
            {
                // One name ItemTag does not know and one null entry: both are skipped, and the
                // item still registers.
                Patch("BATTERY", s => s.Tags = new[] { "Utility", "Sparkly", null });
                Fresh.Load();
            }
            finally { saved.CopyTo(Specs.All, 0); }
            Assert.Equal(new[] { ItemTag.OnKillEffect, ItemTag.Utility }, Fresh.Def("BATTERY").tags);
            Assert.True(Fresh.Logged("Unknown ItemTag 'Sparkly' on BATTERY, skipped."));
            // A null tag is logged as an empty name.
            Assert.True(Fresh.Logged("Unknown ItemTag '' on BATTERY, skipped."));
            Assert.True(Fresh.Logged("Registered 87/87 items."));
        }

        [Fact]
        public void AllLunarTurnsEveryTieredItemLunarButNotRadiationSickness()
        {
            Fresh.Load("[Drops]\nAllLunar = true\n");
            foreach (ItemSpec s in Specs.All)
            {
                ItemDef def = Fresh.Def(s.Key);
                bool rs = s.Key == "RADIATION_SICKNESS";
                // AllLunar moves every tiered item to Lunar with LunarTierDef. Radiation Sickness
                // keeps NoTier, no tier def and canRemove false.
                Assert.Equal(rs ? ItemTier.NoTier : ItemTier.Lunar, def.tier);
                Assert.Equal(rs ? null : "LunarTierDef", def._itemTierDef?.name);
                Assert.Equal(!rs, def.canRemove);
            }
        }

        [Fact]
        public void AnItemRefusedByItemApiOrThrowingIsLoggedAndNotCounted()
        {
            // Carries the name the plugin's Battery registers under. ItemAPI.Add therefore refuses
            // the plugin's copy, and the later lookup for BATTERY finds this def.
            ItemDef taken = new ItemDef { name = "ZA_BATTERY" };
            ItemSpec[] saved = (ItemSpec[])Specs.All.Clone();
            try
            {
                // Null tags make registering CRYSTAL throw, which the loader logs and moves past.
                Patch("CRYSTAL", s => s.Tags = null);
                Fresh.Load();   // the config folder, with no config file
                // As Fresh.Load, with another mod's item added between the reset and the load.
                Host.Reset();
                // Every writable static field of ItemFactory goes back to its default. Readonly
                // and const fields are skipped, and TierMembers is emptied in place on the next
                // line instead.
                foreach (FieldInfo f in typeof(ItemFactory).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                    if (!f.IsInitOnly && !f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                ((IList)typeof(ItemFactory).GetField("TierMembers", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
                // Defs keeps its length, one slot per ZId; only its entries are cleared, so a
                // failed item leaves its slot null.
                Array.Clear(ArtifactEffects.Defs, 0, ArtifactEffects.Defs.Length);
                Assert.True(ItemAPI.Add(new CustomItem(taken, new ItemDisplayRule[0])));
                Host.LoadPlugin<ZoneArtifactsPlugin>();
            }
            finally { saved.CopyTo(Specs.All, 0); }
            Assert.True(Fresh.Logged("ItemAPI.Add refused BATTERY."));
            Assert.True(Fresh.Logged("Failed to register item CRYSTAL: System.NullReferenceException"));
            // 87 specs less the refused Battery and the throwing Crystal make 85. The catalog
            // holds those plus the other mod's item, 86.
            Assert.True(Fresh.Logged("Registered 85/87 items."));
            Assert.Null(ArtifactEffects.Defs[(int)ZId.Battery]);
            Assert.Null(ArtifactEffects.Defs[(int)ZId.Crystal]);
            Assert.Same(Fresh.Def("CAVITY"), ArtifactEffects.Defs[(int)ZId.Cavity]);
            Assert.Same(taken, Fresh.Def("BATTERY"));
            Assert.Equal(86, ItemCatalog.itemDefs.Count);
        }

        [Fact]
        public void AnIconInTheIconsFolderComesFirstAndAnUndecodableOneFallsThrough()
        {
            // Named by process id, and deleted in the finally block once the load has read the
            // files.
            string dir = Path.Combine(Path.GetTempPath(), "za-reg-" + Environment.ProcessId);
            string bad = Path.Combine(dir, "icons", "crystal.png");
            Directory.CreateDirectory(Path.Combine(dir, "icons"));
            try
            {
                // Crystal's orange icon in place of Battery's yellow one.
                using (Stream from = typeof(ItemFactory).Assembly.GetManifestResourceStream("ZoneArtifacts.icons.crystal.png"))
                using (Stream to = File.Create(Path.Combine(dir, "icons", "battery.png")))
                    from.CopyTo(to);
                // Text under a .png name, so decoding fails and Crystal falls through to its
                // built-in icon.
                File.WriteAllText(bad, "not an image");
                // The plugin path need not exist: the icons folder is looked up beside it.
                Fresh.Load(null, Path.Combine(dir, "ZoneArtifacts.dll"));
            }
            finally { Directory.Delete(dir, true); }
            // Battery now shows Crystal's colour from the folder file. Crystal shows the same
            // colour from its built-in icon, after its own file failed.
            Assert.Equal("ff7a3dff", Hex(Fresh.Def("BATTERY").pickupIconSprite.texture.GetPixels32()[0]));
            Assert.Equal("ff7a3dff", Hex(Fresh.Def("CRYSTAL").pickupIconSprite.texture.GetPixels32()[0]));
            Assert.True(Fresh.Logged("Icon file could not be decoded: " + bad));
            Assert.True(Fresh.Logged("Icons: 86 built-in, 1 from the icons folder, 0 flat-colour fallbacks."));
        }

        [Fact]
        public void AnIconWithNoSourceIsAFlatSquareOfItsColourOrMagenta()
        {
            ItemSpec[] saved = (ItemSpec[])Specs.All.Clone();
            try
            {
                // none.png has no usable source, so both items fall back to a flat square.
                Patch("BATTERY", s => { s.IconFile = "none.png"; s.ColorHex = "#123456"; });
                Patch("CRYSTAL", s => { s.IconFile = "none.png"; s.ColorHex = "orange"; });
                Fresh.Load();
            }
            finally { saved.CopyTo(Specs.All, 0); }
            Texture2D b = Fresh.Def("BATTERY").pickupIconSprite.texture, c = Fresh.Def("CRYSTAL").pickupIconSprite.texture;
            Assert.Equal((16, 16), (b.width, b.height));
            // Pixel 255 is the last of 16 × 16, so the fill reaches the far corner.
            Assert.Equal("123456ff", Hex(b.GetPixels32()[255]));
            // A colour name is not accepted here, so Crystal's square comes out magenta.
            Assert.Equal("ff00ffff", Hex(c.GetPixels32()[0]));
            Assert.True(Fresh.Logged("No usable icon for none.png; using a flat colour square."));
            Assert.True(Fresh.Logged("Icons: 85 built-in, 0 from the icons folder, 2 flat-colour fallbacks."));
        }

        [Fact]
        public void Zam1AndZam2ModelsAreReadIntoMeshesTexturesAndMaterials()
        {
            Fresh.Load();
            // BATTERY is ZAM1: 1x1 RGBA palettes, tangents derived from the normals.
            GameObject p1 = Fresh.Def("BATTERY").pickupModelPrefab;
            Mesh m1 = p1.GetComponent<MeshFilter>().sharedMesh;
            Assert.Equal(new[] { new Vector3(0f, 0.5f, 0f), new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, -0.5f, 0f) }, m1.vertices);
            Assert.Equal(new[] { 0, 1, 2 }, m1.triangles);
            Assert.Equal(new Vector2(0.5f, 1f), m1.uv[0]);
            // The derived tangent of the third vertex points along +X with handedness 1.
            Assert.Equal(new Vector4(1f, 0f, 0f, 1f), m1.tangents[2]);
            Material mat1 = p1.GetComponent<Renderer>().sharedMaterial;
            Texture2D albedo1 = (Texture2D)mat1.GetTexture("_MainTex");
            // The ZAM1 albedo is a single-pixel texture of the palette colour.
            Assert.Equal((1, 1, "e8c33aff"), (albedo1.width, albedo1.height, Hex(albedo1.GetPixels32()[0])));
            Assert.Equal("ZA_BATTERY_emission", mat1.GetTexture("_EmTex").name);
            Assert.Null(mat1.GetTexture("_NormalTex"));
            Assert.Equal(0f, mat1.GetFloat("_NormalStrength"));
            Assert.Equal("ffffffff", Hex(mat1.GetColor("_Color")));
            // MICA is ZAM2: PNG albedo and normal map, no emission map, stored tangents.
            GameObject p2 = Fresh.Def("MICA").pickupModelPrefab;
            Mesh m2 = p2.GetComponent<MeshFilter>().sharedMesh;
            Assert.Equal(m1.vertices, m2.vertices);
            Assert.Equal(new[] { 0, 1, 2 }, m2.triangles);
            Assert.Equal(new Vector4(1f, 0f, 0f, 1f), m2.tangents[0]);
            Material mat2 = p2.GetComponent<Renderer>().sharedMaterial;
            Texture2D albedo2 = (Texture2D)mat2.GetTexture("_MainTex"), normal = (Texture2D)mat2.GetTexture("_NormalTex");
            // The ZAM2 albedo is compressed to DXT5 with mipmaps, sampled as sRGB, and left
            // unreadable from the CPU.
            Assert.Equal((16, 16, true, false, TextureFormat.DXT5, false), (albedo2.width, albedo2.height, albedo2.mipmap, albedo2.linear, albedo2.format, albedo2.isReadable));
            // The normal map stays uncompressed RGBA32 and linear, since normal data must not be
            // gamma-corrected.
            Assert.Equal(("ZA_MICA_normal", 16, true, TextureFormat.RGBA32, false), (normal.name, normal.width, normal.linear, normal.format, normal.isReadable));
            Assert.Equal(1f, mat2.GetFloat("_NormalStrength"));
            // With no emission map, the shared black texture fills _EmTex while _EmPower is still
            // set.
            Assert.Same(Texture2D.blackTexture, mat2.GetTexture("_EmTex"));
            Assert.Equal(1.6f, mat2.GetFloat("_EmPower"), 3);
        }

        [Fact]
        public void NormalMapsOffLeavesZam2ModelsWithoutANormalMap()
        {
            Fresh.Load("[Models]\nNormalMaps = false\n");
            GameObject prefab = Fresh.Def("MICA").pickupModelPrefab;
            Material mat = prefab.GetComponent<Renderer>().sharedMaterial;
            Assert.Null(mat.GetTexture("_NormalTex"));
            Assert.Equal(0f, mat.GetFloat("_NormalStrength"));
            Assert.Equal("ZA_MICA_albedo", mat.GetTexture("_MainTex").name);
            // The normal map is still read past, so the mesh after it comes out whole.
            Mesh mesh = prefab.GetComponent<MeshFilter>().sharedMesh;
            Assert.Equal((3, 0.5f), (mesh.vertexCount, mesh.vertices[2].x));
            Assert.Equal(new[] { 0, 1, 2 }, mesh.triangles);
            Assert.True(Fresh.Logged("Pickup models: 86 3D models, 1 sphere fallbacks."));
        }

        [Fact]
        public void NoModelGivesASphereTintedItsColourOrWhite()
        {
            ItemSpec[] saved = (ItemSpec[])Specs.All.Clone();
            try
            {
                // A missing model file plus a colour name gives the sphere fallback with a white
                // tint.
                Patch("BATTERY", s => { s.ModelFile = "missing.zam"; s.ColorHex = "yellow"; });
                Fresh.Load();
            }
            finally { saved.CopyTo(Specs.All, 0); }
            GameObject rs = Fresh.Def("RADIATION_SICKNESS").pickupModelPrefab;
            Assert.Equal("Sphere", rs.GetComponent<MeshFilter>().sharedMesh.name);
            Assert.Null(rs.GetComponent<Collider>());
            // The fallback sphere carries no collider and is scaled to 0.55.
            Assert.Equal(0.55f, rs.transform.localScale.x, 3);
            Material mat = rs.GetComponent<Renderer>().sharedMaterial;
            Assert.Equal("8cff3aff", Hex(mat.GetColor("_Color")));
            // The emission colour is the tint at 60%: 0x8c × 0.6 = 84 = 0x54, and alpha 0.6 × 255
            // = 153 = 0x99.
            Assert.Equal("54992399", Hex(mat.GetColor("_EmColor")));
            GameObject b = Fresh.Def("BATTERY").pickupModelPrefab;
            Assert.Equal("Sphere", b.GetComponent<MeshFilter>().sharedMesh.name);
            Assert.Equal("ffffffff", Hex(b.GetComponent<Renderer>().sharedMaterial.GetColor("_Color")));
            Assert.True(Fresh.Logged("Pickup models: 85 3D models, 2 sphere fallbacks."));
        }

        /// <summary>Puts a changed copy of a spec in Specs.All; the caller restores the array.</summary>
        private static void Patch(string key, Action<ItemSpec> change)
        {
            // FindIndex gives -1 for an unknown key, and indexing with -1 then throws.
            int i = Array.FindIndex(Specs.All, s => s.Key == key);
            // MemberwiseClone is protected, so it is reached through reflection. The shallow copy
            // leaves the original spec unchanged, and the caller's saved array still holds it for
            // the restore.
            ItemSpec copy = (ItemSpec)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Specs.All[i], null);
            change(copy);
            Specs.All[i] = copy;
        }

        /// <summary>
        /// Lower-case RGBA hex with two digits a channel: (255, 0, 255, 255) gives ff00ffff.
        /// </summary>
        private static string Hex(Color32 c) { return $"{c.r:x2}{c.g:x2}{c.b:x2}{c.a:x2}"; }
    }
}
