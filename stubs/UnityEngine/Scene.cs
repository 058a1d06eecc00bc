// Stand-in for the Unity engine, which is not available here: camera, screen, colliders and the
// ray test, and the drawing components, which hold what they would draw but draw nothing.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		// A portrait phone.
		public static int width
		{
			get { return 1080; }
		}

		public static int height
		{
			get { return 1920; }
		}
	}

	/// <summary>An orthographic camera looking along +z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>())
					.FirstOrDefault(c => c != null && c.enabled);
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			float halfHeight = orthographicSize;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return new Vector3(
				eye.x + (position.x / Screen.width * 2 - 1) * halfWidth,
				eye.y + (position.y / Screen.height * 2 - 1) * halfHeight,
				eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			float halfHeight = orthographicSize;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return new Vector3(
				((position.x - eye.x) / halfWidth + 1) / 2 * Screen.width,
				((position.y - eye.y) / halfHeight + 1) / 2 * Screen.height,
				position.z - eye.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(position);
			origin.z = transform.position.z;
			return new Ray(origin, new Vector3(0, 0, 1));
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>True when the point's x and y lie in the box as the scales up the parents make it.</summary>
		internal bool Contains(Vector3 point)
		{
			Vector3 scale = transform.lossyScale;
			Vector3 middle = transform.position + Vector3.Scale(scale, center);
			return Math.Abs(point.x - middle.x) <= Math.Abs(scale.x * size.x) / 2
				&& Math.Abs(point.y - middle.y) <= Math.Abs(scale.y * size.y) / 2;
		}
	}

	public static class Physics
	{
		/// <summary>Hits the active, enabled box collider under the ray that is nearest to the camera.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			BoxCollider best = null;
			foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				float z = go.transform.position.z;
				if (box != null && box.enabled && z >= ray.origin.z && box.Contains(ray.origin)
					&& (best == null || z < best.transform.position.z))
				{
					best = box;
				}
			}
			if (best == null)
			{
				return false;
			}
			hitInfo.transform = best.transform;
			return true;
		}
	}

	public class Renderer : Component
	{
		public Material material { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public enum TextAnchor
	{
		UpperLeft
	}

	public enum TextAlignment
	{
		Left
	}

	public enum FontStyle
	{
		Normal
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; }
		public float characterSize { get; set; } = 1;
		public TextAnchor anchor { get; set; }
		public TextAlignment alignment { get; set; }
		public FontStyle fontStyle { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	/// <summary>Text drawn in screen space (Unity's legacy GUI text).</summary>
	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
	}

	// Blank named placeholders for the art.
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Font : Object
	{
		public Font(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		public Material(string name)
		{
			this.name = name;
		}
	}

	public class AnimationState
	{
		public float time { get; set; }
	}

	/// <summary>No clips ship, so an animation has nothing to play.</summary>
	public class Animation : Behaviour
	{
		public AnimationState this[string name]
		{
			get { return new AnimationState(); }
		}

		public bool Play(string animation)
		{
			return false;
		}
	}
}
