namespace Cyvanor
{
	/// <summary>
	/// ブロック. The units of one text of the scenario.
	/// </summary>
	public class ArticleBlock : Unit
	{
		public string Label { get; set; }
	}

	/// <summary>
	/// ブロック内の一区切り.
	/// </summary>
	public class ArticlePiece : Unit
	{
		public string Label { get; set; }
	}

	/// <summary>
	/// 選択肢群. Its units are the choices.
	/// </summary>
	public class ArticleSelector : Unit
	{
		/// <summary>
		/// 選択肢を表示するブロックのラベル.
		/// </summary>
		public string BeginLabel { get; set; }
	}

	/// <summary>
	/// 選択肢.
	/// </summary>
	public class ArticleChoice : Unit
	{
		public string Text { get; set; }
		public int Point { get; set; }
		public int ToSheet { get; set; }
		public string ToLabel { get; set; }
		public int ToNextSheet { get; set; }
	}

	public class ArticleImage : Unit
	{
		public string Name { get; set; }
	}

	public class ArticleSound : Unit
	{
		public string Name { get; set; }
	}

	public class ArticleMovie : Unit
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// カメラ. Its units are the screen effects.
	/// </summary>
	public class ArticleCamera : Unit
	{
	}

	public class ArticleText : Unit
	{
		/// <summary>
		/// 話者. "[n]" as the text gives it, else null.
		/// </summary>
		public string Speaker { get; set; }
		public string Message { get; set; }
	}
}
