using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Fills a script's serialized fields as a scene file would: UI, audio, camera and GameObject
    /// fields get blank placeholder objects named after the field (arrays at their declared sizes).
    /// </summary>
    public static class Fields
    {
        static readonly Type[] placeholders =
        {
            typeof(GameObject), typeof(Image), typeof(TextMeshProUGUI), typeof(Slider), typeof(AudioSource),
            typeof(AudioClip), typeof(Sprite), typeof(Camera), typeof(AudioMixer)
        };

        /// <summary>Objects made for each field, by field name ("eachFuncImage[2]" for array items).</summary>
        public static readonly Dictionary<string, GameObject> Made = new Dictionary<string, GameObject>();

        /// <summary>Placeholders for plain GameObject fields (panels), which the screen lists while shown.</summary>
        public static readonly HashSet<GameObject> Panels = new HashSet<GameObject>();

        public static T Fill<T>(T script) where T : Component
        {
            foreach (var f in Engine.Serialized(script.GetType()))
            {
                var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (Array.IndexOf(placeholders, type) < 0) { continue; }
                if (f.FieldType.IsArray)
                {
                    var array = (Array)f.GetValue(script);
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array.GetValue(i) == null) { array.SetValue(Make(type, f.Name + "[" + i + "]"), i); }
                    }
                }
                else if (f.GetValue(script) == null)
                {
                    f.SetValue(script, Make(type, f.Name));
                }
            }
            return script;
        }

        static object Make(Type type, string name)
        {
            if (type == typeof(AudioClip) || type == typeof(Sprite) || type == typeof(AudioMixer))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            var g = new GameObject(name);
            Made[name] = g;
            if (type != typeof(GameObject)) { return g.AddComponent(type); }
            Panels.Add(g);
            return g;
        }

        /// <summary>Puts the placeholders of the named fields (every item of an array) under a parent.</summary>
        public static void Nest(string parent, params string[] children)
        {
            foreach (var child in children)
            {
                foreach (var pair in Made)
                {
                    if (pair.Key == child || pair.Key.StartsWith(child + "[")) { pair.Value.transform.SetParent(Made[parent].transform); }
                }
            }
        }

        /// <summary>Gives each item of an image array a child text, named like "dataImage[0].text".</summary>
        public static void ChildTexts(string imageArray)
        {
            foreach (var pair in new List<KeyValuePair<string, GameObject>>(Made))
            {
                if (!pair.Key.StartsWith(imageArray + "[")) { continue; }
                var text = new GameObject(pair.Key + ".text");
                text.AddComponent<TextMeshProUGUI>();
                text.transform.SetParent(pair.Value.transform);
            }
        }

        public static void Set(object script, string field, object value)
        {
            Engine.Field(script.GetType(), field).SetValue(script, value);
        }

        public static object Get(object script, string field)
        {
            return Engine.Field(script.GetType(), field).GetValue(script);
        }
    }
}
