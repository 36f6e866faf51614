using System;
using System.IO;

using UnityEngine;

namespace Vapl4
{
	/// <summary>
	/// リソース管理.
	/// </summary>
	public class ResourceManager : MonoBehaviour
	{
		/// <summary>
		/// 音源を読み込む. The clip is named after the file name without folder or extension; null
		/// is handed on when there is none.
		/// </summary>
		public void LoadAudio(string name, Action<AudioClip> loaded)
		{
			loaded(Resources.Load(Path.GetFileNameWithoutExtension(name)) as AudioClip);
		}
	}
}
