using UnityEngine;

namespace Vapl4
{
	/// <summary>
	/// ログ出力. Writes through UnityEngine's Debug.
	/// </summary>
	public class Log
	{
		private static Log _Instance;

		/// <summary>
		/// シングルトン参照メソッド.
		/// </summary>
		public static Log Singleton()
		{
			if(_Instance == null) {
				_Instance = new Log();
			}
			return _Instance;
		}

		/// <summary>
		/// 情報を出力する.
		/// </summary>
		public string Info
		{
			set { Debug.Log(value); }
		}

		/// <summary>
		/// エラーを出力する.
		/// </summary>
		public string Error
		{
			set { Debug.LogError(value); }
		}
	}
}
