// Stand-in of the Unity engine for running the scripts here: the scene, the frame step that the
// host calls, the physics contacts that the host gives, coroutines and delayed destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();

        public static IEnumerable<GameObject> Objects
        {
            get { return scene; }
        }

        // Takes an object and its children out of the scene, to be instantiated as a prefab.
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject part in Tree(go))
            {
                scene.Remove(part);
            }
            return go;
        }

        // One frame: Awake for every script not yet awoken, then Start, FixedUpdate and Update,
        // then coroutines, bodies moved by their velocity and the objects whose delay has run out.
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            // Scripts that Awake or Start instantiates are awoken and started in the same frame.
            MonoBehaviour[] fresh;
            while ((fresh = Active<MonoBehaviour>().Where(s => !s.awoken || (!s.started && Live(s))).ToArray()).Length > 0)
            {
                foreach (MonoBehaviour script in fresh.Where(s => !s.awoken))
                {
                    script.awoken = true;
                    Send(script, "Awake", null);
                }
                foreach (MonoBehaviour script in fresh)
                {
                    if (!script.started && Live(script))
                    {
                        script.started = true;
                        Send(script, "Start", null);
                    }
                }
            }
            MonoBehaviour[] scripts = Active<MonoBehaviour>();
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour script in scripts.Where(s => s.started && Live(s)))
                {
                    Send(script, message, null);
                }
            }
            foreach (var coroutine in coroutines.Where(c => c.at <= Time.time).ToList())
            {
                coroutines.Remove(coroutine);
                if (!coroutine.owner.destroyed)
                {
                    StartCoroutine(coroutine.owner, coroutine.routine);
                }
            }
            foreach (Rigidbody2D body in Active<Rigidbody2D>())
            {
                body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
            }
            foreach (var entry in doomed.Where(d => d.at <= Time.time).ToList())
            {
                doomed.Remove(entry);
                DestroyNow(entry.obj);
            }
        }

        static T[] Active<T>()
        {
            return scene.Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<T>()).ToArray();
        }

        static bool Live(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        // A trigger contact: each side's scripts get OnTriggerEnter2D with the other's collider.
        public static bool Trigger(GameObject a, GameObject b)
        {
            return Contact(a, b, "OnTriggerEnter2D", b.GetComponent<Collider2D>(), a.GetComponent<Collider2D>());
        }

        // A collision contact: each side's scripts get OnCollisionEnter2D with the other object.
        public static bool Collide(GameObject a, GameObject b)
        {
            return Contact(a, b, "OnCollisionEnter2D", new Collision2D { gameObject = b }, new Collision2D { gameObject = a });
        }

        // Only while both objects are active and both colliders enabled.
        static bool Contact(GameObject a, GameObject b, string message, object toA, object toB)
        {
            Collider2D ca = a.GetComponent<Collider2D>();
            Collider2D cb = b.GetComponent<Collider2D>();
            if (!a.activeInHierarchy || !b.activeInHierarchy || ca == null || cb == null || !ca.enabled || !cb.enabled)
            {
                return false;
            }
            foreach (MonoBehaviour script in a.GetComponents<MonoBehaviour>())
            {
                Send(script, message, toA);
            }
            foreach (MonoBehaviour script in b.GetComponents<MonoBehaviour>())
            {
                Send(script, message, toB);
            }
            return true;
        }

        // Messages are found by name, private ones included, as the engine does.
        static void Send(MonoBehaviour script, string message, object argument)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        // Runs the routine to its next yield; a WaitForSeconds holds it back for that much game time.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            doomed.Add((obj, Time.time + delay));
        }

        static void DestroyNow(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                go.transform.parent = null;
                foreach (GameObject part in Tree(go))
                {
                    part.destroyed = true;
                    part.components.ForEach(c => c.destroyed = true);
                    scene.Remove(part);
                }
            }
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            return new[] { go }.Concat(go.transform.children.SelectMany(child => Tree(child.gameObject)));
        }

        // The scene's objects are destroyed, then the scene registered under that build index is built.
        internal static void Load(Action build)
        {
            scene.ToList().ForEach(DestroyNow);
            coroutines.Clear();
            doomed.Clear();
            build();
        }

        // Copies an object, its children and its components' field values into the scene.
        internal static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            foreach (Component part in original.components.Where(c => !(c is Transform)))
            {
                // Public fields are the ones the engine serializes; the rest start anew.
                Component clone = copy.AddComponent(part.GetType());
                foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    field.SetValue(clone, field.GetValue(part));
                }
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform);
            }
            return copy;
        }
    }
}
