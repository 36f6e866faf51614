/// <summary>
/// シーン名. Each name is the scene's own.
/// </summary>
public enum VLScene
{
	Home,
	StorySelect,
	ExtraSelect,
}

/// <summary>
/// シーン間で受け渡す値.
/// </summary>
public static class VLScenePrefs
{
	/// <summary>
	/// 次に移動する画面.
	/// </summary>
	public static string Next;
}
