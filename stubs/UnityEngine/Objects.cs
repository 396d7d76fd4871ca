// A stand-in for the Unity engine, not Unity: the objects of a scene and the components that the
// scripts in src/ call. Left out: rendering, physics (the example and the tests call the trigger
// and mouse messages themselves), a parent's rotation turning its children (a child's position
// is its parent's plus its own), and the rest of Unity's API.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// A copy of the object with its components' field values and its children, live in the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Copy((GameObject)original, null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component component in original.components.Skip(1))
			{
				Component field = (Component)component.MemberwiseClone();
				field.gameObject = copy;
				copy.components.Add(field);
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, copy.transform);
			}
			return copy;
		}

		// Takes effect at the end of the frame, children included.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				Engine.doomed.Add(gameObject);
			}
		}

		public static T[] FindObjectsOfType<T>() where T : Component => Engine.scene.SelectMany(o => o.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		// A live object of the scene: never a prefab nor a destroyed object.
		public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 at = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = at;
			}
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = value; }

		// Turns to face the target: yaw about y, pitch about x (up is negative), no roll.
		public void LookAt(Transform target)
		{
			Vector3 to = target.position - position;
			const double degrees = 180 / System.Math.PI;
			float pitch = (float)(-System.Math.Atan2(to.y, System.Math.Sqrt(to.x * to.x + to.z * to.z)) * degrees);
			eulerAngles = new Vector3(pitch, (float)(System.Math.Atan2(to.x, to.z) * degrees), 0);
		}
	}

	public class Material
	{
		public Color color;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
		public Material material => materials[0];
	}

	public class Rigidbody : Component
	{
		public Vector3 position => transform.position;
		public void MovePosition(Vector3 position) => transform.position = position;
	}

	public class Collider : Component
	{
	}

	public class GUIText : Component
	{
		public string text;
		public Material material = new Material();
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		// A disabled script gets no FixedUpdate, Update, LateUpdate or OnGUI.
		public bool enabled = true;

		// Runs to the first yield at once, then on once a frame after Update.
		public void StartCoroutine_Auto(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, body = routine });
		public void StopAllCoroutines() => Engine.Stop(this);
	}
}
