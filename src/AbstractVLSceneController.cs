using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// シーン制御の基底. Unity's Awake, Start and Update reach the scene's own handlers.
/// </summary>
public abstract class AbstractVLSceneController : MonoBehaviour
{
	void Awake()
	{
		OnAwake();
	}

	void Start()
	{
		OnStart();
	}

	void Update()
	{
		OnUpdate();
	}

	protected abstract void OnAwake();
	protected abstract void OnStart();
	protected abstract void OnUpdate();

	/// <summary>
	/// シーンを移動する.
	/// </summary>
	protected void MoveScene(VLScene scene)
	{
		SceneManager.LoadScene(scene.ToString());
	}

	/// <summary>
	/// WebViewを開く. When the view closes, "SendWebViewStatus" is sent with false to this
	/// object, as Unity reaches a scene's private handler.
	/// </summary>
	protected void OpenWebViewTypeDefault(string url)
	{
		UniWebView webView = gameObject.AddComponent<UniWebView>();
		webView.OnClosed += (view) => gameObject.SendMessage("SendWebViewStatus", false);
		webView.Load(url);
		webView.Show();
	}
}
