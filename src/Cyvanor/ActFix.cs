using System.Collections.Generic;

namespace Cyvanor
{
	/// <summary>
	/// 画像を固定配置する命令.
	/// </summary>
	public class ActFix : Act
	{
		protected const string CLASS_NAME = "fix";

		protected const string FAR_KEY = "far";
		protected const string ORIGIN_KEY = "origin";
		protected const string WIDTH_SCALE = "width_scale";
		protected const string HEIGHT_SCALE = "height_scale";

		/// <summary>
		/// Defaults apply when a command omits these values.
		/// </summary>
		public ActFix() : base()
		{
			Far = FarType.BASE_C;
			Origin = AnchorType.CENTER;
		}

		/// <summary>
		/// 遠近種類.
		/// </summary>
		public FarType Far { get; set; }

		/// <summary>
		/// 配置原点.
		/// </summary>
		public AnchorType Origin { get; set; }

		/// <summary>
		/// 横幅.
		/// イメージ幅を１００％としたときの、相対指定を許容する係数.
		/// </summary>
		public float WidthScale { get; set; }

		/// <summary>
		/// 縦幅.
		/// イメージ縦幅を１００％としたときの、相対指定を許容する係数.
		/// </summary>
		public float HeightScale { get; set; }

		/// <summary>
		/// 文字列から変換する.
		/// </summary>
		public static ActFix Parse(Dictionary<string, object> d)
		{
			if(!d.ContainsKey(ACT_KEY) || d[ACT_KEY].ToString() != CLASS_NAME) {
				return null;
			}

			ActFix a = new ActFix();
			if(!a.Retrieve(d)) {
				return null;
			}
			return a;
		}

		/// <summary>
		/// 最初の変換.
		/// </summary>
		protected bool Retrieve(Dictionary<string, object> d)
		{
			// Origin and far are required; without either the command is rejected.
			if(!d.ContainsKey(ORIGIN_KEY) || !d.ContainsKey(FAR_KEY)) {
				return false;
			}

			Origin = Unit.EnumParse<AnchorType>(d, ORIGIN_KEY);
			Far = Unit.EnumParse<FarType>(d, FAR_KEY);

			float tmp = 0;
			// A missing width or height key, or a value that is not a number, keeps the earlier scale.
			if(float.TryParse(Unit.StringParse(d, WIDTH_SCALE), out tmp)) {
				WidthScale = tmp;
			}
			if(float.TryParse(Unit.StringParse(d, HEIGHT_SCALE), out tmp)) {
				HeightScale = tmp;
			}

			return true;
		}

		/// <summary>
		/// タイトルに変換...
		/// </summary>
		public override string ToTitle()
		{
			return("[fix]");
		}

		/// <summary>
		/// ハッシュ表に変換.
		/// </summary>
		public override Dictionary<string, object> ToHash()
		{
			Dictionary<string, object> d = new Dictionary<string, object>();
			d.Add(ACT_KEY, CLASS_NAME);
			d.Add(ORIGIN_KEY, Origin.ToString());
			d.Add(FAR_KEY, Far.ToString());
			// Scales are stored as numbers, so Retrieve parses them back from their string form.
			d.Add(WIDTH_SCALE, WidthScale);
			d.Add(HEIGHT_SCALE, HeightScale);

			return d;
		}

		/// <summary>
		/// Returns a plain fix even when called on a move or shake, dropping the subclass fields.
		/// </summary>
		public ActFix Clone()
		{
			ActFix a = new ActFix();
			a.Origin = Origin;
			a.Far = Far;
			a.WidthScale = WidthScale;
			a.HeightScale = HeightScale;
			return a;
		}
	}
}
