// Stand-in for the Unity engine (not Unity's code): the host's side of it. It
// holds the scene's objects and runs a frame, calling the scripts' messages by
// name as Unity does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        // Drops the scene's objects, before the next scene is built.
        public static void Clear()
        {
            objects.Clear();
        }

        // One frame: Start where it is due, Update, OnControllerColliderHit on the
        // player's scripts for the object it touches, LateUpdate, then the animations.
        public static void Frame(float deltaTime, ICollection<string> keys, bool mouseButton, Vector3 mousePosition, GameObject player, GameObject touched)
        {
            Time.deltaTime = deltaTime;
            Input.keys = keys;
            Input.mouseButton = mouseButton;
            Input.mousePosition = mousePosition;

            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
            {
                if (!o.active) continue;
                foreach (Component component in o.components)
                {
                    MonoBehaviour script = component as MonoBehaviour;
                    if (script != null && script.enabled) scripts.Add(script);
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started) continue;
                script.started = true;
                send(script, "Start");
            }
            foreach (MonoBehaviour script in scripts) send(script, "Update");
            if (touched != null)
            {
                ControllerColliderHit hit = new ControllerColliderHit { gameObject = touched };
                foreach (MonoBehaviour script in scripts)
                {
                    if (script.gameObject == player) send(script, "OnControllerColliderHit", hit);
                }
            }
            foreach (MonoBehaviour script in scripts) send(script, "LateUpdate");
            foreach (GameObject o in objects)
            {
                if (o.active && o.animation != null) o.animation.advance(deltaTime);
            }
        }

        internal static void send(object target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
