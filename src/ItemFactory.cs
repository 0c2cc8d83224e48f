/*
 * Turns each entry of Specs.All into a RoR2 ItemDef, registers its English and Russian text with
 * LanguageAPI and the def with ItemAPI, and stores accepted defs in ArtifactEffects.Defs by spec
 * Id. For every spec, Register builds tokens and tags and picks an icon: a file in the icons
 * folder, then an embedded resource, then a flat colour square. It then builds a pickup prefab
 * from an embedded binary model or a sphere, and writes the tier into the ItemDef members of type
 * ItemTier or ItemTierDef that reflection finds. Static counters and the TierMembers list build up
 * across all specs and are summarised in log lines at the end of RegisterAll. RegisterAll must run
 * first because it creates the inactive _holder that MakeModel parents each prefab to. A spec that
 * throws is logged and does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace ZoneArtifacts
{
    /// <summary>
    /// Builds one <see cref="ItemDef"/> per item spec and registers it with R2API.
    /// </summary>
    internal static class ItemFactory
    {
        // ---- model loading state (all optional, see LoadModel) -------------------------------
        private sealed class ModelData
        {
            /// <summary>
            /// Filled by LoadModel or LoadTextured. Both return null rather than a ModelData whose
            /// Mesh is null, so code that gets a ModelData can rely on Mesh being set.
            /// </summary>
            public Mesh Mesh;
            /// <summary>
            /// ZAM1 always creates both palettes. For textured models Albedo is required, but
            /// Emission may be null when its blob was empty or did not decode; ApplyModelMaterial
            /// then uses black.
            /// </summary>
            public Texture2D Albedo;
            public Texture2D Emission;
            public Texture2D Normal;   // textured models only
            /// <summary>
            /// True only for the ZAM2 layout. It gates use of the normal map and the smoothness and
            /// specular overrides in ApplyModelMaterial.
            /// </summary>
            public bool Textured;
            // per-model material tuning; 0 means "use the default"
            public float Smoothness;
            public float Specular;
            /// <summary>
            /// Read as raw floats from the ZAM2 header. ApplyModelMaterial treats any value not
            /// above zero as unset, so negative values also fall back to the defaults.
            /// </summary>
            public float EmPower;
        }

        /// <summary>
        /// Because the holder is inactive, prefabs parented under it are inactive in the hierarchy.
        /// DontDestroyOnLoad keeps them across scene loads.
        /// </summary>
        private static GameObject _holder;       // inactive parent for the pickup prefabs
        /// <summary>
        /// Limits the reflection dump of ItemDef members to one log entry, however many specs find
        /// no tier member.
        /// </summary>
        private static bool _dumpedItemDef;
        /// <summary>
        /// These counters only feed the summary log in RegisterAll. Each LoadSprite call that
        /// reaches a return bumps exactly one icon counter, and MakeModel bumps at most one model
        /// counter.
        /// </summary>
        private static int _iconsFromDisk, _iconsEmbedded, _iconsFallback;
        private static int _modelsBuiltIn, _modelsFallback;
        /// <summary>
        /// Restricts the shader property listing to the first material that ApplyModelMaterial
        /// handles.
        /// </summary>
        private static bool _loggedShader;
        // The magic number tells the two 3D-model formats apart (see LoadModel).
        private const int MagicZam1 = 0x314D415A; // raw RGBA palettes + mesh
        private const int MagicZam2 = 0x324D415A; // albedo/emission/normal maps + mesh w/ tangents

        internal static void RegisterAll(string pluginDir)
        {
            // The holder is created before the loop because MakeModel parents every pickup prefab
            // to _holder.transform.
            _holder = new GameObject("ZoneArtifacts_PickupPrefabs");
            _holder.SetActive(false);
            UnityEngine.Object.DontDestroyOnLoad(_holder);

            string iconDir = Path.Combine(pluginDir, "icons");
            int ok = 0;
            foreach (ItemSpec s in Specs.All)
            {
                // The try wraps each spec, so a spec that throws is logged and skipped. ok counts
                // only specs that ItemAPI accepted, so the first summary line reads accepted out
                // of total.
                try
                {
                    if (Register(s, iconDir)) ok++;
                }
                catch (Exception e)
                {
                    ZoneArtifactsPlugin.Log.LogError("Failed to register item " + s.Key + ": " + e);
                }
            }
            ZoneArtifactsPlugin.Log.LogInfo("Registered " + ok + "/" + Specs.All.Length + " items.");
            ZoneArtifactsPlugin.Log.LogInfo("Icons: " + _iconsEmbedded + " built-in, " + _iconsFromDisk +
                " from the icons folder, " + _iconsFallback + " flat-colour fallbacks.");
            ZoneArtifactsPlugin.Log.LogInfo("Pickup models: " + _modelsBuiltIn + " 3D models, " + _modelsFallback +
                " sphere fallbacks.");
            // TierMembers is empty only when no spec found any tier member on ItemDef; the warning
            // refers back to the dump written by DumpItemDefMembers.
            ZoneArtifactsPlugin.Log.LogInfo(TierMembers.Count == 0
                ? "WARNING: no tier member was found on ItemDef; items will not drop (see the ItemDef member dump above)."
                : "Item tier was written to ItemDef member(s): " + string.Join(", ", TierMembers.ToArray()));
        }

        /// <summary>
        /// Holds distinct entries such as "field " or "property " plus a member name, added by
        /// Remember across all specs in first-seen order.
        /// </summary>
        private static readonly List<string> TierMembers = new List<string>();

        // ------------------------------------------------------------------ effective tier

        internal static ItemTier TierOf(ItemSpec s)
        {
            // Untiered items stay untiered.
            if (s.Tier == ItemTier.NoTier) return ItemTier.NoTier;
            // AllLunar may be null if the config entry is not bound; only when it exists and is
            // true are tiered items promoted. Example: a Tier2 spec stays Tier2 with the option
            // off or unbound and becomes Lunar with it on, while a NoTier spec stays NoTier either
            // way.
            return ZoneArtifactsPlugin.AllLunar != null && ZoneArtifactsPlugin.AllLunar.Value
                ? ItemTier.Lunar
                : s.Tier;
        }

        // ------------------------------------------------------------------ registration

        private static string Token(ItemSpec s, string part) { return "ZA_ITEM_" + s.Key + "_" + part; }

        /// <summary>
        /// Returns true only when ItemAPI accepted the def. A false return is counted as a failure
        /// in RegisterAll but raises no exception.
        /// </summary>
        private static bool Register(ItemSpec s, string iconDir)
        {
            ItemDef def = ScriptableObject.CreateInstance<ItemDef>();
            def.name = "ZA_" + s.Key;
            // Tokens follow ZA_ITEM_<Key>_<PART>, so key FOO gives ZA_ITEM_FOO_NAME. The same four
            // tokens are bound to text below, so the parts used here and in the LanguageAPI calls
            // must match.
            def.nameToken = Token(s, "NAME");
            def.pickupToken = Token(s, "PICKUP");
            def.descriptionToken = Token(s, "DESC");
            def.loreToken = Token(s, "LORE");
            def.canRemove = s.Tier != ItemTier.NoTier;   // untiered items cannot be removed
            def.hidden = false;
            def.tags = BuildTags(s);

            // If neither the disk file nor the embedded resource decodes, LoadSprite builds a
            // square in the spec colour.
            def.pickupIconSprite = LoadSprite(Path.Combine(iconDir, s.IconFile), s.IconFile, s.ColorHex);
            def.pickupModelPrefab = MakeModel(s);
            // TierOf is evaluated here, so the AllLunar setting only affects items if it is
            // readable when registration runs.
            AssignTier(def, TierOf(s), s.Key);

            // The two-argument overload adds default-language text; the Russian strings are added
            // separately under the "ru" language.
            LanguageAPI.Add(Token(s, "NAME"), s.NameEn);
            LanguageAPI.Add(Token(s, "PICKUP"), s.PickupEn);
            LanguageAPI.Add(Token(s, "DESC"), s.DescEn);
            LanguageAPI.Add(Token(s, "LORE"), s.LoreEn);
            LanguageAPI.Add(Token(s, "NAME"), s.NameRu, "ru");
            LanguageAPI.Add(Token(s, "PICKUP"), s.PickupRu, "ru");
            LanguageAPI.Add(Token(s, "DESC"), s.DescRu, "ru");
            LanguageAPI.Add(Token(s, "LORE"), s.LoreRu, "ru");

            // An empty display-rule array is passed, so no character display rules are defined for
            // the item.
            bool added = ItemAPI.Add(new CustomItem(def, new ItemDisplayRule[0]));
            // ArtifactEffects.Defs is filled only for accepted items, indexed by the spec's Id.
            if (added) ArtifactEffects.Defs[(int)s.Id] = def;
            else ZoneArtifactsPlugin.Log.LogWarning("ItemAPI.Add refused " + s.Key + ".");
            return added;
        }

        private static ItemTag[] BuildTags(ItemSpec s)
        {
            // OnKillEffect is always added first, whatever the spec lists. Names are parsed
            // case-sensitively against ItemTag, and an unknown name is logged and dropped without
            // failing the item. Example: Tags {"Damage", "Bogus"} yields OnKillEffect, Damage.
            List<ItemTag> tags = new List<ItemTag> { ItemTag.OnKillEffect };
            foreach (string name in s.Tags)
            {
                try { tags.Add((ItemTag)Enum.Parse(typeof(ItemTag), name)); }
                catch (ArgumentException) { ZoneArtifactsPlugin.Log.LogWarning("Unknown ItemTag '" + name + "' on " + s.Key + ", skipped."); }
            }
            return tags.ToArray();
        }

        // The tier member differs between game versions, so every writable ItemTier or
        // ItemTierDef member on ItemDef is set.
        private static void AssignTier(ItemDef def, ItemTier tier, string key)
        {
            // When this is null (NoTier or a failed load), only ItemTier-typed members are written
            // below.
            ItemTierDef tierDef = LoadTierDef(tier);
            bool any = false;

            // Non-public fields are included so that private backing fields also receive the
            // value. Each match is recorded in TierMembers and counts toward any.
            foreach (FieldInfo f in typeof(ItemDef).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(ItemTier))
                {
                    f.SetValue(def, tier);
                    Remember("field " + f.Name);
                    any = true;
                }
                else if (tierDef != null && f.FieldType == typeof(ItemTierDef))
                {
                    f.SetValue(def, tierDef);
                    Remember("field " + f.Name);
                    any = true;
                }
            }
            foreach (PropertyInfo p in typeof(ItemDef).GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // Read-only properties are skipped because SetValue cannot write them, and
                // indexers are skipped because they would need index arguments.
                if (!p.CanWrite || p.GetIndexParameters().Length != 0) continue;
                if (p.PropertyType == typeof(ItemTier))
                {
                    p.SetValue(def, tier, null);
                    Remember("property " + p.Name);
                    any = true;
                }
                else if (tierDef != null && p.PropertyType == typeof(ItemTierDef))
                {
                    p.SetValue(def, tierDef, null);
                    Remember("property " + p.Name);
                    any = true;
                }
            }
            // any stays false only if no writable field or property of either type exists. The
            // item is still registered, and the RegisterAll summary will then warn that items will
            // not drop.
            if (!any)
            {
                ZoneArtifactsPlugin.Log.LogWarning("No ItemTier/ItemTierDef member found on ItemDef for " + key + ".");
                DumpItemDefMembers();
            }
        }

        /// <summary>
        /// The Contains check keeps TierMembers free of duplicates. The list grows by matching
        /// member, not by item, so it stays small.
        /// </summary>
        private static void Remember(string member)
        {
            if (!TierMembers.Contains(member)) TierMembers.Add(member);
        }

        /// <summary>
        /// Maps the five drop tiers to addressable asset paths. Any other tier, including NoTier,
        /// returns null without touching Addressables.
        /// </summary>
        private static ItemTierDef LoadTierDef(ItemTier tier)
        {
            string path;
            switch (tier)
            {
                case ItemTier.Tier1: path = "RoR2/Base/Common/Tier1Def.asset"; break;
                case ItemTier.Tier2: path = "RoR2/Base/Common/Tier2Def.asset"; break;
                case ItemTier.Tier3: path = "RoR2/Base/Common/Tier3Def.asset"; break;
                case ItemTier.Boss: path = "RoR2/Base/Common/BossTierDef.asset"; break;
                case ItemTier.Lunar: path = "RoR2/Base/Common/LunarTierDef.asset"; break;
                default: return null;
            }
            try
            {
                // WaitForCompletion blocks until the load finishes, which makes this call
                // synchronous. A failed load is caught and logged, and the caller then writes only
                // ItemTier members.
                AsyncOperationHandle<ItemTierDef> handle = Addressables.LoadAssetAsync<ItemTierDef>(path);
                return handle.WaitForCompletion();
            }
            catch (Exception ex)
            {
                ZoneArtifactsPlugin.Log.LogWarning("Could not load tier def '" + path + "' (" + ex.GetType().Name + "); only ItemTier members will be set.");
                return null;
            }
        }

        private static void DumpItemDefMembers()
        {
            // The flag is set before the string is built, so the dump runs at most once per
            // session.
            if (_dumpedItemDef) return;
            _dumpedItemDef = true;
            System.Text.StringBuilder sb = new System.Text.StringBuilder("ItemDef members in this game version: ");
            foreach (FieldInfo f in typeof(ItemDef).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                sb.Append(f.FieldType.Name).Append(' ').Append(f.Name).Append("; ");
            foreach (PropertyInfo p in typeof(ItemDef).GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                sb.Append("[prop] ").Append(p.PropertyType.Name).Append(' ').Append(p.Name).Append("; ");
            ZoneArtifactsPlugin.Log.LogWarning(sb.ToString());
        }

        // ------------------------------------------------------------------ icons

        private static Sprite LoadSprite(string diskPath, string fileName, string colorHex)
        {
            // Sources are tried in order: the file under iconDir, then the embedded resource with
            // the same file name, then a 16x16 square in the spec colour.
            Sprite s = null;

            try
            {
                // A file that exists but fails to decode, or throws while reading, falls through
                // to the embedded copy instead of ending the search.
                if (File.Exists(diskPath))
                {
                    s = SpriteFromBytes(File.ReadAllBytes(diskPath));
                    if (s != null) _iconsFromDisk++;
                    else ZoneArtifactsPlugin.Log.LogWarning("Icon file could not be decoded: " + diskPath);
                }
            }
            catch (Exception e) { ZoneArtifactsPlugin.Log.LogWarning("Icon load failed for " + diskPath + ": " + e.Message); }

            if (s == null)
            {
                try
                {
                    s = SpriteFromBytes(ReadEmbedded(fileName));
                    if (s != null) _iconsEmbedded++;
                }
                catch (Exception e) { ZoneArtifactsPlugin.Log.LogWarning("Embedded icon failed for " + fileName + ": " + e.Message); }
            }
            if (s != null) return s;

            _iconsFallback++;
            ZoneArtifactsPlugin.Log.LogWarning("No usable icon for " + fileName + "; using a flat colour square. Embedded resources: " +
                string.Join(", ", typeof(ItemFactory).Assembly.GetManifestResourceNames()));
            Color c;
            // An unparsable ColorHex gives magenta here, while MakeModel uses white for the same
            // case.
            if (!ColorUtility.TryParseHtmlString(colorHex, out c)) c = Color.magenta;
            Texture2D tex = new Texture2D(16, 16, TextureFormat.RGBA32, false);
            Color[] px = new Color[16 * 16];
            for (int i = 0; i < px.Length; i++) px[i] = c;
            tex.SetPixels(px);
            tex.Apply();
            return Sprite.Create(tex, new Rect(0, 0, 16, 16), new Vector2(0.5f, 0.5f));
        }

        /// <summary>
        /// Null or empty input, or bytes that LoadImage cannot decode, give null. LoadImage resizes
        /// the texture to the image, so the sprite rect uses tex.width and tex.height read after
        /// decoding.
        /// </summary>
        private static Sprite SpriteFromBytes(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            Texture2D tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
            if (!ImageConversion.LoadImage(tex, bytes)) return null;
            tex.filterMode = FilterMode.Bilinear;
            tex.wrapMode = TextureWrapMode.Clamp;
            return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        }

        private static byte[] ReadEmbedded(string fileName)
        {
            // IconFile a.png is looked up as the manifest resource ZoneArtifacts.icons.a.png.
            return ReadResource("ZoneArtifacts.icons." + fileName);
        }

        private static byte[] ReadResource(string resourceName)
        {
            using (Stream stream = typeof(ItemFactory).Assembly.GetManifestResourceStream(resourceName))
            {
                // A missing resource yields null, which SpriteFromBytes and LoadModel both treat
                // as absent rather than as an error.
                if (stream == null) return null;
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        // ------------------------------------------------------------------ 3D pickup model

        /// <summary>
        /// Reads an embedded pickup-model container. Two layouts, told apart by the magic number:
        ///   ZAM1 - raw RGBA albedo and emission palettes, mesh without stored tangents.
        ///   ZAM2 - albedo / emission / normal PNGs, mesh with stored tangents.
        /// Returns null if the resource is missing or unusable; the caller falls back to a sphere.
        /// </summary>
        private static ModelData LoadModel(string fileName, string meshName)
        {
            byte[] bytes = ReadResource("ZoneArtifacts.models." + fileName);
            if (bytes == null) return null;
            // Truncated data makes BinaryReader throw EndOfStreamException. That reaches
            // MakeModel, which logs it and uses the sphere.
            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                // The first Int32 selects the layout. ZAM2 hands the reader to LoadTextured
                // positioned just after the magic; any value other than ZAM1 or ZAM2 returns null.
                int magic = br.ReadInt32();
                if (magic == MagicZam2) return LoadTextured(br, meshName);
                if (magic != MagicZam1) return null;

                // The ZAM1 header holds the palette width and height, each 1 to 64, shared by both
                // palettes. Example: 8x4 gives 32 pixels at 4 bytes, 128 bytes per palette, albedo
                // then emission, followed directly by the mesh.
                int aw = br.ReadInt32(), ah = br.ReadInt32();
                if (aw <= 0 || ah <= 0 || aw > 64 || ah > 64) return null;

                ModelData data = new ModelData();
                data.Albedo = ReadPalette(br, aw, ah, meshName + "_albedo");
                data.Emission = ReadPalette(br, aw, ah, meshName + "_emission");
                data.Mesh = ReadMesh(br, meshName, false);
                return data.Mesh != null ? data : null;
            }
        }

        private static ModelData LoadTextured(BinaryReader br, string meshName)
        {
            // After the magic, the ZAM2 header holds the texture size, a reserved Int32, and three
            // floats for smoothness, specular and emission power. Three length-prefixed image
            // blobs and the mesh follow.
            int texSize = br.ReadInt32();
            br.ReadInt32();   // reserved
            // texSize is only range-checked, 16 to 4096; the decoded images keep their own
            // dimensions.
            if (texSize < 16 || texSize > 4096) return null;

            ModelData data = new ModelData();
            data.Textured = true;
            data.Smoothness = br.ReadSingle();
            data.Specular = br.ReadSingle();
            data.EmPower = br.ReadSingle();

            // All three blobs are read even when normal maps are off, so the reader ends up at the
            // start of the mesh data.
            byte[] albedo = ReadBlob(br);
            byte[] emission = ReadBlob(br);
            byte[] normal = ReadBlob(br);
            data.Albedo = DecodeImage(albedo, meshName + "_albedo", false, true);
            // Albedo is the only required image. Missing or undecodable emission or normal blobs
            // just leave those fields null.
            if (data.Albedo == null) return null;
            data.Emission = DecodeImage(emission, meshName + "_emission", false, true);
            // A null NormalMaps entry counts as enabled. The normal map decodes as linear and
            // uncompressed; albedo and emission decode as non-linear and are compressed.
            if (ZoneArtifactsPlugin.NormalMaps == null || ZoneArtifactsPlugin.NormalMaps.Value)
                data.Normal = DecodeImage(normal, meshName + "_normal", true, false);

            data.Mesh = ReadMesh(br, meshName, true);
            return data.Mesh != null ? data : null;
        }

        private static byte[] ReadBlob(BinaryReader br)
        {
            // Each blob is an Int32 length followed by that many bytes. Negative lengths, or
            // lengths above 64 << 20 = 67,108,864 bytes, throw; zero means no image and returns
            // null.
            int n = br.ReadInt32();
            if (n < 0 || n > 64 << 20) throw new InvalidDataException("bad image length " + n);
            return n == 0 ? null : br.ReadBytes(n);
        }

        /// <summary>
        /// Decodes a PNG into a mipmapped runtime texture and, when <paramref name="compress"/> is set,
        /// compresses it before uploading.
        /// </summary>
        private static Texture2D DecodeImage(byte[] bytes, string name, bool linear, bool compress)
        {
            if (bytes == null || bytes.Length == 0) return null;
            // The image is decoded into this non-mipmapped staging texture, then its pixels are
            // copied into a texture created with mipmaps and the requested colour space. The
            // staging texture is destroyed on both the failure and success paths.
            Texture2D staged = new Texture2D(4, 4, TextureFormat.RGBA32, false, linear);
            if (!ImageConversion.LoadImage(staged, bytes, false))
            {
                UnityEngine.Object.Destroy(staged);
                return null;
            }

            Texture2D tex = new Texture2D(staged.width, staged.height, TextureFormat.RGBA32, true, linear);
            tex.SetPixels32(staged.GetPixels32());
            UnityEngine.Object.Destroy(staged);
            tex.name = name;
            tex.wrapMode = TextureWrapMode.Clamp;
            tex.filterMode = FilterMode.Trilinear;
            // The first Apply builds the mip levels while the texture is still readable, and
            // Compress works on that data. The final Apply(false, true) uploads without rebuilding
            // mips and makes the texture non-readable, so its pixels cannot be read back
            // afterwards.
            tex.Apply(true, false);
            if (compress)
            {
                try { tex.Compress(true); }
                catch (Exception e) { ZoneArtifactsPlugin.Log.LogWarning("Texture " + name + " could not be compressed (" + e.Message + "); keeping it uncompressed."); }
            }
            tex.Apply(false, true);
            // DontUnloadUnusedAsset stops Resources.UnloadUnusedAssets from freeing the texture.
            tex.hideFlags = HideFlags.DontUnloadUnusedAsset;
            return tex;
        }

        private static Mesh ReadMesh(BinaryReader br, string meshName, bool storedTangents)
        {
            // Each vertex holds a position (3 floats), a normal (3) and a UV (2), plus a tangent
            // (4) when tangents are stored: 32 or 48 bytes per vertex. The vertex count must be 1
            // to 200000.
            int vc = br.ReadInt32();
            if (vc <= 0 || vc > 200000) return null;
            Vector3[] verts = new Vector3[vc];
            Vector3[] norms = new Vector3[vc];
            Vector2[] uvs = new Vector2[vc];
            Vector4[] tangs = new Vector4[vc];
            for (int i = 0; i < vc; i++)
            {
                verts[i] = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                norms[i] = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                uvs[i] = new Vector2(br.ReadSingle(), br.ReadSingle());
                if (storedTangents)
                {
                    tangs[i] = new Vector4(br.ReadSingle(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                }
                else
                {
                    // No stored tangents: derive one from the normal.
                    Vector3 t = Vector3.Cross(norms[i], Vector3.up);
                    // A normal pointing straight up or down gives a cross product with squared
                    // length under 1e-6, so world right is used instead; w = 1 sets the bitangent
                    // sign.
                    if (t.sqrMagnitude < 1e-6f) t = Vector3.right;
                    t.Normalize();
                    tangs[i] = new Vector4(t.x, t.y, t.z, 1f);
                }
            }
            int ic = br.ReadInt32();
            // The index count must be positive, a multiple of three (whole triangles) and at most
            // 1,000,000; otherwise the mesh is rejected.
            if (ic <= 0 || ic % 3 != 0 || ic > 1000000) return null;
            int[] tris = new int[ic];
            for (int i = 0; i < ic; i++) tris[i] = br.ReadInt32();

            Mesh mesh = new Mesh();
            mesh.name = meshName;
            // Meshes with more than 65000 vertices switch to 32-bit indices. The format is set
            // before triangles are assigned, since Unity applies it when the index buffer is
            // filled.
            if (vc > 65000) mesh.indexFormat = UnityEngine.Rendering.IndexFormat.UInt32;
            mesh.vertices = verts;
            mesh.normals = norms;
            mesh.uv = uvs;
            // Vertices go in first, because Unity checks the normal, UV and tangent arrays and the
            // triangle indices against the vertex count.
            mesh.tangents = tangs;
            mesh.triangles = tris;
            mesh.RecalculateBounds();
            mesh.hideFlags = HideFlags.DontUnloadUnusedAsset;
            return mesh;
        }

        private static Texture2D ReadPalette(BinaryReader br, int w, int h, string name)
        {
            // Pixels are read row by row, 4 bytes RGBA each, in row-major order. Unity's texture
            // row 0 is the bottom, so the first row in the file becomes the bottom of the image.
            // Unlike DecodeImage, these textures have no mipmaps and no compression.
            Color32[] pixels = new Color32[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    byte r = br.ReadByte(), g = br.ReadByte(), b = br.ReadByte(), a = br.ReadByte();
                    pixels[y * w + x] = new Color32(r, g, b, a);
                }
            Texture2D tex = new Texture2D(w, h, TextureFormat.RGBA32, false);
            tex.name = name;
            tex.filterMode = FilterMode.Bilinear;
            tex.wrapMode = TextureWrapMode.Clamp;
            tex.SetPixels32(pixels);
            tex.Apply(false, false);
            tex.hideFlags = HideFlags.DontUnloadUnusedAsset;
            return tex;
        }

        /// <summary>Points the cloned pickup material at the model's own texture instead of the icon.</summary>
        private static void ApplyModelMaterial(Material mat, ModelData data)
        {
            LogShaderOnce(mat);
            // Each property is guarded by HasProperty, so the same code works on the cloned
            // vanilla material or on a Shader.Find fallback that lacks some of these names.
            if (mat.HasProperty("_MainTex"))
            {
                mat.SetTexture("_MainTex", data.Albedo);
                // Scale and offset are reset so the albedo maps once over the mesh UVs, whatever
                // tiling the source material carried.
                mat.SetTextureScale("_MainTex", Vector2.one);
                mat.SetTextureOffset("_MainTex", Vector2.zero);
            }
            if (mat.HasProperty("_Color")) mat.SetColor("_Color", Color.white);   // tint off; the texture paints it

            // When there is no normal map, the slot is cleared and the strength zeroed, so a
            // normal texture left on the clone has no effect.
            if (data.Textured && data.Normal != null)
            {
                if (mat.HasProperty("_NormalTex")) mat.SetTexture("_NormalTex", data.Normal);
                if (mat.HasProperty("_NormalStrength")) mat.SetFloat("_NormalStrength", 1f);
            }
            else
            {
                if (mat.HasProperty("_NormalTex")) mat.SetTexture("_NormalTex", null);
                if (mat.HasProperty("_NormalStrength")) mat.SetFloat("_NormalStrength", 0f);
            }

            // A missing emission map becomes black, so the model does not glow. EmPower defaults
            // to 1.6 when the model leaves it at 0 or below.
            if (mat.HasProperty("_EmTex")) mat.SetTexture("_EmTex", data.Emission != null ? data.Emission : Texture2D.blackTexture);
            if (mat.HasProperty("_EmColor")) mat.SetColor("_EmColor", Color.white);
            if (mat.HasProperty("_EmPower")) mat.SetFloat("_EmPower", data.EmPower > 0 ? data.EmPower : 1.6f);

            // Smoothness and specular are overridden only for ZAM2 models and only with positive
            // values; otherwise the material keeps the cloned values.
            if (data.Textured)
            {
                if (data.Smoothness > 0 && mat.HasProperty("_Smoothness")) mat.SetFloat("_Smoothness", data.Smoothness);
                if (data.Specular > 0 && mat.HasProperty("_SpecularStrength")) mat.SetFloat("_SpecularStrength", data.Specular);
            }
        }

        private static void LogShaderOnce(Material mat)
        {
            // The flag is set before the try, so a failure to list the properties is not retried
            // for later items.
            if (_loggedShader) return;
            _loggedShader = true;
            try
            {
                Shader shader = mat.shader;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                int count = shader.GetPropertyCount();
                for (int i = 0; i < count; i++) sb.Append(shader.GetPropertyName(i)).Append(' ');
                ZoneArtifactsPlugin.Log.LogInfo("Pickup material uses shader '" + shader.name + "'. Properties: " + sb);
            }
            catch (Exception e) { ZoneArtifactsPlugin.Log.LogInfo("Could not list the pickup shader properties: " + e.Message); }
        }

        private static GameObject MakeModel(ItemSpec s)
        {
            // There are three fallbacks: the embedded 3D model, then a sphere at 0.55 scale with
            // its collider removed, then the game's mystery pickup prefab if building the prefab
            // throws at all.
            try
            {
                ModelData data = null;
                // Read errors are caught separately, so an unreadable model still gets the sphere
                // rather than the mystery prefab.
                try { data = LoadModel(s.ModelFile, "ZA_" + s.Key); }
                catch (Exception ex) { ZoneArtifactsPlugin.Log.LogWarning("3D model for " + s.Key + " could not be read (" + ex.Message + "); using a sphere."); }

                GameObject prefab;
                Renderer renderer;
                if (data != null)
                {
                    prefab = new GameObject("ZA_Pickup_" + s.Key);
                    MeshFilter mf = prefab.AddComponent<MeshFilter>();
                    mf.sharedMesh = data.Mesh;
                    renderer = prefab.AddComponent<MeshRenderer>();
                    // Parenting under the inactive _holder keeps the prefab inactive and alive.
                    // worldPositionStays false keeps the local transform unchanged.
                    prefab.transform.SetParent(_holder.transform, false);
                    _modelsBuiltIn++;
                }
                else
                {
                    prefab = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                    prefab.name = "ZA_Pickup_" + s.Key;
                    Collider col = prefab.GetComponent<Collider>();
                    // DestroyImmediate removes the primitive's collider at once, so the prefab
                    // carries no collider.
                    if (col) UnityEngine.Object.DestroyImmediate(col);
                    prefab.transform.SetParent(_holder.transform, false);
                    prefab.transform.localScale = Vector3.one * 0.55f;
                    renderer = prefab.GetComponent<Renderer>();
                    _modelsFallback++;
                }

                Color c;
                // The spec colour only tints the sphere fallback; a 3D model gets its look from
                // its own textures.
                if (!ColorUtility.TryParseHtmlString(s.ColorHex, out c)) c = Color.white;

                Material mat = null;
                // Prefer a clone of the vanilla pickup material.
                Material baseMat = GetBaseMaterial();
                if (baseMat)
                {
                    // The clone's main texture is cleared; ApplyModelMaterial later sets the
                    // model's albedo there when a model exists.
                    mat = new Material(baseMat);
                    if (mat.HasProperty("_MainTex")) mat.SetTexture("_MainTex", null);
                }
                else
                {
                    // Without the vanilla material, the game's deferred standard shader is tried,
                    // then Unity's Standard. If neither is found, mat stays null and no material
                    // is assigned to the renderer.
                    Shader shader = Shader.Find("Hopoo Games/Deferred/Standard");
                    if (!shader) shader = Shader.Find("Standard");
                    if (shader) mat = new Material(shader);
                }

                if (renderer && mat)
                {
                    if (data != null)
                    {
                        ApplyModelMaterial(mat, data);
                    }
                    else
                    {
                        if (mat.HasProperty("_Color")) mat.SetColor("_Color", c);
                        // Emission is the spec colour times 0.6, alpha included. For example,
                        // #FF8000 gives (0.6, 0.3, 0, 0.6).
                        if (mat.HasProperty("_EmColor")) mat.SetColor("_EmColor", c * 0.6f);
                    }
                    renderer.sharedMaterial = mat;
                }

                // ModelPanelParameters lets the UI frame the pickup.
                GameObject focusPoint = new GameObject("FocusPoint");
                focusPoint.transform.SetParent(prefab.transform, false);
                GameObject camPos = new GameObject("CameraPosition");
                camPos.transform.SetParent(prefab.transform, false);
                // Both transforms are children of the prefab. The focus stays at its origin and
                // the camera point sits 5 units behind it on local z; the panel gets a distance
                // range of 1.5 to 4.
                camPos.transform.localPosition = new Vector3(0f, 0f, -5f);

                ModelPanelParameters panel = prefab.AddComponent<ModelPanelParameters>();
                panel.focusPointTransform = focusPoint.transform;
                panel.cameraPositionTransform = camPos.transform;
                panel.minDistance = 1.5f;
                panel.maxDistance = 4f;

                return prefab;
            }
            catch (Exception e)
            {
                ZoneArtifactsPlugin.Log.LogWarning("Custom pickup model failed for " + s.Key + " (" + e.Message + "); using the mystery model.");
                // The loaded asset itself is returned, so it is not parented under _holder and is
                // not counted in either model counter.
                return LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/PickupMystery");
            }
        }

        private static bool _baseMaterialTried;
        private static Material _baseMaterial;

        /// <summary>
        /// The material of the vanilla "?" pickup model, cached.
        /// </summary>
        private static Material GetBaseMaterial()
        {
            // _baseMaterialTried makes the lookup run once. A failed or empty lookup is cached as
            // null, and every later item then takes the Shader.Find path.
            if (_baseMaterialTried) return _baseMaterial;
            _baseMaterialTried = true;
            try
            {
                GameObject probe = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/PickupMystery");
                if (probe)
                {
                    // Inactive children are searched too. MakeModel only clones this
                    // sharedMaterial, so the property changes in this code land on copies, not on
                    // the vanilla material.
                    Renderer r = probe.GetComponentInChildren<Renderer>(true);
                    if (r && r.sharedMaterial) _baseMaterial = r.sharedMaterial;
                }
            }
            catch (Exception e)
            {
                ZoneArtifactsPlugin.Log.LogWarning("Could not load the vanilla pickup material (" + e.Message + "); falling back to Shader.Find.");
            }
            return _baseMaterial;
        }
    }
}
