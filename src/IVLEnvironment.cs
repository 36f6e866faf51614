/// <summary>
/// 実行環境. IVLSiteData hands it on; nothing reads its members.
/// </summary>
public interface IVLEnvironment
{
}

/// <summary>
/// 言語. IVLSiteData hands it on; nothing reads its members.
/// </summary>
public interface IVLLanguage
{
}
