// Stand-in for the Unity engine, which is not available here: objects, components and the
// transform hierarchy, with the members that the game's scripts use. Life-cycle calls go through
// Engine (Engine.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Objects, components and the transform hierarchy; creating objects, activating them, enabling
	/// scripts, reparenting and adding components register with Engine or call Engine.Refresh.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			// Queued until the frame ends, as in Unity, but no OnDisable or OnDestroy is called
			// then, unlike Unity.
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			Transform root = go.transform;
			while (root.parent != null)
			{
				root = root.parent;
			}
			root.gameObject.keepOnLoad = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o && this == o;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.go = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active != value)
			{
				active = value;
				// Deactivating only stops the scripts and their coroutines; no OnDisable is
				// called, unlike Unity.
				Engine.Refresh(this);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.go = this;
			components.Add(component);
			// A TextMesh draws through a MeshRenderer, which Unity adds with it.
			if (component is TextMesh && GetComponent<Renderer>() == null)
			{
				components.Add(new MeshRenderer { go = this });
			}
			if (component is MonoBehaviour behaviour)
			{
				Engine.behaviours.Add(behaviour);
			}
			Engine.Refresh(this);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found && !component.destroyed)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject
		{
			get { return go; }
		}

		public Transform transform
		{
			get { return go.transform; }
		}

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled != value)
				{
					isEnabled = value;
					Engine.Refresh(gameObject);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool live;
		internal bool started;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// As in Unity, the object keeps its place in the world when it moves to a new parent.
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
				// Only the position is kept; localScale is unchanged, so the world scale can
				// change, whereas Unity also adjusts the local scale to keep it.
				position = world;
				Engine.Refresh(gameObject);
			}
		}

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = localScale;
				return parentTransform == null ? s : Vector3.Scale(parentTransform.lossyScale, s);
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition); }
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 origin = parentTransform.position;
				Vector3 scale = parentTransform.lossyScale;
				Vector3 local = localPosition;
				localPosition = new Vector3(
					scale.x != 0 ? (value.x - origin.x) / scale.x : local.x,
					scale.y != 0 ? (value.y - origin.y) / scale.y : local.y,
					scale.z != 0 ? (value.z - origin.z) / scale.z : local.z);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// Moves in the object's own axes; the stand-in has no rotation, so those are the world's.
		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}
}
