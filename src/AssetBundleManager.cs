using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

using Vapl4;

/// <summary>
/// アセットバンドル管理.
/// </summary>
class AssetBundleManager
{
	private static AssetBundleManager _Instance;

	/// <summary>
	/// リソース群.
	/// </summary>
	private Dictionary<string, AssetBundle> _Assets = new Dictionary<string, AssetBundle>();

	/// <summary>
	/// スタティック・コンストラクタ.
	/// </summary>
	static AssetBundleManager()
	{
		// singleton pattern
	}

	/// <summary>
	/// プライベート・コンストラクタ.
	/// </summary>
	private AssetBundleManager() {}

	/// <summary>
	/// シングルトン参照メソッド.
	/// </summary>
	public static AssetBundleManager Singleton()
	{
		// Lazily created on first call; nothing here locks, so callers are expected to use it from
		// one thread.
		if(_Instance == null) {
			_Instance = new AssetBundleManager(); 
		}
		return _Instance;
	}

	/// <summary>
	/// リソースの読み込みを要求する.
	/// </summary>
	/// <param name="self">本パッケージのパス.</param>
	/// <param name="package">パッケージ名.</param>
	public void Load(string self, string package)
	{
		string directory = Path.GetDirectoryName(self);
		Log.Singleton().Info = "AssetBundleManager.Load(): Self=" + directory;
		// The package is looked up next to the file given as self, so only the directory part of
		// self matters.
		string combined = Path.Combine(directory, package);
		Load("file:///" + combined);
	}

	/// <summary>
	/// リソースの読み込みを要求する.
	/// </summary>
	/// <param name="url">リソースURL.</param>
	public string Load(string url)
	{
		// The file name of the URL becomes the package key later passed to Get.
		string name = Path.GetFileName(url);

		RequestItem item = new RequestItem();
		item.Package = name;
		item.Url = url;

		Request(item);
		return name;
	}

	/// <summary>
	/// リソースを取得する.
	/// </summary>
	/// <param name="package">パッケージ名.</param>
	/// <param name="name">リソース名.</param>
	public UnityEngine.Object Get(string package, string name)
	{
		// An unknown or failed package yields null rather than throwing.
		if(!_Assets.ContainsKey(package)) {
			return null;	
		}
		AssetBundle asset = _Assets[package];
		return asset.LoadAsset(name);
	}

	/// <summary>
	/// 要求処理.
	/// </summary>
	void Request(object p)
	{
		try {
			if(!(p is RequestItem)) {
				return;
			}

			RequestItem item = p as RequestItem;

			// 要求データ
			WWW www = new WWW(Uri.EscapeUriString(item.Url));
			// The bundle is read once the download completes; a null bundle leaves the package
			// unregistered.
			while(!www.isDone) {}
			if(www.assetBundle == null) {
				return;
			}

			// A package already registered keeps its first bundle; a second load of the same name
			// is only logged.
			if(!_Assets.ContainsKey(item.Package)) {
				// 読み込み済みチェック
				_Assets.Add(item.Package, www.assetBundle);
			}
			Log.Singleton().Info = "AssetBundleManger.Request(): package=" + item.Package;
		}
		catch(Exception ex) {
			Log.Singleton().Error = "AssetBundleManger.Request(): " + ex.Message;
		}
	}

	/// <summary>
	/// 要求データ.
	/// </summary>
	private class RequestItem {
		public string Package;
		public string Url;
	}
}
