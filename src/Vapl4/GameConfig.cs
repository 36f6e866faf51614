namespace Vapl4
{
	/// <summary>
	/// ゲーム設定.
	/// </summary>
	public class GameConfig
	{
		/// <summary>
		/// 未設定、有効、無効の三状態.
		/// </summary>
		public enum Tribool
		{
			NONE,
			TRUE,
			FALSE,
		}

		/// <summary>
		/// 設定の読み込みが済んだか.
		/// </summary>
		public bool IsReady { get; set; }

		/// <summary>
		/// BGM/SEの有効設定.
		/// </summary>
		public Tribool EnableBgm { get; set; }

		/// <summary>
		/// 個体識別のためのUUID.
		/// </summary>
		public string DlapUid { get; set; }

		/// <summary>
		/// CGIのベースURL.
		/// </summary>
		public string BaseUrl { get; set; }

		public string UserFirstName { get; set; }
		public string UserLastName { get; set; }
	}
}
