using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using BepInEx;
using R2API;
using RoR2;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace ZoneArtifacts.Legacy {
    /// <summary>
    /// Builds every item from Specs.All once at load. All state is static, so RegisterAll is
    /// expected to run a single time; a second call would make a new holder and double the tallies.
    /// </summary>
    internal static class ItemFactory {
        static readonly List<string> TierMembers = new List<string>();

        /// <summary>
        /// Inactive, persistent parent for every pickup prefab built here. Being inactive keeps the
        /// prefabs from ever running or rendering as scene objects, and DontDestroyOnLoad keeps
        /// them alive across stage loads.
        /// </summary>
        static GameObject _holder;
        static bool _dumpedItemDef;
        // Operator-visible tallies so the log shows at a glance how many icons
        // came from disk, how many had to be embedded, and how many fell back.
        static int _iconsFromDisk, _iconsEmbedded, _iconsFallback;
        // And the same tallies for the pickup models, so a broken model file is
        // visible at a glance instead of being a mystery sphere in game.
        static int _modelsBuiltIn, _modelsFallback;
        static bool _loggedShader;

        // The vanilla pickup's own material, used as a template when giving a
        // custom model a proper material with a readable colour.
        static Material _baseMaterial;
        static bool _baseMaterialTried;

        // One pickup model built from an embedded mesh. The per-vertex colours
        // and the emission mask arrive as two tiny textures, so they share the
        // mesh's UV layout exactly and every face paints itself.
        sealed class ModelData {
            public Mesh Mesh;
            public Texture2D Albedo;
            public Texture2D Emission;
        }

        /// <summary>
        /// Each item is registered inside its own try, so one broken spec is logged and skipped
        /// while the rest still load. The summary counts only items that ItemAPI accepted.
        /// </summary>
        internal static void RegisterAll(string pluginDir) {
            _holder = new GameObject("ZoneArtifacts_PickupPrefabs");
            _holder.SetActive(false);
            UnityEngine.Object.DontDestroyOnLoad(_holder);

            string iconDir = Path.Combine(pluginDir, "icons");
            int ok = 0;
            foreach (var s in Specs.All) {
                try { if (Register(s, iconDir)) ok++; }
                catch (Exception e) { ZoneArtifactsPlugin.Log.LogError("Failed to register item " + s.Key + ": " + e); }
            }
            ZoneArtifactsPlugin.Log.LogInfo("Registered " + ok + "/" + Specs.All.Length + " items.");
            ZoneArtifactsPlugin.Log.LogInfo("Icons: " + _iconsEmbedded + " built-in, " + _iconsFromDisk + " from the icons folder, " + _iconsFallback + " flat-colour fallbacks.");
            ZoneArtifactsPlugin.Log.LogInfo("Pickup models: " + _modelsBuiltIn + " 3D models, " + _modelsFallback + " sphere fallbacks.");
            ZoneArtifactsPlugin.Log.LogInfo(TierMembers.Count > 0
                ? "Item tier was written to ItemDef member(s): " + string.Join(", ", TierMembers.ToArray())
                : "WARNING: no tier member was found on ItemDef; items will not drop (see the ItemDef member dump above).");
        }

        // Token helper keeps the language values in sync.
        static string Token(ItemSpec s, string part) { return "ZA_ITEM_" + s.Key + "_" + part; }

        /// <summary>
        /// Returns false when ItemAPI refuses the item. The def is written into
        /// ArtifactEffects.Defs only on success, so CountStacks reports zero for a refused item
        /// instead of counting a def the game never knew.
        /// </summary>
        static bool Register(ItemSpec s, string iconDir) {
            var def = ScriptableObject.CreateInstance<ItemDef>();
            def.name = "ZA_" + s.Key;
            def.nameToken = Token(s, "NAME");
            def.pickupToken = Token(s, "PICKUP");
            def.descriptionToken = Token(s, "DESC");
            def.loreToken = Token(s, "LORE");
            def.canRemove = true;
            def.hidden = false;
            def.tags = BuildTags(s);
            def.pickupIconSprite = LoadSprite(Path.Combine(iconDir, s.IconFile), s.IconFile, s.ColorHex);
            def.pickupModelPrefab = MakeModel(s);

            // Tier is written before ItemAPI.Add so the item already carries its tier when it is
            // handed over.
            AssignTier(def, s.Tier, s.Key);

            // Localized strings. English first, then Russian overrides.
            LanguageAPI.Add(Token(s, "NAME"), s.NameEn);
            LanguageAPI.Add(Token(s, "PICKUP"), s.PickupEn);
            LanguageAPI.Add(Token(s, "DESC"), s.DescEn);
            LanguageAPI.Add(Token(s, "LORE"), s.LoreEn);
            // The "ru" entries are added after the English ones. They only apply when that
            // language is active, and English stays as the default text.
            LanguageAPI.Add(Token(s, "NAME"), s.NameRu, "ru");
            LanguageAPI.Add(Token(s, "PICKUP"), s.PickupRu, "ru");
            LanguageAPI.Add(Token(s, "DESC"), s.DescRu, "ru");
            LanguageAPI.Add(Token(s, "LORE"), s.LoreRu, "ru");

            var item = new CustomItem(def, new ItemDisplayRule[0]);
            bool added = ItemAPI.Add(item);
            if (added) {
                ArtifactEffects.Defs[(int)s.Id] = def;
                return added;
            }
            ZoneArtifactsPlugin.Log.LogWarning("ItemAPI.Add refused " + s.Key + ".");
            return added;
        }

        /// <summary>
        /// AIBlacklist is always the first tag, so AI-controlled inventories never pick these
        /// items. Tag names that do not parse as ItemTag are logged and dropped rather than failing
        /// the whole item.
        /// </summary>
        static ItemTag[] BuildTags(ItemSpec s) {
            var list = new List<ItemTag> { ItemTag.AIBlacklist };
            foreach (var t in s.Tags) {
                try { list.Add((ItemTag)Enum.Parse(typeof(ItemTag), t)); }
                catch (ArgumentException) { ZoneArtifactsPlugin.Log.LogWarning("Unknown ItemTag '" + t + "' on " + s.Key + ", skipped."); }
            }
            return list.ToArray();
        }

        // Different RoR2 builds store the tier as an `itemTier` field directly on
        // ItemDef, or behind a `tierDef` reference to an ItemTierDef asset. Writing
        // to whichever member this build exposes keeps the mod loadable across
        // versions; without it the item has no tier and never drops anywhere.
        static void AssignTier(ItemDef def, ItemTier tier, string key) {
            ItemTierDef tierDef = LoadTierDef(tier);
            bool wrote = false;

            // Every matching member is written, not just the first one found. If a build exposes
            // both an ItemTier and an ItemTierDef member, both get set.
            foreach (var field in typeof(ItemDef).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                if (field.FieldType == typeof(ItemTier)) { field.SetValue(def, tier); Remember("field " + field.Name); wrote = true; }
                else if (tierDef != null && field.FieldType == typeof(ItemTierDef)) { field.SetValue(def, tierDef); Remember("field " + field.Name); wrote = true; }
            }

            // Same idea for properties, but only writable ones and only indexer-free.
            foreach (var prop in typeof(ItemDef).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                // Indexers and read-only properties would throw on SetValue, so they are skipped.
                if (!prop.CanWrite || prop.GetIndexParameters().Length > 0) continue;
                if (prop.PropertyType == typeof(ItemTier)) { prop.SetValue(def, tier, null); Remember("property " + prop.Name); wrote = true; }
                else if (tierDef != null && prop.PropertyType == typeof(ItemTierDef)) { prop.SetValue(def, tierDef, null); Remember("property " + prop.Name); wrote = true; }
            }

            // The member dump is written at most once per session, however many items miss, so the
            // log is not flooded with the same list.
            if (!wrote) {
                ZoneArtifactsPlugin.Log.LogWarning("No ItemTier/ItemTierDef member found on ItemDef for " + key + ".");
                DumpItemDefMembers();
            }
        }

        static void Remember(string member) { if (!TierMembers.Contains(member)) TierMembers.Add(member); }

        /// <summary>
        /// Only the four standard tiers have a mapped asset. Any other tier returns null, and only
        /// raw ItemTier members get written for it.
        /// </summary>
        static ItemTierDef LoadTierDef(ItemTier tier) {
            string path;
            switch (tier) {
                case ItemTier.Tier1: path = "RoR2/Base/Common/Tier1Def.asset"; break;
                case ItemTier.Tier2: path = "RoR2/Base/Common/Tier2Def.asset"; break;
                case ItemTier.Tier3: path = "RoR2/Base/Common/Tier3Def.asset"; break;
                case ItemTier.Lunar: path = "RoR2/Base/Common/LunarTierDef.asset"; break;
                default: return null;
            }
            try {
                // WaitForCompletion blocks until the asset loads, so the tier def is ready before
                // ItemAPI.Add runs.
                AsyncOperationHandle<ItemTierDef> h = Addressables.LoadAssetAsync<ItemTierDef>(path);
                return h.WaitForCompletion();
            } catch (Exception e) {
                ZoneArtifactsPlugin.Log.LogWarning("Could not load tier def '" + path + "' (" + e.GetType().Name + "); only ItemTier members will be set.");
                return null;
            }
        }

        static void DumpItemDefMembers() {
            if (_dumpedItemDef) return;
            _dumpedItemDef = true;
            var sb = new StringBuilder("ItemDef members in this game version: ");
            foreach (var f in typeof(ItemDef).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                sb.Append(f.FieldType.Name).Append(' ').Append(f.Name).Append("; ");
            foreach (var p in typeof(ItemDef).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                sb.Append("[prop] ").Append(p.PropertyType.Name).Append(' ').Append(p.Name).Append("; ");
            ZoneArtifactsPlugin.Log.LogWarning(sb.ToString());
        }

        // Tries the icon file beside the DLL first (lets artists dress up the mod without rebuilding),
        // then falls back to the icon compiled into the DLL, then to a flat colour.
        static Sprite LoadSprite(string diskPath, string fileName, string colorHex) {
            Sprite sprite = null;
            try {
                if (File.Exists(diskPath)) {
                    sprite = SpriteFromBytes(File.ReadAllBytes(diskPath));
                    if (sprite != null) _iconsFromDisk++;
                    else ZoneArtifactsPlugin.Log.LogWarning("Icon file could not be decoded: " + diskPath);
                }
            } catch (Exception e) { ZoneArtifactsPlugin.Log.LogWarning("Icon load failed for " + diskPath + ": " + e.Message); }

            // The embedded copy is tried whenever the disk step gave nothing: the file was
            // missing, could not be decoded, or threw.
            if (sprite == null) {
                try {
                    byte[] bytes = ReadEmbedded(fileName);
                    sprite = SpriteFromBytes(bytes);
                    if (sprite != null) _iconsEmbedded++;
                } catch (Exception e) { ZoneArtifactsPlugin.Log.LogWarning("Embedded icon failed for " + fileName + ": " + e.Message); }
            }

            if (sprite != null) return sprite;

            // Last resort is a 16x16 square in the spec colour. An unparsable hex gives magenta so
            // the fault is easy to spot in game. The resource list is logged to show which names
            // actually exist.
            _iconsFallback++;
            ZoneArtifactsPlugin.Log.LogWarning("No usable icon for " + fileName + "; using a flat colour square. Embedded resources: " + string.Join(", ", typeof(ItemFactory).Assembly.GetManifestResourceNames()));
            Color col;
            if (!ColorUtility.TryParseHtmlString(colorHex, out col)) col = Color.magenta;
            var tex = new Texture2D(16, 16, TextureFormat.RGBA32, false);
            var px = new Color[16 * 16];
            for (int i = 0; i < px.Length; i++) px[i] = col;
            tex.SetPixels(px);
            tex.Apply();
            return Sprite.Create(tex, new Rect(0, 0, 16, 16), new Vector2(0.5f, 0.5f));
        }

        static Sprite SpriteFromBytes(byte[] bytes) {
            if (bytes == null || bytes.Length == 0) return null;
            // Starts as a 2x2 placeholder because LoadImage resizes the texture to the decoded
            // image.
            var tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
            if (!ImageConversion.LoadImage(tex, bytes)) return null;
            tex.filterMode = FilterMode.Bilinear;
            tex.wrapMode = TextureWrapMode.Clamp;
            return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        }

        static byte[] ReadEmbedded(string fileName) {
            return ReadResource("ZoneArtifacts.icons." + fileName);
        }

        static byte[] ReadResource(string resourceName) {
            using (var s = typeof(ItemFactory).Assembly.GetManifestResourceStream(resourceName)) {
                // A missing resource yields null, which SpriteFromBytes treats as no icon.
                if (s == null) return null;
                var ms = new MemoryStream();
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Binary layout: a magic int, width and height of at most 64, the albedo and emission
        /// pixels (4 bytes each), the vertex count, then per vertex position, normal and uv as 8
        /// floats, then the index count and the indices. Every bound failure returns null so the
        /// caller uses the sphere. A truncated stream throws instead, and MakeModel catches that.
        /// </summary>
        static ModelData LoadModel(string fileName, string meshName) {
            byte[] raw = ReadResource("ZoneArtifacts.models." + fileName);
            if (raw == null) return null; // no embedded model: caller falls back to the sphere
            using (var br = new BinaryReader(new MemoryStream(raw))) {
                if (br.ReadInt32() != 0x314D415A) return null; // 'ZAM1'
                int tw = br.ReadInt32(), th = br.ReadInt32();
                // Palette sides are capped at 64, so each texture holds at most 64*64 = 4096
                // pixels.
                if (tw <= 0 || th <= 0 || tw > 64 || th > 64) return null;

                var data = new ModelData();
                data.Albedo = ReadPalette(br, tw, th, meshName + "_albedo");
                data.Emission = ReadPalette(br, tw, th, meshName + "_emission");

                int vc = br.ReadInt32();
                if (vc <= 0 || vc > 200000) return null;
                var vx = new Vector3[vc];
                var nm = new Vector3[vc];
                var uv = new Vector2[vc];
                var tg = new Vector4[vc];
                for (int i = 0; i < vc; i++) {
                    vx[i] = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                    nm[i] = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                    uv[i] = new Vector2(br.ReadSingle(), br.ReadSingle());

                    // A tangent is required once anything below ever turns a normal
                    // map on, even though none is wired up now.
                    Vector3 t = Vector3.Cross(nm[i], Vector3.up);
                    // A normal that points straight up or down makes the cross product near zero.
                    // Vector3.right stands in so Normalize never divides by zero.
                    if (t.sqrMagnitude < 0.000001f) t = Vector3.right;
                    t.Normalize();
                    tg[i] = new Vector4(t.x, t.y, t.z, 1f);
                }

                int ic = br.ReadInt32();
                // Index count must be a whole number of triangles, so it has to be a multiple of
                // 3.
                if (ic <= 0 || ic % 3 != 0 || ic > 1000000) return null;
                var tris = new int[ic];
                for (int i = 0; i < ic; i++) tris[i] = br.ReadInt32();

                var mesh = new Mesh();
                mesh.name = meshName;
                // 16-bit indices cover at most 65535 vertices. Above 65000 the mesh switches to
                // 32-bit indices, which must be set before the triangles are assigned.
                if (vc > 65000) mesh.indexFormat = UnityEngine.Rendering.IndexFormat.UInt32;
                // Vertices go in before triangles, because Unity checks the indices against the
                // current vertex count.
                mesh.vertices = vx;
                mesh.normals = nm;
                mesh.uv = uv;
                mesh.tangents = tg;
                mesh.triangles = tris;
                mesh.RecalculateBounds();
                // Pickup prefabs are long-lived and shared, so keep the mesh from being
                // unloaded as an unused asset; otherwise it could vanish under a live prefab.
                mesh.hideFlags = HideFlags.DontUnloadUnusedAsset;
                data.Mesh = mesh;
                return data;
            }
        }

        // Pixels are stored bottom row first, which is what Unity texture memory also
        // wants, so they can be copied straight in without flipping anything.
        static Texture2D ReadPalette(BinaryReader br, int w, int h, string name) {
            var px = new Color32[w * h];
            for (int i = 0; i < px.Length; i++) {
                byte r = br.ReadByte(), g = br.ReadByte(), b = br.ReadByte(), a = br.ReadByte();
                px[i] = new Color32(r, g, b, a);
            }
            var tex = new Texture2D(w, h, TextureFormat.RGBA32, false);
            tex.name = name;
            tex.filterMode = FilterMode.Bilinear;
            tex.wrapMode = TextureWrapMode.Clamp;
            tex.SetPixels32(px);
            tex.Apply(false, false);
            // Same reason as the mesh: these textures sit under long-lived shared prefabs and must
            // not be unloaded.
            tex.hideFlags = HideFlags.DontUnloadUnusedAsset;
            return tex;
        }

        // Paints the pickup material with our two colour textures.
        //
        // Only properties the material actually has are written, by name, so a
        // shader without a given slot is simply left alone. The normal map is
        // cleared and its strength set to zero, since no normal texture is supplied.
        static void ApplyModelMaterial(Material mat, ModelData data) {
            LogShaderOnce(mat);
            if (mat.HasProperty("_MainTex")) {
                mat.SetTexture("_MainTex", data.Albedo);
                // The mesh UVs are already normalised 0..1, so the texture is mapped
                // once over the mesh with no tiling or offset.
                mat.SetTextureScale("_MainTex", Vector2.one);
                mat.SetTextureOffset("_MainTex", Vector2.zero);
            }
            if (mat.HasProperty("_Color")) mat.SetColor("_Color", Color.white);
            // No normal map now, so leave it off.
            if (mat.HasProperty("_NormalTex")) mat.SetTexture("_NormalTex", null);
            if (mat.HasProperty("_NormalStrength")) mat.SetFloat("_NormalStrength", 0f);
            if (mat.HasProperty("_EmTex")) mat.SetTexture("_EmTex", data.Emission);
            if (mat.HasProperty("_EmColor")) mat.SetColor("_EmColor", Color.white);
            // Fixed emission strength for the glow mask; the white _EmColor leaves the mask
            // colours as they are.
            if (mat.HasProperty("_EmPower")) mat.SetFloat("_EmPower", 1.6f);
        }

        // One-time look at what the pickup shader actually exposes, so a future
        // shader change shows up in the log instead of silently losing the colour.
        static void LogShaderOnce(Material mat) {
            if (_loggedShader) return;
            _loggedShader = true;
            try {
                Shader sh = mat.shader;
                var sb = new StringBuilder();
                int n = sh.GetPropertyCount();
                for (int i = 0; i < n; i++) sb.Append(sh.GetPropertyName(i)).Append(' ');
                ZoneArtifactsPlugin.Log.LogInfo("Pickup material uses shader '" + sh.name + "'. Properties: " + sb);
            } catch (Exception e) { ZoneArtifactsPlugin.Log.LogInfo("Could not list the pickup shader properties: " + e.Message); }
        }

        /// <summary>
        /// Every failure path still returns a prefab. A missing or bad model file gives a coloured
        /// sphere, and any other exception gives the game's mystery pickup model.
        /// </summary>
        static GameObject MakeModel(ItemSpec s) {
            try {
                ModelData data = null;
                try { data = LoadModel(s.ModelFile, "ZA_" + s.Key); }
                catch (Exception e) { ZoneArtifactsPlugin.Log.LogWarning("3D model for " + s.Key + " could not be read (" + e.Message + "); using a sphere."); }

                GameObject prefab; Renderer rend;
                if (data != null) {
                    prefab = new GameObject("ZA_Pickup_" + s.Key);
                    var mf = prefab.AddComponent<MeshFilter>();
                    mf.sharedMesh = data.Mesh;
                    rend = prefab.AddComponent<MeshRenderer>();
                    prefab.transform.SetParent(_holder.transform, false);
                    _modelsBuiltIn++;
                } else {
                    prefab = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                    prefab.name = "ZA_Pickup_" + s.Key;
                    // The primitive's collider is removed so the display model has no physics of
                    // its own.
                    var col = prefab.GetComponent<Collider>(); if (col) UnityEngine.Object.DestroyImmediate(col);
                    prefab.transform.SetParent(_holder.transform, false);
                    prefab.transform.localScale = Vector3.one * 0.55f;
                    rend = prefab.GetComponent<Renderer>();
                    _modelsFallback++;
                }

                Color col8;
                if (!ColorUtility.TryParseHtmlString(s.ColorHex, out col8)) col8 = Color.white;

                // A copy of the vanilla pickup material is preferred, so the model
                // draws with the game's own shader and emission settings. Only when
                // that material is unavailable is a fresh one made from a shader
                // looked up by name.
                Material mat = null;
                Material stock = GetBaseMaterial();
                if (stock) {
                    mat = new Material(stock);
                    // Drop the stock albedo so our texture is the only colour source.
                    if (mat.HasProperty("_MainTex")) mat.SetTexture("_MainTex", null);
                } else {
                    Shader shader = Shader.Find("Hopoo Games/Deferred/Standard");
                    if (!shader) shader = Shader.Find("Standard");
                    if (shader) mat = new Material(shader);
                }
                if (rend && mat) {
                    if (data != null) {
                        ApplyModelMaterial(mat, data);
                    } else {
                        // The sphere has no textures, so it takes the spec colour directly.
                        // Emission is scaled to 0.6 so the glow stays dimmer than the base colour,
                        // and white is used when the hex does not parse.
                        if (mat.HasProperty("_Color")) mat.SetColor("_Color", col8);
                        if (mat.HasProperty("_EmColor")) mat.SetColor("_EmColor", col8 * 0.6f);
                    }
                    rend.sharedMaterial = mat;
                }

                // Panel parameters frame the model in the inventory and logbook views.
                var focus = new GameObject("FocusPoint"); focus.transform.SetParent(prefab.transform, false);
                var cam = new GameObject("CameraPosition");
                cam.transform.SetParent(prefab.transform, false);
                // The camera sits 5 units back on -Z, facing the focus point at the origin. min
                // and max distance bound the zoom from 1.5 to 4.
                cam.transform.localPosition = new Vector3(0f, 0f, -5f);
                var mpp = prefab.AddComponent<ModelPanelParameters>();
                mpp.focusPointTransform = focus.transform;
                mpp.cameraPositionTransform = cam.transform;
                mpp.minDistance = 1.5f;
                mpp.maxDistance = 4f;
                return prefab;
            } catch (Exception e) {
                ZoneArtifactsPlugin.Log.LogWarning("Custom pickup model failed for " + s.Key + " (" + e.Message + "); using the mystery model.");
                return LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/PickupMystery");
            }
        }

        // Borrowed once from the game's own mystery pickup, so custom models keep
        // the game's pickup look; falls back to Shader.Find when unavailable.
        static Material GetBaseMaterial() {
            // Looked up only once. A failed lookup is remembered as null so later items skip
            // straight to Shader.Find.
            if (_baseMaterialTried) return _baseMaterial;
            _baseMaterialTried = true;
            try {
                GameObject mystery = LegacyResourcesAPI.Load<GameObject>("Prefabs/PickupModels/PickupMystery");
                if (mystery) {
                    Renderer r = mystery.GetComponentInChildren<Renderer>(true);
                    if (r && r.sharedMaterial) _baseMaterial = r.sharedMaterial;
                }
            } catch (Exception e) {
                ZoneArtifactsPlugin.Log.LogWarning("Could not load the vanilla pickup material (" + e.Message + "); falling back to Shader.Find.");
            }
            return _baseMaterial;
        }
    }
}
