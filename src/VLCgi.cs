using System;

using Vapl4;

/// <summary>
/// CGIの呼び出し先.
/// </summary>
public class VLCgi
{
	/// <summary>
	/// 品質レビュー画面.
	/// </summary>
	public static readonly VLCgi ViewQualityReview = new VLCgi("/view_quality_review.cgi");

	private static GameConfig _Config;

	/// <summary>
	/// BaseUrlとDlapUidを取得する.
	/// </summary>
	public static void SetConfig(GameConfig config)
	{
		_Config = config;
	}

	private readonly string _Path;

	private VLCgi(string path)
	{
		_Path = path;
	}

	/// <summary>
	/// The config's BaseUrl and this CGI's path, with the escaped dlap_uid.
	/// </summary>
	public string UrlWithParams
	{
		get {
			return _Config.BaseUrl + _Path + "?" + VLCgiParams.dlap_uid + "=" + Uri.EscapeDataString(_Config.DlapUid);
		}
	}
}
