// Stand-in for the Unity engine (not Unity's code): assets, and Resources, which loads them from
// the Resources folder beside the build, where a file's name without its extension is the asset's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture2D : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Texture2D mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public void SetColor (string propertyName, Color color) { properties[propertyName] = color; }
		public Color GetColor (string propertyName) { return (Color)properties[propertyName]; }
		public void SetTexture (string propertyName, Texture2D texture) { properties[propertyName] = texture; }
		public Texture2D GetTexture (string propertyName)
		{
			object texture;
			return properties.TryGetValue(propertyName, out texture) ? (Texture2D)texture : null;
		}
	}

	public static class Resources
	{
		// One instance an asset, shared by every caller, as loaded assets are.
		internal static readonly Dictionary<string, Object> Loaded = new Dictionary<string, Object>();
		static readonly string Root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static T Load<T> (string path) where T : Object, new()
		{
			string folder = Path.Combine(Root, Path.GetDirectoryName(path));
			string file = Directory.Exists(folder)
				? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))
				: null;
			return file == null ? null : Asset<T>(file);
		}

		public static T[] LoadAll<T> (string path) where T : Object, new()
		{
			string folder = Path.Combine(Root, path);
			if (!Directory.Exists(folder))
				return new T[0];
			return Directory.GetFiles(folder).OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).Select(Asset<T>).ToArray();
		}

		static T Asset<T> (string file) where T : Object, new()
		{
			Object asset;
			if (!Loaded.TryGetValue(file, out asset))
				Loaded[file] = asset = new T { name = Path.GetFileNameWithoutExtension(file) };
			return (T)asset;
		}
	}
}
