// Stand-in for the engine's Object, Component and Behaviour: what the game's scripts call of them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's Object, Component and Behaviour over the player's object list.
    /// </summary>
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o)
        {
            // Any non-null reference is true, even after Destroy, unlike Unity, where a destroyed
            // object tests false.
            return (object)o != null;
        }

        /// <summary>Removes a component from its object.</summary>
        public static void Destroy(Object obj)
        {
            // Only components are removed, at once; Unity also destroys a GameObject and defers
            // destruction to the frame's end.
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        /// <summary>The first component of that type, enabled or not, on an active object.</summary>
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Player.objects)
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (type.IsInstanceOfType(c))
                        {
                            return c;
                        }
                    }
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>What `show` prints: the public fields and properties of plain values.</summary>
        internal virtual string State()
        {
            List<string> parts = new List<string>();
            foreach (MemberInfo m in GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo f = m as FieldInfo;
                PropertyInfo p = m as PropertyInfo;
                Type type = f != null ? f.FieldType : p != null && p.GetIndexParameters().Length == 0 ? p.PropertyType : null;
                if (type == null || m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(Object)
                    || !(type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Vector3) || type == typeof(Sprite)))
                {
                    continue;
                }
                object value = f != null ? f.GetValue(this) : p.GetValue(this);
                Sprite sprite = value as Sprite;
                parts.Add(m.Name + "=" + Convert.ToString(sprite != null ? sprite.name : value, CultureInfo.InvariantCulture));
            }
            return string.Join(" ", parts);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
