using System;
using System.IO;
using System.Reflection;
using Example;
using sufferingshot.DataBase;
using sufferingshot.SystemControll;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the game as the start program does, in a fresh data folder with fresh static data.</summary>
    public static class Game
    {
        public static string DataPath { get; private set; }

        /// <summary>
        /// Boots the title (which writes the save files); for another scene, takes the system record
        /// into TemporaryDataList as a new game does, then loads the scene.
        /// </summary>
        public static void Boot(int scene = 0)
        {
            foreach (var f in typeof(TemporaryDataList).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            }
            UnityEngine.Screen.SetResolution(1280, 720, false, 60);
            if (DataPath != null && Directory.Exists(DataPath)) { Directory.Delete(DataPath, true); }
            DataPath = Path.Combine(Path.GetTempPath(), "suffering-" + Guid.NewGuid().ToString("N"));
            Play.Start(DataPath);
            if (scene != 0)
            {
                new DataBaseChangeData().SystemSaveChangeTempData();
                Load(scene);
            }
        }

        public static void Load(int scene)
        {
            SceneManager.LoadScene(scene);
            Play.Wait(Engine.FrameLength);
            Play.Wait(Engine.FrameLength);
        }

        public static int Scene => SceneManager.GetActiveScene().buildIndex;

        public static string Screen => TextScreen.Show();

        public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
    }
}
