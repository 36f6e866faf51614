// Stand-in for the UniWebView plug-in's web view: it keeps the URL that it loads, shows nothing,
// and tells its listener when the user closes it, which the host's side reports through CloseByUser.
using System;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public string Url { get; private set; }

	/// <summary>
	/// Raised when the user closes the view.
	/// </summary>
	public event Action<UniWebView> OnClosed;

	public void Load(string url)
	{
		Url = url;
	}

	public void Show() {}

	/// <summary>
	/// The host's side: the user closed the view.
	/// </summary>
	public void CloseByUser()
	{
		if(OnClosed != null) {
			OnClosed(this);
		}
	}
}
