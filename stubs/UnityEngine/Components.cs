// Stand-in for the engine's components that only hold state here: no physics, rendering or sound.
using System.Collections.Generic;

namespace UnityEngine
{
    [System.Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionY = 4, FreezeRotationZ = 64 }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public float radius;
        public float height;
        public Vector3 center;

        /// <summary>Moves the object by motion; nothing blocks it.</summary>
        public void Move(Vector3 motion)
        {
            transform.position += motion;
        }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying = true;

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
        private Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            // Unity warns when the parameter does not exist in the controller; this stub stores
            // any name.
            bools[name] = value;
        }

        internal override string State()
        {
            string state = base.State();
            foreach (KeyValuePair<string, bool> b in bools)
            {
                state += " " + b.Key + "=" + b.Value;
            }
            return state;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Collision
    {
        internal Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; private set; }
    }

    /// <summary>Art is a blank placeholder: a sprite is its name.</summary>
    public class Sprite : Object
    {
        /// <summary>
        /// Unity's Sprite has no public constructor and is made through Sprite.Create or imported;
        /// in this stub any name makes one.
        /// </summary>
        public Sprite(string name)
        {
            this.name = name;
        }
    }
}
