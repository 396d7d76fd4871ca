// A stand-in for the Unity engine, not Unity: its loop, for the example and the tests, which do
// the host's part with it (build a scene, mark prefabs, run frames). Not a Unity class. Left out:
// scene files, and exceptions being logged instead of thrown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		// FixedUpdate runs once per 0.02 s of frame time, so a slow frame runs it several times.
		const float fixedStep = 0.02f;
		static float fixedTimeOwed;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		// Like a prefab asset: neither found nor run, while its Instantiated copies are.
		public static GameObject Prefab(GameObject root)
		{
			scene.Remove(root);
			foreach (Transform child in root.transform.children)
			{
				Prefab(child.gameObject);
			}
			return root;
		}

		// An empty scene, time at 0, no key held, level 0.
		public static void Reset()
		{
			scene.Clear();
			doomed.Clear();
			routines.Clear();
			Input.held.Clear();
			Time.time = 0;
			fixedTimeOwed = 0;
			Application.loadedLevel = 0;
			Application.loading = false;
		}

		// One frame: what is in the scene at its start gets its messages, called by name.
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds;
			MonoBehaviour[] behaviours = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
			Routine[] waiting = routines.ToArray();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Send(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					if (Send(behaviour, "Start") is IEnumerator routine)
					{
						behaviour.StartCoroutine_Auto(routine);
					}
				}
			}
			Time.deltaTime = fixedStep;
			for (fixedTimeOwed += seconds; fixedTimeOwed > fixedStep - 0.0001f; fixedTimeOwed -= fixedStep)
			{
				SendAll(behaviours, "FixedUpdate");
			}
			Time.deltaTime = seconds;
			SendAll(behaviours, "Update");
			foreach (Routine routine in waiting)
			{
				if (Time.time >= routine.resumeAt && scene.Contains(routine.owner.gameObject))
				{
					Resume(routine);
				}
			}
			SendAll(behaviours, "LateUpdate");
			SendAll(behaviours, "OnGUI");
			Time.time += seconds;
			foreach (GameObject gameObject in doomed)
			{
				// Out of the scene, children included, as a prefab is.
				Prefab(gameObject);
				gameObject.transform.parent = null;
			}
			doomed.Clear();
			if (Application.loading)
			{
				scene.Clear();
				Application.loading = false;
			}
			routines.RemoveAll(routine => !scene.Contains(routine.owner.gameObject));
		}

		internal static void Stop(MonoBehaviour owner) => routines.RemoveAll(routine => routine.owner == owner);

		internal static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.resumeAt = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			if (!routines.Contains(routine))
			{
				routines.Add(routine);
			}
		}

		static void SendAll(MonoBehaviour[] behaviours, string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour.enabled))
			{
				Send(behaviour, message);
			}
		}

		static object Send(MonoBehaviour behaviour, string message) =>
			behaviour.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
