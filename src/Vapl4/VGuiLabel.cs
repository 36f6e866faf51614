namespace Vapl4
{
	/// <summary>
	/// テキストラベル.
	/// </summary>
	public class VGuiLabel
	{
		/// <summary>
		/// 1バイト文字のみで表示する場合true.
		/// </summary>
		public static bool AreOneByteCharacters;
	}
}
