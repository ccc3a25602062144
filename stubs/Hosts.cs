// Plain stand-ins for the hosts Unity, BepInEx and the game (Oc): only the members called here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static List<Object> scene = new List<Object>();
        public Object()
        {
            scene.Add(this);
        }
        /// <summary>
        /// Returns every object of type T ever constructed, inactive ones included, unlike Unity,
        /// which by default skips objects whose GameObject is inactive.
        /// </summary>
        public static T[] FindObjectsOfType<T>()
        {
            return scene.OfType<T>().ToArray();
        }
    }
    public struct Vector3
    {
        public float x, y;
    }
    public class GameObject
    {
        public bool activeSelf = true;
    }
    public class Transform
    {
        public Vector3 position;
    }
    public class MonoBehaviour : Object
    {
        public GameObject gameObject = new GameObject();
        public Transform transform = new Transform();
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
    }
}

namespace Oc
{
    public class OcHealth
    {
        public float MaxHP;
        public void SetMaxHealth(float value, bool flag)
        {
            MaxHP = value;
        }
    }
    public class OcStaticObj : UnityEngine.MonoBehaviour
    {
        public string StaticObjType;
        OcHealth _Health = new OcHealth();
    }
}
