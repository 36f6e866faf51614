using System.Collections.Generic;

using Cyvanor;

namespace Vapl4
{
	/// <summary>
	/// シナリオ全体. A story of sheets.
	/// </summary>
	public class VStory4
	{
		public VStory4()
		{
			Sheets = new List<Sheet>();
		}

		public string Title { get; set; }
		public string Id { get; set; }

		/// <summary>
		/// 話者名.
		/// </summary>
		public List<string> SpeakerNames { get; set; }

		public List<Sheet> Sheets { get; private set; }

		/// <summary>
		/// シートを追加する.
		/// </summary>
		public void AddSheet(Sheet sheet)
		{
			Sheets.Add(sheet);
		}
	}
}
