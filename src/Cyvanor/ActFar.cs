/*
 * Parses, titles and writes back a far script command that holds one TinyFarType value under the
 * far key; ToHash stores the enum name so Parse can read the same table again.
 */
using System.Collections.Generic;

namespace Cyvanor
{
	/// <summary>
	/// 遠近感を設定する命令をサポートする.
	/// </summary>
	public class ActFar : Act
	{
		const string CLASS_NAME = "far";

		const string FAR_KEY = "far";

		public ActFar() : base() {}

		/// <summary>
		/// 遠近種類.
		/// </summary>
		public TinyFarType Far { get; set; }

		public static ActFar Parse(Dictionary<string, object> d)
		{
			// A missing act key or any other act name yields null rather than a command.
			if(!d.ContainsKey(ACT_KEY) || d[ACT_KEY].ToString() != CLASS_NAME) {
				return null;
			}

			ActFar a = new ActFar();
			a.Far = Unit.EnumParse<TinyFarType>(d, FAR_KEY);
			return a;
		}

		/// <summary>
		/// タイトルに変換.
		/// </summary>
		public override string ToTitle()
		{
			return("[far]");
		}

		/// <summary>
		/// ハッシュ表に変換.
		/// </summary>
		public override Dictionary<string, object> ToHash()
		{
			Dictionary<string, object> d = new Dictionary<string, object>();
			d.Add(ACT_KEY, CLASS_NAME);
			d.Add(FAR_KEY, Far.ToString());

			return d;
		}
	}
}
