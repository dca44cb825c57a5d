/*
 * Stand-in for the Unity engine's built-in components: animators, bodies, sounds, renderers,
 * materials, the camera and colliders. They play, draw and simulate nothing; what a player would
 * see or hear of them is written as a line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            if (parameters.TryGetValue(name, out bool old) && old == value)
                return;
            parameters[name] = value;
            Engine.Say(gameObject.name + " " + name + " = " + value);
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out bool value) && value;
        }
    }

    public class Rigidbody : Component
    {
        bool kinematic;

        public bool isKinematic
        {
            get { return kinematic; }
            set { Engine.Change(ref kinematic, value, gameObject.name + (value ? " held" : " let go")); }
        }
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Engine.Say("sound " + gameObject.name);
        }
    }

    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        Material shown;

        public Material material
        {
            get { return shown; }
            set
            {
                shown = value;
                Engine.Say(gameObject.name + " material " + value?.name);
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The enabled camera on an active object tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Where(o => o.activeSelf && o.tag == "MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>
        /// A pinhole camera at the object's position looking along +z, with a 60 degree vertical
        /// field on an 800 x 600 screen.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float unit = (float)Math.Tan(Math.PI / 6) / 300;
            return new Ray(transform.position, new Vector3((pos.x - 400) * unit, (pos.y - 300) * unit, 1));
        }
    }

    public class Collider : Behaviour
    {
        public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    /// <summary>
    /// A unit box at the object's position, scaled by localScale and kept axis-aligned.
    /// </summary>
    public class BoxCollider : Collider
    {
        public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 centre = transform.position, half = transform.localScale * 0.5f;
            float near = 0, far = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                float from = ray.origin[i] - centre[i], along = ray.direction[i];
                if (Math.Abs(along) < 1e-9f)
                {
                    if (Math.Abs(from) > half[i])
                        return false;
                    continue;
                }
                float a = (-half[i] - from) / along, b = (half[i] - from) / along;
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            return enabled && near <= far;
        }
    }
}
