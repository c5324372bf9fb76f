// A small working replacement for the QuickSave asset (CI.QuickSave), with only the members the
// game calls: a root names a file in Application.persistentDataPath that holds key/value pairs as
// JSON.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

namespace CI.QuickSave
{
    public static class QuickSaveRoot
    {
        public static bool Exists(string root)
        {
            return File.Exists(PathOf(root));
        }

        internal static string PathOf(string root)
        {
            return Path.Combine(Application.persistentDataPath, root);
        }

        /// <summary>
        /// The pairs in the file (none where it holds no object), or null where there is no file.
        /// </summary>
        internal static JsonObject Load(string root)
        {
            return Exists(root) ? JsonNode.Parse(File.ReadAllText(PathOf(root))) as JsonObject ?? new JsonObject() : null;
        }
    }

    public class QuickSaveWriter
    {
        private readonly string root;
        private readonly Dictionary<string, JsonNode> written = new Dictionary<string, JsonNode>();

        private QuickSaveWriter(string root)
        {
            this.root = root;
        }

        public static QuickSaveWriter Create(string root)
        {
            return new QuickSaveWriter(root);
        }

        public QuickSaveWriter Write<T>(string key, T value)
        {
            written[key] = JsonSerializer.SerializeToNode(value);
            return this;
        }

        /// <summary>
        /// Writes the file, keeping the keys that this writer did not touch; an old file that can't
        /// be read is replaced.
        /// </summary>
        public void Commit()
        {
            JsonObject data;
            try
            {
                data = QuickSaveRoot.Load(root) ?? new JsonObject();
            }
            catch (JsonException)
            {
                data = new JsonObject();
            }
            foreach (KeyValuePair<string, JsonNode> pair in written)
            {
                data[pair.Key] = pair.Value?.DeepClone();
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(QuickSaveRoot.PathOf(root), data.ToJsonString());
        }
    }

    public class QuickSaveReader
    {
        private readonly string root;
        private readonly JsonObject data;

        private QuickSaveReader(string root)
        {
            this.root = root;
            data = QuickSaveRoot.Load(root);
        }

        public static QuickSaveReader Create(string root)
        {
            return new QuickSaveReader(root);
        }

        /// <summary>
        /// Throws where the file or the key is missing.
        /// </summary>
        public T Read<T>(string key)
        {
            if (data == null)
            {
                throw new FileNotFoundException("No save named " + root, QuickSaveRoot.PathOf(root));
            }
            if (!data.TryGetPropertyValue(key, out JsonNode value))
            {
                throw new KeyNotFoundException("No key " + key + " in " + root);
            }
            return value == null ? default : value.Deserialize<T>();
        }
    }
}
