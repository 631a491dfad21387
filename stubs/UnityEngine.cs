// Stand-in for the Unity engine, which can't be had here: only the members the library calls,
// plus the host's part of keeping components on a game object and destroying them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of the components that a GameObject keeps.
    /// </summary>
    public class MonoBehaviour
    {
    }

    /// <summary>
    /// Keeps its components until it is destroyed.
    /// </summary>
    public class GameObject
    {
        private readonly List<MonoBehaviour> _components = new List<MonoBehaviour>();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            _components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls each component's OnDestroy, private as a game writes it, and drops the components.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            foreach (MonoBehaviour component in obj._components)
            {
                MethodInfo onDestroy = component.GetType().GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (onDestroy != null)
                {
                    onDestroy.Invoke(component, null);
                }
            }
            obj._components.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
