/*
 * Holds inspector-set defaults for preview runs: it fills empty user id, base URL and name fields
 * of a GameConfig, and sets the label class's one-byte character flag.
 */
using UnityEngine;

using Vapl4;

internal class Debuggable : MonoBehaviour 
{
	/// <summary>
	/// ASCIIコードのみのシステムの場合true扱いとする.
	/// </summary>
	public bool IsAsciiCodeOnly = false;

	public string DefaultUid = "1";

	/// <summary>
	/// プレビュー用のデフォルトのドメイン名を指定する.
	/// </summary>
	public string DefaultDomain = string.Empty;

	public string FirstName = string.Empty;
	public string LastName = string.Empty;

	/// <summary>
	/// シングルトン参照メソッド.
	/// </summary>
	private static Debuggable _Instance;
	public static Debuggable Singleton()
	{
		if(_Instance == null) {
			// Only finds an instance already in the scene; with none it returns null.
			_Instance = FindObjectOfType(typeof(Debuggable)) as Debuggable;
		}
		return _Instance;
	}

	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start () 
	{
	}

	public void Assign(GameConfig config)
	{
		VGuiLabel.AreOneByteCharacters = IsAsciiCodeOnly;
	}

	public void AssignForDebug(ref GameConfig config)
	{
		// Each field is filled only when the config leaves it empty and the default is non-empty,
		// so values already set win.
		if(string.IsNullOrEmpty(config.DlapUid) && !string.IsNullOrEmpty(DefaultUid)) {
			config.DlapUid = DefaultUid;
		}

		if(string.IsNullOrEmpty(config.BaseUrl) && !string.IsNullOrEmpty(DefaultDomain)) {
			config.BaseUrl = DefaultDomain;
		}

		if(string.IsNullOrEmpty(config.UserFirstName) && !string.IsNullOrEmpty(FirstName)) {
			config.UserFirstName = FirstName;
		}

		if(string.IsNullOrEmpty(config.UserLastName) && !string.IsNullOrEmpty(LastName)) {
			config.UserLastName = LastName;
		}
	}
}
