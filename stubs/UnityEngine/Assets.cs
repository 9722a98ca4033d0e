// Stand-in for the Unity engine: assets (textures, sprites, fonts, materials, shaders, audio clips, text) and Resources.Load.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; } = 1;
		public virtual int height { get; set; } = 1;
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		// the packing itself is not done; one rect per texture
		public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize)
		{
			// Unity returns 0..1 UV rects and resizes this texture into the atlas. Here each rect
			// is a texture's pixel size at the origin, and this texture keeps its size.
			return textures.Select(t => new Rect(0, 0, t != null ? t.width : 0, t != null ? t.height : 0)).ToArray();
		}
	}

	public class Sprite : Object { internal Sprite() { } }
	public class Font : Object { }
	public class TextAsset : Object
	{
		internal TextAsset() { text = ""; }
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; }
	}

	public class AudioClip : Object
	{
		internal AudioClip() { }
		/// <summary>
		/// Always 0 here, unlike Unity, which gives the clip's length in seconds.
		/// </summary>
		public float length { get { return 0f; } }
	}

	public class Shader : Object
	{
		internal Shader() { }
		/// <summary>
		/// Any name gives a shader here, while Unity gives null for an unknown one.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		internal Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; } = 3000;
	}

	public sealed class Resources
	{
		internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, null); }

		// text from a file under Resources/ in the output; anything else is a blank placeholder of the asked type
		public static Object Load(string path, System.Type systemTypeInstance)
		{
			System.Type type = systemTypeInstance == typeof(Object) ? null : systemTypeInstance;
			string last = path.Substring(path.LastIndexOf('/') + 1);
			string file = null;
			string dir = Path.Combine(System.AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			if (last != "" && Directory.Exists(dir))
				file = Directory.GetFiles(dir, last + ".*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == last && !f.EndsWith(".meta"));
			if (file != null && (type == null || type == typeof(TextAsset)))
				type = typeof(TextAsset);
			else if (type == typeof(TextAsset))
				return null;
			else if (type == null)
				type = path.Contains("/Material/") ? typeof(Material) : typeof(GameObject);
			else if (type == typeof(Texture))
				type = typeof(Texture2D);
			string key = type.Name + ":" + path;
			Object asset;
			if (cache.TryGetValue(key, out asset) && asset != null) return asset;
			if (type == typeof(TextAsset)) asset = new TextAsset(File.ReadAllText(file));
			else if (type == typeof(GameObject)) asset = new GameObject(last, true) { placeholder = true };
			else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && !typeof(Component).IsAssignableFrom(type))
				asset = (Object)System.Activator.CreateInstance(type, true);
			else return null;
			asset.name = last;
			cache[key] = asset;
			return asset;
		}

		public static void UnloadAsset(Object assetToUnload) { }
	}
}
