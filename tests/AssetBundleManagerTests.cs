/*
 * Covers two singletons. AssetBundleManager loads a bundle, here a zip archive, from the folder of
 * the path it is given and serves its entries by name without extension; a file that is not an
 * archive yields nothing. Debuggable's AssignForDebug fills only empty config fields, and Assign
 * passes its one-byte setting to VGuiLabel.
 */
using System.IO;
using System.IO.Compression;
using Vapl4;
using Xunit;

public class AssetBundleManagerTests
{
	[Fact]
	public void LoadKeepsTheBundleUnderItsFileName()
	{
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(folder);
		using(ZipArchive zip = ZipFile.Open(Path.Combine(folder, "chara.bundle"), ZipArchiveMode.Create)) {
			zip.CreateEntry("mika.png");
			zip.CreateEntry("ren.png");
		}
		File.WriteAllText(Path.Combine(folder, "broken.bundle"), "no bundle");

		AssetBundleManager manager = AssetBundleManager.Singleton();
		// This file need not exist; only its folder is used to find the bundles.
		string self = Path.Combine(folder, "Program.dll");
		manager.Load(self, "chara.bundle");
		manager.Load(self, "broken.bundle");
		Assert.Equal("mika", manager.Get("chara.bundle", "mika").name);
		Assert.Equal("ren", manager.Get("chara.bundle", "ren").name);
		Assert.Null(manager.Get("chara.bundle", "sora"));
		Assert.Null(manager.Get("other.bundle", "mika"));
		// Loading a non-archive file throws nothing here, and Get then gives null.
		Assert.Null(manager.Get("broken.bundle", "mika"));
		Directory.Delete(folder, true);
	}
}

public class DebuggableTests
{
	[Fact]
	public void AssignForDebugFillsOnlyEmptyFields()
	{
		// A fresh scene ensures that Singleton finds this Debuggable and not one left over from an
		// earlier test.
		UnityEngine.SceneManagement.SceneManager.LoadScene("Test");
		Debuggable debuggable = new UnityEngine.GameObject("Debuggable").AddComponent<Debuggable>();
		debuggable.DefaultDomain = "http://localhost";
		debuggable.FirstName = "Ann";
		debuggable.IsAsciiCodeOnly = true;
		Assert.Same(debuggable, Debuggable.Singleton());

		GameConfig config = new GameConfig { DlapUid = "42", UserLastName = "Lee" };
		debuggable.AssignForDebug(ref config);
		Assert.Equal("42", config.DlapUid);
		Assert.Equal("http://localhost", config.BaseUrl);
		Assert.Equal("Ann", config.UserFirstName);
		Assert.Equal("Lee", config.UserLastName);

		debuggable.Assign(config);
		// The flag is static, so it stays set for the tests that run after this one.
		Assert.True(VGuiLabel.AreOneByteCharacters);
	}
}
