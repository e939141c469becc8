// Stand-in for Easy Save 3 (ES3, ES3Settings, ES3Internal, ES3Types): a file is one JSON object of
// keys, each value written and read by the ES3Type registered for its type (the highest priority
// wins), so SaveDataList goes through the game's own ES3UserType_SaveDataList.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using ES3Internal;
using ES3Types;

public static class ES3
{
    public enum Location { File }

    public enum Directory { PersistentDataPath, DataPath }

    public static void Save<T>(string key, T value, ES3Settings settings)
    {
        var path = settings.FullPath;
        var root = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).AsObject() : new JsonObject();
        // Each value is stored as plain JSON under its key, unlike Easy Save 3, which wraps each
        // value with a record of its type.
        root[key] = ES3TypeMgr.Write(value, typeof(T));
        System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, root.ToJsonString(new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
    }

    /// <summary>Throws when the file or the key is missing.</summary>
    public static T Load<T>(string key, ES3Settings settings)
    {
        var path = settings.FullPath;
        if (!File.Exists(path)) { throw new FileNotFoundException("File \"" + path + "\" could not be found.", path); }
        var root = JsonNode.Parse(File.ReadAllText(path)).AsObject();
        if (!root.TryGetPropertyValue(key, out var node)) { throw new KeyNotFoundException("Key \"" + key + "\" was not found in file \"" + path + "\"."); }
        return new ES3Reader(node).Read<T>();
    }

    public static bool FileExists(string filePath, ES3Settings settings) { return File.Exists(new ES3Settings { directory = settings.directory, path = filePath }.FullPath); }
}

public class ES3Settings
{
    public ES3.Location location = ES3.Location.File;
    public ES3.Directory directory = ES3.Directory.PersistentDataPath;
    public string path = "SaveFile.es3";

    /// <summary>
    /// The persistent directory here is the local application data folder, unlike Easy Save 3,
    /// which uses Unity's Application.persistentDataPath.
    /// </summary>
    internal string FullPath => Path.Combine(directory == ES3.Directory.DataPath ? UnityEngine.Application.dataPath : Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), path);
}

[AttributeUsage(AttributeTargets.Class)]
public sealed class ES3PropertiesAttribute : Attribute
{
    public readonly string[] members;
    public ES3PropertiesAttribute(params string[] members) { this.members = members; }
}

public class ES3Writer
{
    internal JsonNode Result;
    readonly JsonObject target;

    internal ES3Writer(JsonObject target = null) { this.target = target; }

    /// <summary>Reads the named field by reflection and writes it under that name.</summary>
    public void WritePrivateField(string name, object objectContainingField)
    {
        var field = UnityEngine.Engine.Field(objectContainingField.GetType(), name);
        target[name] = ES3TypeMgr.Write(field.GetValue(objectContainingField), field.FieldType);
    }

    public void WriteProperty(string name, object value, ES3Type type) { target[name] = ES3TypeMgr.Write(value, type); }
}

public class ES3Reader
{
    readonly JsonNode node;
    JsonNode current;

    internal ES3Reader(JsonNode node) { this.node = current = node; }

    internal JsonNode Node => node;

    /// <summary>The object's keys in file order; each Read reads the value of the current key.</summary>
    public IEnumerable<string> Properties
    {
        get
        {
            foreach (var pair in node.AsObject())
            {
                current = pair.Value;
                yield return pair.Key;
            }
        }
    }

    public T Read<T>() { return Read<T>(ES3TypeMgr.Get(typeof(T))); }

    public T Read<T>(ES3Type type) { return current == null ? default : (T)type.Read<T>(new ES3Reader(current)); }

    public void SetPrivateField(string name, object value, object objectContainingField)
    {
        UnityEngine.Engine.Field(objectContainingField.GetType(), name).SetValue(objectContainingField, value);
    }

    /// <summary>
    /// Skip does nothing in this stub, unlike Easy Save 3, where it passes over the current value.
    /// Here Properties moves to the next value on its own.
    /// </summary>
    public void Skip() { }
}

