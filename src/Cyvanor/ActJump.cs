/*
 * Describes a jump command that names a switch type, a target sheet number and a target label,
 * read from and written back to a key-value table under the jump act name.
 */
using System.Collections.Generic;

namespace Cyvanor
{
	/// <summary>
	/// ジャンプ命令.
	/// </summary>
	public class ActJump : Act
	{
		const string CLASS_NAME = "jump";

		const string SWITCH_KEY = "switch";
		const string SHEET_KEY = "to_sheet";
		const string LABEL_KEY = "to_label";

		public ActJump() : base() {}

		/// <summary>
		/// 切替種類.
		/// </summary>
		public SwitchType Switch { get; set; }

		/// <summary>
		/// 移動させたいシート番号.
		/// </summary>
		public int ToSheet { get; set; }

		/// <summary>
		/// 移動させたいラベル名.
		/// </summary>
		public string ToLabel { get; set; }

		/// <summary>
		/// 変換.
		/// </summary>
		public static ActJump Parse(Dictionary<string, object> d)
		{
			if(d.ContainsKey(ACT_KEY) && d[ACT_KEY].ToString() == CLASS_NAME) {
				ActJump a = new ActJump();
				a.Switch = Unit.EnumParse<SwitchType>(d, SWITCH_KEY);
				a.ToSheet = Unit.IntParse(d, SHEET_KEY);
				a.ToLabel = Unit.StringParse(d, LABEL_KEY);
				return a;
			}
			return null;
		}

		/// <summary>
		/// タイトルに変換.
		/// </summary>
		public override string ToTitle()
		{
			return("[jump]");
		}

		/// <summary>
		/// ハッシュ表に変換.
		/// </summary>
		public override Dictionary<string, object> ToHash()
		{
			Dictionary<string, object> d = new Dictionary<string, object>();
			d.Add(ACT_KEY, CLASS_NAME);
			d.Add(SWITCH_KEY, Switch.ToString());
			d.Add(SHEET_KEY, ToSheet);
			d.Add(LABEL_KEY, ToLabel);

			return d;
		}

		/// <summary>
		/// 移動先を統合する.
		/// </summary>
		public void Merge(ActJump jump)
		{
			// Only a sheet number above zero replaces the current one, so 0 or a negative value
			// keeps it; merging a ToSheet of 0 onto 3 leaves 3.
			if(jump.ToSheet > 0) {
				ToSheet = jump.ToSheet;
			}
			// A null label keeps the current one, but an empty string still replaces it.
			if(jump.ToLabel != null) {
				ToLabel = jump.ToLabel;
			}
		}
	}
}
