/// <summary>
/// Read-only settings contract: implementers supply the environment and language objects, feature
/// flags, domain and site names, connection retry and timeout limits, and asset, store and platform
/// identifiers, none of which can be set through this interface.
/// </summary>
public interface IVLSiteData
{
	IVLEnvironment Environment{get;}
	IVLLanguage Language {get;}
	bool SkipChargeFlag{get;}
	bool LogFlag {get;}
	bool MemoryDisplayFlag {get;}

	string Version {get;}

	string ExtraSeasonId {get;}
	
	string Domain{get;}

	string SubDomain{get;}

	string SiteName{get;}

	string RemarketingDomain{get;}

	string ComCompany{get;}


	string Package { get; }

	int ConnectTryLimit { get; }

	int ConnectTimeout { get; }

	string MenuBgm { get;}

	string DiskSpace { get;}

	string StoreURL { get;}

	int ReviewCount { get;}

	string AssetExtension { get;}

	string KcafePath { get;}

	bool isQualityReviewFlag { get;}

	bool isCheckSupportModelsFlag { get;}

	// プラットフォーム
	string PlatformId { get;}

	// コンテンツ
	string ContentsId { get;}

}
