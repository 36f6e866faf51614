// Stand-ins for Unity's WWW and AssetBundle. Here a WWW reads a file URL in the background, and a
// bundle file is a zip archive whose entries are its assets. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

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
			_Download = Task.Run(() => url.StartsWith(scheme) ? AssetBundle.LoadFromFile(Uri.UnescapeDataString(url.Substring(scheme.Length))) : null);
		}

		Task<AssetBundle> _Download;

		public bool isDone
		{
			get { return _Download.IsCompleted; }
		}

		/// <summary>
		/// Null until the download is done, and when the file is missing or is no bundle.
		/// </summary>
		public AssetBundle assetBundle
		{
			get { return isDone ? _Download.Result : null; }
		}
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
