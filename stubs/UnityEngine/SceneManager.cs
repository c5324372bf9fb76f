// A plain stand-in for the Unity engine: scenes by name. Loading one ends the current scene after
// the frame: all its objects go, and static fields keep their values.
using UnityEngine;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static string activeName = "";
        private static string pendingName;

        public static Scene GetActiveScene()
        {
            return new Scene { name = activeName };
        }

        /// <summary>
        /// Inside a frame the scene changes once the frame ends; between frames (a button's click)
        /// it changes at once.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            pendingName = sceneName;
            if (!PlayerLoop.inFrame)
            {
                LoadPending();
            }
        }

        internal static void LoadPending()
        {
            if (pendingName == null)
            {
                return;
            }
            foreach (GameObject gameObject in GameObject.all.ToArray())
            {
                Object.Destroy(gameObject);
            }
            activeName = pendingName;
            pendingName = null;
        }
    }
}
