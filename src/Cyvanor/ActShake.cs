using System.Collections.Generic;

namespace Cyvanor
{
	/// <summary>
	/// 画像を振動させる命令.
	/// </summary>
	public class ActShake : ActFix
	{
		/// <summary>
		/// Hides the base name so this type is written and matched as "shake".
		/// </summary>
		protected new const string CLASS_NAME = "shake";
		protected const string DIRECTION_KEY = "direction";

		public ActShake() : base()
		{
		}

		/// <summary>
		/// 振動方向.
		/// </summary>
		public DirectionType Direction { get; set; }

		/// <summary>
		/// 文字列から変換する.
		/// </summary>
		public new static ActShake Parse(Dictionary<string, object> d)
		{
			if(!d.ContainsKey(ACT_KEY) || d[ACT_KEY].ToString() != CLASS_NAME) {
				return null;
			}

			ActShake a = new ActShake();
			// Shares the fix rules, so a shake also needs origin and far.
			if(!a.Retrieve(d)) {
				return null;
			}

			a.Direction = Unit.EnumParse<DirectionType>(d, DIRECTION_KEY);
			return a;
		}

		/// <summary>
		/// タイトルに変換...
		/// </summary>
		public override string ToTitle()
		{
			return("[shake]");
		}

		/// <summary>
		/// ハッシュ表に変換.
		/// </summary>
		public override Dictionary<string, object> ToHash()
		{
			Dictionary<string, object> d = base.ToHash();
			// Overwrites the act name set by the base table so the result parses back as a shake.
			d[ACT_KEY] = CLASS_NAME;
			d[DIRECTION_KEY] = Direction.ToString();

			return d;
		}
	}
}
