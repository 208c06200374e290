// Stand-in for the Unity engine's renderer-side types: renderers, materials, textures, shaders,
// cameras, immediate-mode GUI and gizmos. They hold the values the scripts set; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class RenderTexture : Texture { }

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			foreach (KeyValuePair<string, object> p in source.properties) properties[p.Key] = p.Value;
		}

		public Shader shader { get; set; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

		T Get<T>(string key, T fallback) { return properties.TryGetValue(key, out object v) ? (T)v : fallback; }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public float GetFloat(string name) { return Get(name, 0f); }
		public void SetColor(string name, Color value) { properties[name] = value; }
		public Color GetColor(string name) { return Get(name, Color.white); }
		public void SetTexture(string name, Texture value) { properties[name] = value; }
		public Texture GetTexture(string name) { return Get<Texture>(name, null); }
		public void SetTextureOffset(string name, Vector2 value) { properties[name + "_Offset"] = value; }
		public Vector2 GetTextureOffset(string name) { return Get(name + "_Offset", Vector2.zero); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material((Shader)null);
		[NonSerialized] bool ownMaterial;

		/// <summary>The renderer's own copy of its material, made on first use, as in Unity.</summary>
		public Material material
		{
			get
			{
				if (!ownMaterial)
				{
					sharedMaterial = new Material(sharedMaterial);
					ownMaterial = true;
				}
				return sharedMaterial;
			}
			set
			{
				sharedMaterial = value;
				ownMaterial = true;
			}
		}
		public bool isVisible { get { return true; } }
		/// <summary>A unit quad scaled by the transform.</summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class MeshRenderer : Renderer { }

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { }
	}

	public class Camera : Behaviour
	{
		static readonly List<Camera> all = new List<Camera>();

		public float orthographicSize = 5f;
		public bool orthographic = true;
		public Rect rect = new Rect(0, 0, 1, 1);

		internal override void OnAttached() { all.Add(this); }
		internal override void OnDetached() { all.Remove(this); }

		/// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in all)
					if (c.enabledField && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera") return c;
				return null;
			}
		}

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>Orthographic projection onto the screen in pixels; z is the depth from the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			float halfHeight = orthographicSize;
			float halfWidth = orthographicSize * aspect;
			return new Vector3((d.x / halfWidth * 0.5f + 0.5f) * Screen.width, (d.y / halfHeight * 0.5f + 0.5f) * Screen.height, d.z);
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		/// <summary>The size of the content's image, or zero.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			return content.image == null ? Vector2.zero : new Vector2(content.image.width, content.image.height);
		}
	}

	public class GUIContent
	{
		public Texture image;
		public string text;
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text) { this.text = text; }
	}

	/// <summary>Immediate-mode GUI: nothing is drawn and no button is ever clicked.</summary>
	public static class GUI
	{
		public static bool enabled = true;
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}

namespace UnityEngine.UI
{
	/// <summary>The UI namespace is imported by some scripts; none of its types are used.</summary>
	internal static class Unused { }
}
