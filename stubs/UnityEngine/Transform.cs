// Stand-in for the engine's Transform: the hierarchy, position and rotation (no scale).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's Transform: parent links, children, offset-only positions.
    /// </summary>
    public class Transform : Component
    {
        private Transform parentValue;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>Setting it reparents the object and keeps its world position.</summary>
        public Transform parent
        {
            get { return parentValue; }
            set
            {
                Vector3 world = position;
                if (parentValue != null)
                {
                    parentValue.children.Remove(this);
                }
                parentValue = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                position = world;
            }
        }

        public Vector3 position
        {
            // Parent rotation is ignored here, unlike Unity, which rotates the local offset.
            get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
            set { localPosition = parentValue == null ? value : value - parentValue.position; }
        }

        /// <summary>
        /// Uses local rotation only; Unity uses world rotation.
        /// </summary>
        public Vector3 forward { get { return localRotation * Vector3.forward; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>The direct child of that name, or null.</summary>
        public Transform FindChild(string name)
        {
            foreach (Transform child in children)
            {
                if (child.gameObject.name == name)
                {
                    return child;
                }
            }
            return null;
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }
    }
}
