namespace Cyvanor
{
	/// <summary>
	/// シート. One scenario of the story; its units are the blocks.
	/// </summary>
	public class Sheet : Unit
	{
		/// <summary>
		/// シート番号.
		/// </summary>
		public int Number { get; set; }

		/// <summary>
		/// 次のシート番号.
		/// </summary>
		public int NextNumber { get; set; }
	}
}
