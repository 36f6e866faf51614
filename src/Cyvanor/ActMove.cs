using System.Collections.Generic;

namespace Cyvanor
{
	/// <summary>
	/// 画像を移動する命令.
	/// </summary>
	public class ActMove : ActFix
	{
		/// <summary>
		/// Hides the base name so this type is written and matched as "move".
		/// </summary>
		protected new const string CLASS_NAME = "move";
		protected const string DESTINATION_KEY = "destination";

		public ActMove() : base()
		{
			Destination = AnchorType.CENTER;
		}

		/// <summary>
		/// 終着点.
		/// </summary>
		public AnchorType Destination { get; set; }

		/// <summary>
		/// 文字列から変換する.
		/// </summary>
		public new static ActMove Parse(Dictionary<string, object> d)
		{
			if(!d.ContainsKey(ACT_KEY) || d[ACT_KEY].ToString() != CLASS_NAME) {
				return null;
			}

			ActMove a = new ActMove();
			// Shares the fix rules, so a move also needs origin and far.
			if(!a.Retrieve(d)) {
				return null;
			}

			a.Destination = Unit.EnumParse<AnchorType>(d, DESTINATION_KEY);
			return a;
		}

		/// <summary>
		/// タイトルに変換...
		/// </summary>
		public override string ToTitle()
		{
			return("[move]");
		}

		/// <summary>
		/// ハッシュ表に変換.
		/// </summary>
		public override Dictionary<string, object> ToHash()
		{
			Dictionary<string, object> d = base.ToHash();
			// Overwrites the act name set by the base table; the other fix fields are kept.
			d[ACT_KEY] = CLASS_NAME;
			d[DESTINATION_KEY] = Destination.ToString();

			return d;
		}
	}
}