namespace ES3Internal
{
    /// <summary>Every non-abstract ES3Type in the loaded assemblies is created once; the highest priority serves its type.</summary>
    public static class ES3TypeMgr
    {
        static Dictionary<Type, ES3Type> types;

        public static ES3Type Get(Type type)
        {
            if (types == null)
            {
                var made = new List<ES3Type>();
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] all;
                    try { all = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { all = Array.FindAll(e.Types, t => t != null); }
                    foreach (var t in all)
                    {
                        if (typeof(ES3Type).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                        {
                            made.Add((ES3Type)Activator.CreateInstance(t));
                        }
                    }
                }
                types = new Dictionary<Type, ES3Type>();
                foreach (var es3Type in made)
                {
                    if (!types.TryGetValue(es3Type.type, out var held) || held.priority < es3Type.priority) { types[es3Type.type] = es3Type; }
                }
            }
            // A type with no registered ES3Type throws here, unlike Easy Save 3, which falls back
            // to saving its fields by reflection.
            if (!types.TryGetValue(type, out var found)) { throw new NotSupportedException("ES3Type for " + type + " is not supported."); }
            return found;
        }

        internal static JsonNode Write(object value, Type type) { return Write(value, Get(type)); }

        internal static JsonNode Write(object value, ES3Type type)
        {
            if (value == null) { return null; }
            var writer = new ES3Writer();
            type.Write(value, writer);
            return writer.Result;
        }
    }
}

namespace ES3Types
{
    public abstract class ES3Type
    {
        public Type type;
        public int priority = 0;

        protected ES3Type(Type type) { this.type = type; }

        public abstract void Write(object obj, ES3Writer writer);
        public abstract object Read<T>(ES3Reader reader);
    }

    public abstract class ES3ObjectType : ES3Type
    {
        protected ES3ObjectType(Type type) : base(type) { }

        public override void Write(object obj, ES3Writer writer)
        {
            var members = new JsonObject();
            writer.Result = members;
            WriteObject(obj, new ES3Writer(members));
        }

        public override object Read<T>(ES3Reader reader) { return ReadObject<T>(reader); }

        protected abstract void WriteObject(object obj, ES3Writer writer);
        protected abstract void ReadObject<T>(ES3Reader reader, object obj);
        protected abstract object ReadObject<T>(ES3Reader reader);
    }

    /// <summary>An array written element by element through its element's ES3Type.</summary>
    public class ES3ArrayType : ES3Type
    {
        readonly ES3Type elementType;

        public ES3ArrayType(Type type, ES3Type elementType) : base(type) { this.elementType = elementType; }

        public override void Write(object obj, ES3Writer writer)
        {
            var items = new JsonArray();
            foreach (var item in (Array)obj) { items.Add(ES3TypeMgr.Write(item, elementType)); }
            writer.Result = items;
        }

        public override object Read<T>(ES3Reader reader)
        {
            var items = reader.Node.AsArray();
            var array = Array.CreateInstance(type.GetElementType(), items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                array.SetValue(items[i] == null ? null : elementType.Read<object>(new ES3Reader(items[i])), i);
            }
            return array;
        }
    }

    public abstract class ES3Type_Value<TValue> : ES3Type
    {
        protected ES3Type_Value() : base(typeof(TValue)) { }
        public override void Write(object obj, ES3Writer writer) { writer.Result = JsonValue.Create((TValue)obj); }
        public override object Read<T>(ES3Reader reader) { return reader.Node.GetValue<TValue>(); }
    }

    public class ES3Type_int : ES3Type_Value<int> { public static ES3Type Instance; public ES3Type_int() { Instance = this; } }

    public class ES3Type_float : ES3Type_Value<float> { public static ES3Type Instance; public ES3Type_float() { Instance = this; } }

    public class ES3Type_bool : ES3Type_Value<bool> { public static ES3Type Instance; public ES3Type_bool() { Instance = this; } }

    public class ES3Type_string : ES3Type_Value<string> { public static ES3Type Instance; public ES3Type_string() { Instance = this; } }

    public class ES3Type_boolArray : ES3ArrayType
    {
        public static ES3Type Instance;
        public ES3Type_boolArray() : base(typeof(bool[]), new ES3Type_bool()) { Instance = this; }
    }
}
