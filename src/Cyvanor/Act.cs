using System.Collections.Generic;

namespace Cyvanor
{
	/// <summary>
	/// 命令の基底. A step writes itself to a record and names itself.
	/// </summary>
	public abstract class Act : Unit
	{
		protected const string ACT_KEY = "act";

		/// <summary>
		/// タイトルに変換.
		/// </summary>
		public abstract string ToTitle();

		/// <summary>
		/// ハッシュ表に変換.
		/// </summary>
		public abstract Dictionary<string, object> ToHash();
	}
}
