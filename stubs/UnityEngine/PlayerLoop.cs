// A plain stand-in for the Unity engine: the player loop that Unity keeps internal, made public
// here so that a host can run the game one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>
        /// Every component of the scene, in the order it was added.
        /// </summary>
        internal static readonly List<Component> components = new List<Component>();

        internal static bool inFrame;

        /// <summary>
        /// Runs one frame: Start for each behaviour not started yet, then Update for each, in the
        /// order they were added, on active objects only; then each NavMeshAgent moves. A scene
        /// asked for during the frame takes over after it.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            inFrame = true;
            try
            {
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                {
                    if (Runs(behaviour) && !behaviour.started)
                    {
                        behaviour.started = true;
                        Invoke(behaviour, "Start");
                    }
                }
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                {
                    if (Runs(behaviour) && behaviour.started)
                    {
                        Invoke(behaviour, "Update");
                    }
                }
                foreach (NavMeshAgent agent in components.OfType<NavMeshAgent>().ToArray())
                {
                    if (Runs(agent))
                    {
                        agent.Move(deltaTime);
                    }
                }
            }
            finally
            {
                inFrame = false;
            }
            SceneManager.LoadPending();
        }

        private static bool Runs(Behaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        internal static void Invoke(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(component, null);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
