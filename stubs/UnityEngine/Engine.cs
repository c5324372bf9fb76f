// A plain stand-in for the Unity engine: the application, the log, random numbers, render
// settings and the attributes the scripts carry.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English,
        Russian
    }

    public static class Application
    {
        /// <summary>
        /// Where saves go: a folder beside the program.
        /// </summary>
        public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "persistent");

        /// <summary>
        /// What was asked of the application, for the host to read: Quit and the last OpenURL.
        /// </summary>
        public static bool quitRequested;
        public static string openedURL;

        public static SystemLanguage systemLanguage =>
            CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.English;

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to max, max left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max > min ? random.Next(min, max) : min;
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
    }
}
