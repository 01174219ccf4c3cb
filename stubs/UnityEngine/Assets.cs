// Stand-in for the Unity engine's assets and their loading (UnityEngine.dll): textures, text,
// fonts, clips, materials and meshes, and Resources.Load reading the Resources folder next to the
// program (.txt and .csv give a TextAsset, .png a Texture2D sized from the PNG header).
using System;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		Color[] _pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (_pixels == null)
				_pixels = new Color[width * height];
			_pixels[y * width + x] = color;
		}

		public void Apply()
		{
		}
	}

	public class TextAsset : Object
	{
		public readonly string text;

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Mesh : Object
	{
	}

	public class AssetBundle : Object
	{
	}

	public class Material : Object
	{
		Texture _mainTexture;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			_mainTexture = source._mainTexture;
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			_mainTexture = texture;
		}

		public Texture GetTexture(string propertyName)
		{
			return _mainTexture;
		}
	}

	public static class Resources
	{
		// The folder read; by default "Resources" next to the program.
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			string file = Path.Combine(folder, path);
			Object asset = null;
			if (File.Exists(file + ".txt"))
				asset = new TextAsset(File.ReadAllText(file + ".txt"));
			else if (File.Exists(file + ".csv"))
				asset = new TextAsset(File.ReadAllText(file + ".csv"));
			else if (File.Exists(file + ".png"))
			{
				byte[] header = new byte[24];
				using (FileStream s = File.OpenRead(file + ".png"))
					s.ReadExactly(header, 0, 24);
				asset = new Texture2D(BigEndian(header, 16), BigEndian(header, 20));
			}
			if (asset != null)
				asset.name = Path.GetFileName(path);
			return asset;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = Load(path);
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		// The asset is unloaded: it tests false from then on.
		public static void UnloadAsset(Object assetToUnload)
		{
			assetToUnload._destroyed = true;
		}

		static int BigEndian(byte[] b, int at)
		{
			return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
		}
	}
}
