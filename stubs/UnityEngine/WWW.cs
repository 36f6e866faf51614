// Stand-ins for Unity's WWW and AssetBundle. Here a WWW reads a file URL at once, and a bundle file
// is a zip archive whose entries are its assets. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class WWW
	{
		/// <summary>
		/// "file:///" before an absolute path gives four slashes on Linux, which System.Uri takes
		/// for a network share, so the path is what follows "file://", unescaped.
		/// </summary>
		public WWW(string url)
		{
			const string scheme = "file://";
			if(url.StartsWith(scheme)) {
				assetBundle = AssetBundle.LoadFromFile(Uri.UnescapeDataString(url.Substring(scheme.Length)));
			}
		}

		/// <summary>
		/// Null when the file is missing or is no bundle.
		/// </summary>
		public AssetBundle assetBundle { get; private set; }
	}

	public class AssetBundle : Object
	{
		List<string> _AssetNames = new List<string>();

		internal static AssetBundle LoadFromFile(string path)
		{
			if(!File.Exists(path)) {
				return null;
			}
			try {
				AssetBundle bundle = new AssetBundle();
				using(ZipArchive archive = ZipFile.OpenRead(path)) {
					foreach(ZipArchiveEntry entry in archive.Entries) {
						bundle._AssetNames.Add(Path.GetFileNameWithoutExtension(entry.Name));
					}
				}
				return bundle;
			}
			catch(InvalidDataException) {
				return null;
			}
		}

		/// <summary>
		/// The asset of the entry whose file name, without extension, is name, else null.
		/// </summary>
		public Object LoadAsset(string name)
		{
			if(!_AssetNames.Contains(name)) {
				return null;
			}
			return new Object { name = name };
		}
	}
}
