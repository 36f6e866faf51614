// Stand-in for Unity's Resources: reads the folder "Resources" beside the running program. Not the
// engine.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>
		/// The file whose path under Resources, without extension, is path: audio gives an AudioClip
		/// named after the file, a prefab a GameObject; anything else, or no file, gives null.
		/// </summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if(!Directory.Exists(folder)) {
				return null;
			}
			foreach(string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories)) {
				string relative = Path.GetRelativePath(folder, file).Replace('\\', '/');
				string extension = Path.GetExtension(file).ToLowerInvariant();
				if(relative.Substring(0, relative.Length - extension.Length) != path) {
					continue;
				}
				string name = Path.GetFileNameWithoutExtension(file);
				if(extension == ".wav" || extension == ".ogg" || extension == ".mp3") {
					return new AudioClip { name = name };
				}
				if(extension == ".prefab") {
					return new GameObject(name, false);
				}
			}
			return null;
		}
	}
}
