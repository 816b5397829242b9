// Stand-in for Unity's Resources and JsonUtility (UnityEngine): data assets come from the JSON files in the
// game's Resources folder (Unity's serialization rules), prefabs from the builders the host registered, and
// art (sprites, textures, materials, meshes...) is a blank placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Loads an asset by type and path, caching each result under that pair; GameObject and
    /// Component requests go to the host's prefab builders, ScriptableObjects are filled from a
    /// JSON file under Root, and other types come out blank.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> _cache = new Dictionary<string, Object>();

        /// <summary>The folder that holds the game's Resources (copied beside the build).</summary>
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

        internal static void Reset() { _cache.Clear(); }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type type)
        {
            var key = type.FullName + ":" + path;
            Object asset;
            if (_cache.TryGetValue(key, out asset) && asset != null) return asset;
            if (typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type))
            {
                var go = Engine.BuildPrefab(path);
                asset = go == null ? null : type == typeof(GameObject) ? (Object)go : go.GetComponent(type);
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var file = Path.Combine(Root, path + ".json");
                if (!File.Exists(file)) return null;
                asset = (Object)Activator.CreateInstance(type, true);
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), asset);
            }
            else
            {
                // Any other type yields a new blank instance even if nothing exists at the path,
                // whereas Unity returns null for a missing asset.
                asset = (Object)Activator.CreateInstance(type, true);
            }
            if (asset != null && asset.name == null) asset.name = Path.GetFileName(path);
            return _cache[key] = asset;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            // Loads synchronously and is already done, whereas Unity may finish over later frames.
            return new ResourceRequest { Asset = Load<T>(path), Done = true };
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var key in _cache.Where(p => p.Value == assetToUnload).Select(p => p.Key).ToList()) _cache.Remove(key);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Frees nothing and reports done at once, unlike Unity, which unloads unreferenced
            // assets.
            return new AsyncOperation { Done = true };
        }
    }

    /// <summary>Unity's JSON rules: public and [SerializeField] fields, nested [Serializable] classes, arrays and lists;
    /// a string where an engine object is expected names it in Resources.</summary>
    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            var obj = (T)Activator.CreateInstance(typeof(T), true);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using (var doc = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                Fill(objectToOverwrite, doc.RootElement);
        }

        private static void Fill(object target, JsonElement json)
        {
            for (var t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    JsonElement value;
                    if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) continue;
                    if (json.TryGetProperty(f.Name, out value)) f.SetValue(target, Read(value, f.FieldType, f.GetValue(target)));
                }
        }

        private static object Read(JsonElement json, Type type, object existing)
        {
            if (json.ValueKind == JsonValueKind.Null) return null;
            if (type == typeof(string)) return json.GetString();
            if (type == typeof(bool)) return json.GetBoolean();
            if (type.IsEnum) return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt64());
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(json.GetDouble(), type);
            if (typeof(Object).IsAssignableFrom(type)) return Resources.Load(json.GetString(), type);
            if (type.IsArray)
            {
                var items = json.EnumerateArray().ToList();
                var array = Array.CreateInstance(type.GetElementType(), items.Count);
                for (var i = 0; i < items.Count; i++) array.SetValue(Read(items[i], type.GetElementType(), null), i);
                return array;
            }
            if (typeof(IList).IsAssignableFrom(type) && type.IsGenericType)
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in json.EnumerateArray()) list.Add(Read(item, type.GetGenericArguments()[0], null));
                return list;
            }
            var obj = existing ?? (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true)
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type));
            Fill(obj, json);
            return obj;
        }
    }
}
